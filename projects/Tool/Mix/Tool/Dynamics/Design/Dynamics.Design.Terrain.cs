/*
 * Wraps a native terrain and tracks its import lifecycle in a lock-guarded status. Initialize
 * moves it from Destroyed to Importing. ImportFinalize asks the native side whether the import
 * succeeded: if so, it copies each native part into Parts and marks the terrain Available; if not,
 * it resets to Destroyed and throws. Destroy, refused while Importing, disposes the parts and
 * releases them natively. Dispose also empties Parts and sets Destroyed, but only drops the
 * pointer, with no native call.
 */
namespace Mix.Tool.Dynamics.Design
{
	public partial class Terrain : System.IDisposable
	{
		private unsafe Mix.Tool.Win32.Dynamics.Design.Terrain* implTerrain;

		private object m_StatusLock;

		/// <summary>
		/// Read and written only through Status, which takes m_StatusLock around each access.
		/// </summary>
		private TerrainStatus m_Status;

		private string m_FilePath;

		private TerrainPartCollection m_Parts;

		internal unsafe Terrain(Mix.Tool.Win32.Dynamics.Design.Terrain* _implTerrain)
			:
			base()
		{
			this.implTerrain = _implTerrain;
			this.m_StatusLock = new object();
			this.m_Status = TerrainStatus.Destroyed;
			this.m_FilePath = string.Empty;
			this.m_Parts = new TerrainPartCollection();
			// The fields are assigned before this check, but a null pointer still throws
			// ArgumentNullException and no instance is returned.
			if (_implTerrain == null)
			{
				throw new System.ArgumentNullException("_implTerrain");
			}
		}

		private unsafe void _Dispose()
		{
			TerrainPartCollection parts = this.m_Parts;
			if (parts != null)
			{
				parts.Dispose();
			}
			this.Status = TerrainStatus.Destroyed;
			this.implTerrain = null;
		}

		public TerrainStatus Status
		{
			get
			{
				System.Threading.Monitor.Enter(this.m_StatusLock);
				TerrainStatus state = this.m_Status;
				System.Threading.Monitor.Exit(this.m_StatusLock);
				return state;
			}
			private set
			{
				System.Threading.Monitor.Enter(this.m_StatusLock);
				this.m_Status = value;
				System.Threading.Monitor.Exit(this.m_StatusLock);
			}
		}

		public string FilePath
		{
			get { return this.m_FilePath; }
		}

		public TerrainPartCollection Parts
		{
			get { return this.m_Parts; }
		}

		public void Initialize()
		{
			// Only a Destroyed terrain may start a new import; Destroyed is the state after
			// construction, Destroy or a failed import, and any other status throws.
			if (this.Status != TerrainStatus.Destroyed)
			{
				throw new System.Exception("破棄されていません");
			}
			this.Status = TerrainStatus.Importing;
		}

		/// <summary>
		/// Returns where a native string's characters start: when the 32-bit value at offset 20 is
		/// 8 or more, they are reached through the pointer stored at offset 0; otherwise they sit
		/// at the object's own address.
		/// </summary>
		private static unsafe char* GetStringData(byte* pString)
		{
			if (8u <= *(uint*)(pString + 20))
			{
				return *(char**)pString;
			}
			return (char*)pString;
		}

		public unsafe void ImportFinalize()
		{
			Mix.Tool.Win32.Dynamics.Design.Terrain* _implTerrain = this.implTerrain;
			if (_implTerrain == null)
			{
				this.m_FilePath = string.Empty;
				throw new System.InvalidOperationException();
			}
			if (Module1.Terrain_IsImported(_implTerrain))
			{
				// Each native part yields a string from offset 0, the vector at offset 24 and a
				// string from offset 40, passed as Add's name, color and image-path arguments.
				// Parts are appended to whatever the collection already holds, and only Destroy or
				// Dispose empties it.
				int count = (int)Module1.Terrain_GetPartCount(this.implTerrain);
				for (int i = 0; i < count; i++)
				{
					byte* part = (byte*)Module1.Terrain_GetPart(this.implTerrain, i);
					this.m_Parts.Add(this.implTerrain, i, GetStringData(part), (D3DXVECTOR4*)(part + 24), GetStringData(part + 40));
				}
				this.Status = TerrainStatus.Available;
			}
			else
			{
				// Resetting to Destroyed before throwing lets Initialize be called again for a new
				// attempt.
				this.m_FilePath = string.Empty;
				this.Status = TerrainStatus.Destroyed;
				throw new System.Exception("マップコリジョンのインポートのファイナライズに失敗しました");
			}
		}

		public unsafe void Destroy()
		{
			if (this.implTerrain == null)
			{
				throw new System.InvalidOperationException();
			}
			// An import that has been started must reach ImportFinalize before the terrain can be
			// destroyed.
			if (this.Status == TerrainStatus.Importing)
			{
				throw new System.Exception("インポート中は破棄できません");
			}
			// Each part holds the same native pointer, so the parts are disposed before Terrain_ReleaseParts
			// is called on it.
			TerrainPartCollection parts = this.m_Parts;
			if (parts != null)
			{
				parts.Dispose();
			}
			Module1.Terrain_ReleaseParts(this.implTerrain);
			this.Status = TerrainStatus.Destroyed;
		}

		protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this._Dispose();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}
	}
}
