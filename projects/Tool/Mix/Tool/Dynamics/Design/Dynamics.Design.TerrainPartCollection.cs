/*
 * Holds the parts of one terrain in a list. Terrain.ImportFinalize fills it through the internal
 * Add, and Dispose empties it after disposing each part. Callers read it by index, by name lookup,
 * by enumeration, or through DataSource for binding.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace Mix.Tool.Dynamics.Design
{
	public class TerrainPartCollection : System.Collections.IEnumerable, System.IDisposable
	{
		private System.Collections.Generic.List<TerrainPart> m_List = new System.Collections.Generic.List<TerrainPart>();

		internal TerrainPartCollection()
			:
			base()
		{
		}

		private void _Dispose()
		{
			// An empty list is left as is; otherwise each non-null part is disposed and the list
			// cleared, so the collection can be filled again afterwards.
			if (this.m_List.Count > 0)
			{
				System.Collections.Generic.List<TerrainPart>.Enumerator enumerator = this.m_List.GetEnumerator();
				if (enumerator.MoveNext())
				{
					System.IDisposable disposable;
					do
					{
						disposable = enumerator.Current;
						if (disposable != null)
						{
							disposable.Dispose();
						}
					} while (enumerator.MoveNext());
				}
				this.m_List.Clear();
			}
		}

		internal unsafe void Add(Mix.Tool.Win32.Dynamics.Design.Terrain* implTerrain, int index, char* pName, D3DXVECTOR4* color, char* pImageFilePath)
		{
			this.m_List.Add(new TerrainPart(implTerrain, index, pName, color, pImageFilePath));
		}

		public int Count
		{
			get { return this.m_List.Count; }
		}

		public TerrainPart this[int index]
		{
			get
			{
				TerrainPart item;
				try
				{
					// An index outside 0 to Count minus one throws ArgumentOutOfRangeException
					// from the list, rethrown unchanged.
					item = this.m_List[index];
				}
				catch (System.Exception)
				{
					throw;
				}
				return item;
			}
		}

		public System.Collections.IList DataSource
		{
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", Justification = "<ÀÛ¶ÆÒµ>")]
			get { return this.m_List; }
		}

		public int IndexOfName(string name)
		{
			if (name == null)
			{
				throw new System.ArgumentNullException("name");
			}
			int count = this.m_List.Count;
			int i = 0;
			if (0 < count)
			{
				do
				{
					// String.Equals is ordinal and case-sensitive, and the first match wins:
					// looking up "B" among parts A, B, B returns 1; no match returns -1.
					if (this.m_List[i].Name.Equals(name))
					{
						return i;
					}
					i += (1);
				} while (i < count);
			}
			return -1;
		}

		public virtual System.Collections.IEnumerator GetEnumerator()
		{
			return this.m_List.GetEnumerator();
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
