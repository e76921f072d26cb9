using System;
using System.Runtime.InteropServices;
using Mix.Tool.Math;
using MixWin32	= Mix.Tool.Win32;

namespace Mix.Tool.Dynamics
{
	/// <summary>
	/// 物理演算エンジンのワールドを管理する物理演算ワールドオブジェクトです。
	/// 複数作成はできません。(シングルトン)
	/// </summary>
	public partial class World : IDisposable
	{
		// 衝突オブジェクトのコレクション
		private CollisionObjectCollection	m_CollObjCollection;
		private Picker				m_Picker;

		// MixWin32.Dynamics.World へのポインタ
		unsafe private MixWin32.Dynamics.World* impl = MixWin32.Dynamics.World_s_GetInstance();


		/// <summary>
		/// Internal, so only this assembly creates the wrapper; every instance still refers to the
		/// one native world.
		/// </summary>
		internal unsafe World()
		 : base()
		{
			m_CollObjCollection = new CollisionObjectCollection( impl );
			m_Picker = new Picker( impl );
		}


		/// <summary>
		/// 内部実装。
		/// </summary>
		internal unsafe MixWin32.Dynamics.World* Impl
		{
			get
			{
				return impl;
			}
		}

		/// <summary>
		/// 衝突オブジェクトのコレクション
		/// </summary>
		public CollisionObjectCollection CollisionObjects
		{
			get
			{
				return m_CollObjCollection;
			}
		}

		/// <summary>
		/// Picker オブジェクト
		/// </summary>
		public Picker Picker
		{
			get
			{
				return m_Picker;
			}
		}


		/// <summary>
		/// このオブジェクトによって保有している全てのリソースを解放します。
		/// </summary>
		/// <param name="disposing">Dispose メソッドから呼び出された場合は true、ファイナライザから呼び出された場合は false を指定します。</param>
		protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
		{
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
