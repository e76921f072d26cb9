/*
 * Wraps a native rigid body as a collision object that carries its attached child shapes and its
 * physics material. The base class reaches the native body through Impl, and disposing runs this
 * class's Cleanup.
 */
using System;
using System.Runtime.InteropServices;
using Mix.Tool.Math;
using MixWin32	= Mix.Tool.Win32;

namespace Mix.Tool.Dynamics
{
	/// <summary>
	/// 剛体オブジェクトです。
	/// </summary>
	public partial class RigidBody : CollisionObject, IDisposable
	{
		private unsafe MixWin32.Dynamics.RigidBody* impl;
		private bool m_bInternalImpl;

		private RigidBodyChildCollection m_Childs;
		private PhysicsMaterial m_PhysicsMaterial;


		////////////////////

		/// <summary>
		/// 剛体子形状の取得
		/// </summary>
		public RigidBodyChildCollection Childs
		{
			get
			{
				return m_Childs;
			}
		}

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

		/// <summary>
		/// 内部実装。
		/// </summary>
		internal unsafe override MixWin32.Dynamics.CollisionObject* Impl
		{
			get
			{
				// Hands the native rigid body pointer to the base class as a native collision
				// object pointer; it is null whenever impl is.
				return (MixWin32.Dynamics.CollisionObject*)impl;
			}
		}


		/// <summary>
		/// このオブジェクトによって保有している全てのリソースを解放します。
		/// </summary>
		/// <param name="disposing">Dispose メソッドから呼び出された場合は true、ファイナライザから呼び出された場合は false を指定します。</param>
		protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
		{
			// Cleanup runs only on the explicit Dispose path; a call with false does nothing.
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
