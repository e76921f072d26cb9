using System;
using System.Runtime.InteropServices;
using MixWin32	= Mix.Tool.Win32;

namespace Mix.Tool.Dynamics
{
	/// <summary>
	/// Borrows the world pointer handed in by World. Neither Cleanup nor Dispose frees anything
	/// native; they only drop the pointer.
	/// </summary>
	public partial class Picker : IDisposable
	{
		// 所有者
		unsafe private MixWin32.Dynamics.World* impl;


		internal unsafe Picker( MixWin32.Dynamics.World* _impl )
		 : base()
		{
			impl	= _impl;
		}


		// ファイナライズ。
		// Dispose は責務として持つ。
		// Clear は、自分自身は Dispose しない。
		private unsafe void Cleanup()
		{
			impl	= null;
		}


		////////////////

		/// <summary>
		/// このオブジェクトによって保有している全てのリソースを解放します。
		/// </summary>
		/// <param name="disposing">Dispose メソッドから呼び出された場合は true、ファイナライザから呼び出された場合は false を指定します。</param>
		protected virtual unsafe void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
		{
			if ( disposing )
			{
				impl	= null;
			}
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
