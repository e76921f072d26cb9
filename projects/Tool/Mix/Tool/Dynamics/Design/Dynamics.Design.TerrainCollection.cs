/*
 * Represents one part of a native terrain: its name, color vector and image, plus an optional
 * physics material the part listens to. Setting PhysicsMaterial moves the ValueChanged and
 * Disposing subscriptions from the old material to the new one. When the material is disposed, the
 * part unsubscribes and raises PhysicsMaterialDiscarded with itself as sender. Dispose removes the
 * subscriptions, disposes the image and drops the material and native pointer.
 */
namespace Mix.Tool.Dynamics.Design
{
	public partial class TerrainPart : System.IDisposable
	{
		private unsafe Mix.Tool.Win32.Dynamics.Design.Terrain* implTerrain;

		private int m_Index;

		private string m_Name;

		private Mix.Tool.Math.Vector m_Color;

		private System.Drawing.Image m_Image;

		private PhysicsMaterial m_PhysicsMaterial;

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1009:DeclareEventHandlersCorrectly", Justification = "<ÀÛ¶ÆÒµ>")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", Justification = "<ÀÛ¶ÆÒµ>")]
		public event System.EventHandler PhysicsMaterialDiscarded;

		private unsafe void _Dispose()
		{
			// Subscriptions go before the material reference is cleared, otherwise the material
			// would keep this part reachable and keep calling it.
			this.RemovePhysicsMaterialEvents();
			System.Drawing.Image image = this.m_Image;
			if (image != (System.Drawing.Image)null)
			{
				image.Dispose();
				this.m_Image = null;
			}
			this.m_PhysicsMaterial = null;
			this.implTerrain = null;
		}

		public string Name
		{
			get { return this.m_Name; }
		}

		public Mix.Tool.Math.Vector Color
		{
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "<ÀÛ¶ÆÒµ>")]
			get { return this.m_Color; }
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "<ÀÛ¶ÆÒµ>")]
		public System.Drawing.Image Image
		{
			get { return this.m_Image; }
		}

		/// <summary>
		/// The part follows the material's values until the material changes or is disposed.
		/// </summary>
		public PhysicsMaterial PhysicsMaterial
		{
			get { return this.m_PhysicsMaterial; }
			set
			{
				// Unsubscribing first keeps a replaced material from still updating or discarding
				// this part.
				this.RemovePhysicsMaterialEvents();
				this.m_PhysicsMaterial = value;
				if (value != null)
				{
					value.ValueChanged += this.PhysicsMaterial_ValueChanged;
					value.Disposing += this.PhysicsMaterial_Disposing;
				}
				// The handler runs once right away with the new value, null included, so the part
				// does not wait for the first ValueChanged.
				this.PhysicsMaterial_ValueChanged(value, System.EventArgs.Empty);
			}
		}

		private void RemovePhysicsMaterialEvents()
		{
			if (this.m_PhysicsMaterial != null)
			{
				this.m_PhysicsMaterial.ValueChanged -= this.PhysicsMaterial_ValueChanged;
				this.m_PhysicsMaterial.Disposing -= this.PhysicsMaterial_Disposing;
			}
		}

		private void PhysicsMaterial_Disposing(object sender, System.EventArgs e)
		{
			// The field still refers to the disposed material after this; a
			// PhysicsMaterialDiscarded handler can assign a new material or null.
			this.RemovePhysicsMaterialEvents();
			System.EventHandler handler;
			System.EventArgs _e = new System.EventArgs();
			// Copying the delegate into a local means a subscriber removed on another thread
			// between the null check and the call cannot lead to invoking null.
			handler = this.PhysicsMaterialDiscarded;
			if (handler != null)
			{
				handler(this, _e);
			}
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
