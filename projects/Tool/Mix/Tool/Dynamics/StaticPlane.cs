/*
 * Wraps a native static plane as a collision object with a physics material. Impl gives the base
 * class the native plane as a native collision object, and disposing runs Cleanup.
 */
using System;
using System.Runtime.InteropServices;
using MixWin32	= Mix.Tool.Win32;

namespace Mix.Tool.Dynamics
{
	public partial class StaticPlane : CollisionObject, IDisposable
	{
		private unsafe MixWin32.Dynamics.StaticPlane* impl;
		private bool m_bInternalImpl;

		private PhysicsMaterial m_PhysicsMaterial;


		/// <summary>
		/// 物理材質を取得します。
		/// </summary>
		public PhysicsMaterial PhysicsMaterial
		{
			get
			{
				return m_PhysicsMaterial;
			}
		}


		internal unsafe override MixWin32.Dynamics.CollisionObject* Impl
		{
			get
			{
				// Casts the stored plane pointer to the base collision object type; a null pointer
				// stays null.
				return (MixWin32.Dynamics.CollisionObject*)impl;
			}
		}

		/// <summary>
		/// このオブジェクトによって保有している全てのリソースを解放します。
		/// </summary>
		/// <param name="disposing">Dispose メソッドから呼び出された場合は true、ファイナライザから呼び出された場合は false を指定します。</param>
		protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
		{
			// Only the explicit Dispose path runs Cleanup; a call with false does nothing.
			if ( disposing )
				Cleanup();
		}

		/// <summary>
		/// このオブジェクトによって保有している全ての未管理リソースを解放します。
		/// </summary>
		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}
	}
}
