/*
 * Holds the managed collision objects that belong to one native physics world, bound to that
 * world's pointer at construction. It exposes them read-only by count, index and enumeration, and
 * disposing runs Cleanup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MixWin32	= Mix.Tool.Win32;

namespace Mix.Tool.Dynamics
{
	/// <summary>
	/// 衝突オブジェクトを束ねるリストです。
	/// </summary>
	public partial class CollisionObjectCollection : IEnumerable,IDisposable
	{
		// 親のオブジェクト(ワールドオブジェクト)。
		unsafe private MixWin32.Dynamics.World* impl;
		private List<CollisionObject> m_List;


		/// <summary>
		/// A null world pointer aborts construction with ArgumentNullException, even though the
		/// pointer is stored first.
		/// </summary>
		internal unsafe CollisionObjectCollection( MixWin32.Dynamics.World* _impl )
		 : base()
		{
			impl		= _impl;
			m_List		= new List<CollisionObject>();

			if ( _impl == null )
				throw new ArgumentNullException( "_impl" );
		}


		//////////////////////

		/// <summary>
		/// 衝突オブジェクトの個数を取得します。
		/// </summary>
		public int Count
		{
			get
			{
				return m_List.Count;
			}
		}

		/// <summary>
		/// 衝突オブジェクトを取得します。
		/// </summary>
		public CollisionObject this[int index]
		{
			get
			{
				CollisionObject	ret;

				// The catch only rethrows, so an index below 0 or at or above Count surfaces as
				// the List's ArgumentOutOfRangeException.
				try
				{
					ret = m_List[index];
				}
				catch ( Exception )
				{
					throw;
				}

				return ret;
			}
		}


		/// <summary>
		/// 反復列挙するための、衝突オブジェクト獲得元。
		/// </summary>
		/// <returns>列挙子を返します。</returns>
		public virtual IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}


		/// <summary>
		/// このオブジェクトによって保有している全てのリソースを解放します。
		/// </summary>
		/// <param name="disposing">Dispose メソッドから呼び出された場合は true、ファイナライザから呼び出された場合は false を指定します。</param>
		protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
		{
			// Cleanup runs only on the explicit Dispose path; a call with false does nothing.
			if ( disposing )
			{
				Cleanup();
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
