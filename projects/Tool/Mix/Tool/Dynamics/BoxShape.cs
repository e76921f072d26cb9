/*
 * Wraps a native box shape pointer and hands it to the Shape base through Impl as a Shape pointer;
 * explicit Dispose runs DisposeBoxShape, while Dispose(false) does nothing.
 */
using System;

namespace Mix.Tool.Dynamics
{
	public partial class BoxShape : Shape, IDisposable
	{
		internal unsafe Mix.Tool.Win32.Dynamics.BoxShape* impl;
		internal Boolean m_bInternalImpl;

		internal override unsafe Mix.Tool.Win32.Dynamics.Shape* Impl { get { return (Mix.Tool.Win32.Dynamics.Shape*)impl; } }

		protected virtual void Dispose (Boolean disposing)
		{
			if (disposing) {
				DisposeBoxShape();
			}
		}

		public void Dispose ()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
