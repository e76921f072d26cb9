/*
 * Holds the child entries of one native rigid body; Clear and Remove dispose what they drop.
 * Disposing the collection disposes the children only while the rigid body pointer is set, then
 * empties the list and clears that pointer. After that, Remove throws InvalidOperationException,
 * while Count, the indexer, Contains, Clear and enumeration keep working on the empty list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MixWin32	= Mix.Tool.Win32;

namespace Mix.Tool.Dynamics
{
	/// <summary>
	/// 剛体子形状を束ねるリストです。
	/// </summary>
	public class RigidBodyChildCollection : IEnumerable, IDisposable
	{
		// 親のオブジェクト(剛体オブジェクト)。
		private unsafe MixWin32.Dynamics.RigidBody* impl;
		private List<RigidBodyChild> m_List;


		/// <summary>
		/// The pointer is not checked here, so a null pointer makes every Remove call throw from
		/// the start.
		/// </summary>
		internal unsafe RigidBodyChildCollection( MixWin32.Dynamics.RigidBody* impl )
		 : base()
		{
			this.impl	= impl;

			m_List	= new List<RigidBodyChild>();
		}


		// Dispose は責務として持つ。
		// Clear は、自分自身は Dispose しない。
		private unsafe void Cleanup()
		{
			if ( m_List != null )
			{
				// With no rigid body pointer, the children are dropped from the list without being
				// disposed.
				if ( impl != null )
				{
					foreach ( RigidBodyChild child in m_List )
						if ( child != null )
							child.Dispose();
				}

				m_List.Clear();
			}


			// Clearing the pointer makes every later Remove call throw InvalidOperationException.
			impl = null;
		}


		//////////////////////

		/// <summary>
		/// 子形状の個数を取得します。
		/// </summary>
		public int Count
		{
			get
			{
				return m_List.Count;
			}
		}

		/// <summary>
		/// 子形状を取得します。
		/// </summary>
		public RigidBodyChild this[int index]
		{
			get
			{
				RigidBodyChild	ret;

				try
				{
					ret	= m_List[index];
				}
				catch ( Exception )
				{
					throw;
				}

				return ret;
			}
		}


		/// <summary>
		/// 子形状を全て削除します。
		/// </summary>
		public void Clear()
		{
			foreach ( RigidBodyChild child in m_List )
			{
				if ( child != null )
					child.Dispose();
			}


			m_List.Clear();
		}

		/// <summary>
		/// 指定した子形状を削除します。
		/// </summary>
		/// <param name="child">子形状</param>
		/// <returns>True なら成功、False ならエラー時</returns>
		[return: MarshalAs( UnmanagedType.U1 )]
		public unsafe bool Remove( RigidBodyChild child )
		{
			// This check comes before the argument check, so after disposal even a null child
			// gives InvalidOperationException rather than ArgumentNullException.
			if ( impl == null )
				throw new InvalidOperationException();

			if ( child == null )
				throw new ArgumentNullException( "child" );


			// A child that is not in the list yields false. A listed child is removed from the
			// list before it is disposed.
			if ( m_List.Contains( child ) )
			{
				m_List.Remove( child );
				child.Dispose();
				return true;
			}


			return false;
		}

		/// <summary>
		/// 指定した子形状が剛体形状に含まれるかどうかをテストします。
		/// </summary>
		/// <param name="child">子剛体</param>
		/// <returns>True なら含まれています、False なら含まれていません。</returns>
		[return: MarshalAs( UnmanagedType.U1 )]
		public bool Contains( RigidBodyChild child )
		{
			return m_List.Contains( child );
		}


		/// <summary>
		/// 反復列挙するための、子形状獲得元。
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
