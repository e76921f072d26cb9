/*
 * Managed sphere shape that wraps a native sphere. Impl presents that sphere to the base class as
 * a generic native shape, and disposing runs Cleanup.
 */
using System;
using System.Runtime.InteropServices;
using Mix.Tool.Math;
using MixWin32	= Mix.Tool.Win32;

namespace Mix.Tool.Dynamics
{
	/// <summary>
	/// 球形状です。
	/// </summary>
	public partial class SphereShape : Shape, IDisposable
	{
		internal unsafe MixWin32.Dynamics.SphereShape* impl;
		internal bool m_bInternalImpl;


		internal unsafe override MixWin32.Dynamics.Shape* Impl
		{
			get
			{
				// A plain pointer cast, so it yields null when impl is null.
				return (MixWin32.Dynamics.Shape*)impl;
			}
		}

		/// <summary>
		/// このオブジェクトによって保有している全てのリソースを解放します。
		/// </summary>
		/// <param name="disposing">Dispose メソッドから呼び出された場合は true、ファイナライザから呼び出された場合は false を指定します。</param>
		protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
		{
			// Cleanup runs only on the explicit Dispose path.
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
