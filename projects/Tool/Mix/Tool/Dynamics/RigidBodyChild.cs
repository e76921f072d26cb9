/*
 * Binds one managed shape to its native rigid body and to the native handle of that attachment,
 * all three required at construction. The Shape property refuses access once the rigid body
 * pointer is null.
 */
using System;
using System.Runtime.InteropServices;
using MixWin32	= Mix.Tool.Win32;

namespace Mix.Tool.Dynamics
{
	public partial class RigidBodyChild : IDisposable
	{
		internal unsafe MixWin32.Dynamics.RigidBody* implRigidBody;
		internal unsafe void* implShapeHandle;
		internal Shape m_Shape;


		internal unsafe RigidBodyChild(
			MixWin32.Dynamics.RigidBody* _implRigidBody,
			void* _implShapeHandle,
			Shape _shape
		)
		 : base()
		{
			implRigidBody	= _implRigidBody;
			implShapeHandle	= _implShapeHandle;
			m_Shape		= _shape;

			// The arguments are stored before validation, but any null one aborts construction
			// with ArgumentNullException.
			if ( _implRigidBody == null )
				throw new ArgumentNullException( "_implRigidBody" );

			if ( _implShapeHandle == null )
				throw new ArgumentNullException( "_implShapeHandle" );

			if ( _shape == null )
				throw new ArgumentNullException( "_shape" );
		}


		/////////////////////

		/// <summary>
		/// このオブジェクトで使用されている形状を返します。
		/// </summary>
		public unsafe Shape Shape
		{
			get
			{
				// Reading Shape throws InvalidOperationException once implRigidBody is null, even
				// though m_Shape is still held.
				if ( implRigidBody == null )
					throw new InvalidOperationException();


				return m_Shape;
			}
		}


		/// <summary>
		/// このオブジェクトによって保有している全てのリソースを解放します。
		/// </summary>
		/// <param name="disposing">Dispose メソッドから呼び出された場合は true、ファイナライザから呼び出された場合は false を指定します。</param>
		protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
		{
			// Cleanup runs only when disposing is true.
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
