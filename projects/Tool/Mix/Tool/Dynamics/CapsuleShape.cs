/*
 * Wraps a native capsule shape pointer, hands it to the Shape base through Impl as a Shape
 * pointer, and exposes a read-only Axis; only Dispose(true) runs DisposeCapsuleShape.
 */
using System;

namespace Mix.Tool.Dynamics
{
	public partial class CapsuleShape : Shape, IDisposable
	{
		internal unsafe Mix.Tool.Win32.Dynamics.CapsuleShape* impl;
		internal Boolean m_bInternalImpl;

		private Axis m_Axis;
		public Axis Axis { get { return m_Axis; } }

		internal override unsafe Mix.Tool.Win32.Dynamics.Shape* Impl { get { return (Mix.Tool.Win32.Dynamics.Shape*)impl; } }

		protected virtual void Dispose (Boolean disposing)
		{
			if (disposing) {
				DisposeCapsuleShape();
			}
		}

		public void Dispose ()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
