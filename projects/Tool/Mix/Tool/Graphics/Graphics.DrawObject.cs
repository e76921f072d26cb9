/*
 * Wraps a native draw object, forwarding enable, disable, disable-count and material-save calls to
 * it, and mirrors its material slots in a managed collection. The pointer starts null and is set
 * by other code in the assembly through the internal field; InitializeMaterialSlotCollection then
 * fills the slots once.
 */
namespace Mix.Tool.Graphics
{
	public class DrawObject : System.IDisposable
	{
		internal unsafe Mix.Tool.Win32.Graphics.DrawObject* implDrawObject;

		private MaterialSlotCollection m_MaterialSlotCollection;

		internal unsafe void InitializeMaterialSlotCollection()
		{
			// Fills only an empty collection, adding one slot per native index from 0 up to the
			// native count, which is re-read on each pass. A call on a filled collection throws
			// InvalidOperationException.
			if (this.m_MaterialSlotCollection.Count == 0)
			{
				uint i = 0;
				if (0u < Module1.DrawObject_GetMaterialSlotCount(this.implDrawObject))
				{
					do
					{
						this.m_MaterialSlotCollection.Add(Module1.DrawObject_GetMaterialSlot(this.implDrawObject, i));
						i += (1u);
					} while (i < Module1.DrawObject_GetMaterialSlotCount(this.implDrawObject));
				}
				return;
			}
			throw new System.InvalidOperationException();
		}

		public unsafe DrawObject()
			:
			base()
		{
			this.implDrawObject = null;
			this.m_MaterialSlotCollection = new MaterialSlotCollection();
		}

		/// <summary>
		/// Disposes the slots and drops the pointer; no native release call is made here.
		/// </summary>
		private unsafe void _Dispose()
		{
			MaterialSlotCollection materialSlotCollection = this.m_MaterialSlotCollection;
			if (materialSlotCollection != null)
			{
				materialSlotCollection.Dispose();
			}
			this.implDrawObject = null;
		}

		public unsafe void Enable()
		{
			Module1.DrawObject_Enable(this.implDrawObject);
		}

		public unsafe void Disable()
		{
			Module1.DrawObject_Disable(this.implDrawObject);
		}

		public unsafe int DisableCount
		{
			get { return Module1.DrawObject_GetDisableCount(this.implDrawObject); }
		}

		public MaterialSlotCollection MaterialSlots
		{
			get { return this.m_MaterialSlotCollection; }
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool SaveMaterials()
		{
			return Module1.DrawObject_SaveMaterials(this.implDrawObject);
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
