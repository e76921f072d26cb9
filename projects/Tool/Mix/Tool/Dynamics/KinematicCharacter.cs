/*
 * Wraps a native kinematic character pointer and exposes it typed through
 * ImplW32KinematicCharacter and as a CollisionObject pointer through Impl. It holds a
 * PhysicsMaterial reference hidden from property browsers and runs DisposeKinematicCharacter only
 * on explicit disposal.
 */
using System;
using System.ComponentModel;

namespace Mix.Tool.Dynamics
{
	public partial class KinematicCharacter : CollisionObject, IDisposable
	{
		private unsafe Mix.Tool.Win32.Dynamics.KinematicCharacter* impl;
		private Boolean				m_bInternalImpl;

		private PhysicsMaterial		m_PhysicsMaterial;

		internal unsafe Mix.Tool.Win32.Dynamics.KinematicCharacter* ImplW32KinematicCharacter { get{ return impl; } }

		[Browsable( false )]
		public PhysicsMaterial PhysicsMaterial { get { return m_PhysicsMaterial; } set { m_PhysicsMaterial = value; } }

		internal override unsafe Mix.Tool.Win32.Dynamics.CollisionObject* Impl { get { return (Mix.Tool.Win32.Dynamics.CollisionObject*)impl; } }

		protected virtual void Dispose (Boolean disposing)
		{
			if (disposing) {
				DisposeKinematicCharacter();
			}
		}

		public void Dispose ()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
