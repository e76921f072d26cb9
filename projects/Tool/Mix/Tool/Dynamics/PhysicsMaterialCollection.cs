/*
 * Owns a list of physics materials that share one naming service and the identifier and attribute
 * lists given at construction. Add builds each material with those shared objects and appends it.
 * Remove and Clear dispose the materials they drop, and disposing the collection clears it. One
 * BindingList serves as storage, as the binding data source and as the source of both enumerators.
 * Lookup by name is a linear search through it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Mix.Tool.Utility;

namespace Mix.Tool.Dynamics
{
	public class PhysicsMaterialCollection : IEnumerable<PhysicsMaterial>, IDisposable
	{
		NamingService			m_NamingService;
		BindingItemCollection<int>	m_IdentList;
		BindingItemCollection<int>	m_AttrList;
		BindingList<PhysicsMaterial>	m_List;


		public PhysicsMaterialCollection( BindingItemCollection<int> identList, BindingItemCollection<int> attrList )
		{
			// Created once here and passed to every material built by Add, so all materials of
			// this collection share it.
			m_NamingService	= new NamingService();
			m_IdentList	= identList;
			m_AttrList	= attrList;
			m_List		= new BindingList<PhysicsMaterial>();

			// The lists are stored before these checks, but a null one still aborts construction.
			if ( identList == null )
				throw new ArgumentNullException( "identList" );

			if ( attrList == null )
				throw new ArgumentNullException( "attrList" );
		}


		// Dispose は責務として持つ。
		// Clear は、自分自身は Dispose しない。
		void Cleanup()
		{
			Clear(); 
		}


		////////////////////////////////

		/// <summary>
		/// 物理材質の数を返します。
		/// </summary>
		public int Count
		{
			get
			{
				return m_List.Count;
			}
		}

		/// <summary>
		/// 指定した名前の物理材質を返します。
		/// </summary>
		/// <param name="name">物理材質の名前。</param>
		/// <returns>物理材質オブジェクトを返します。見つからなかった場合は null</returns>
		public PhysicsMaterial this[string name]
		{
			get
			{
				int	index;

				// Returns null rather than throwing when no material carries the name.
				index	= IndexOf( name );
				if ( index < 0 )
					return null;
				else
				{
					return m_List[index];
				}
			}
		}

		/// <summary>
		/// 指定したインデックスの物理材質を返します。
		/// </summary>
		/// <param name="index">インデックス。</param>
		/// <returns>物理材質オブジェクトを返します。</returns>
		public PhysicsMaterial this[int index]
		{
			get
			{
				PhysicsMaterial	ret;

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
		/// データソースとして使用できる、BinndingList を抽出します。
		/// </summary>
		public BindingList<PhysicsMaterial> DataSource
		{
			get
			{
				// This is the storage list itself, so rows added or removed through a bound
				// control change the collection directly, without the notification and disposal
				// that Remove performs.
				return m_List;
			}
		}


		/// <summary>
		/// 指定した名前で物理材質を新しく作成します。
		/// </summary>
		/// <param name="name">物理材質の名前。</param>
		/// <returns>追加された物理材質を返します。</returns>
		public PhysicsMaterial Add( string name )
		{
			PhysicsMaterial	material;

			try
			{
				// If the material constructor throws, the exception is rethrown and nothing is
				// appended to the list.
				material	= new PhysicsMaterial( m_NamingService, m_IdentList, m_AttrList, name );
				m_List.Add( material );
			}
			catch ( Exception )
			{
				throw;
			}

			return material;
		}

		/// <summary>
		/// 物理材質を新しく作成します。
		/// </summary>
		/// <returns>追加された物理材質を返します。</returns>
		public PhysicsMaterial Add()
		{
			PhysicsMaterial	material;

			try
			{
				material	= new PhysicsMaterial( m_NamingService, m_IdentList, m_AttrList );
				m_List.Add( material );
			}
			catch ( Exception )
			{
				throw;
			}

			return material;
		}

		/// <summary>
		/// 指定した物理材質を取り除きます。
		/// </summary>
		/// <param name="physicsMaterial">物理材質。</param>
		/// <returns>成功したら true、失敗したら false を返します。</returns>
		[return: MarshalAs( UnmanagedType.U1 )]
		public bool Remove( PhysicsMaterial physicsMaterial )
		{
			if ( physicsMaterial == null )
				throw new ArgumentNullException( "physicsMaterial" );


			if ( m_List.Contains( physicsMaterial ) )
			{
				// NotifyDisposing runs while the material is still in the list; disposal follows
				// only after removal succeeds.
				physicsMaterial.NotifyDisposing();

				if ( m_List.Remove( physicsMaterial ) )
				{
					physicsMaterial.Dispose();
				}
				else
				{
					return false;
				}
			}


			// A material that is not in the collection is not treated as an error: the call
			// returns true and leaves it undisposed.
			return true;
		}

		/// <summary>
		/// 全ての物理材質を解放し、物理材質のコレクションを空にします。
		/// </summary>
		public void Clear()
		{
			// Null entries are skipped. Each material is disposed before the list is emptied, and
			// NotifyDisposing is not called here.
			foreach ( PhysicsMaterial physicsMaterial in m_List )
				if ( physicsMaterial != null )
					physicsMaterial.Dispose();


			m_List.Clear();
		}

		/// <summary>
		/// 指定した名前の物理材質のインデックスを見つけます。
		/// </summary>
		/// <param name="name">物理材質の名前。</param>
		/// <returns>指定した名前の物理材質のインデックスを返します。見つからなかった場合は -1 </returns>
		public int IndexOf( string name )
		{
			int	count	= m_List.Count;


			for ( int i = 0; i < count; ++i )
			{
				// Returns the first match: with names A, B, B, searching for B returns 1. String
				// equality here is case-sensitive, so "a" does not match "A".
				if ( m_List[i].Name.Equals( name ) )
				{
					return i;
				}
			}


			return -1;
		}

		/// <summary>
		/// このコレクションで反復処理に使用する列挙子を返します。
		/// </summary>
		/// <returns>列挙子を返します。</returns>
		public virtual IEnumerator GetEnumerator()
		{
			return m_List.GetEnumerator();
		}

		/// <summary>
		/// このコレクションで反復処理に使用する列挙子を返します。
		/// </summary>
		/// <returns>列挙子を返します。</returns>
		public virtual IEnumerator<PhysicsMaterial> GetEnumerator_Generic()
		{
			return m_List.GetEnumerator();
		}

		/// <summary>
		/// Generic enumeration through IEnumerable&lt;PhysicsMaterial&gt; goes via
		/// GetEnumerator_Generic, while the public GetEnumerator gives the non-generic form.
		/// </summary>
		IEnumerator<PhysicsMaterial> IEnumerable<PhysicsMaterial>.GetEnumerator()
		{
			return this.GetEnumerator_Generic();
		}


		/// <summary>
		/// このオブジェクトによって保有している全てのリソースを解放します。
		/// </summary>
		/// <param name="disposing">Dispose メソッドから呼び出された場合は true、ファイナライザから呼び出された場合は false を指定します。</param>
		protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
		{
			// Disposing calls Clear, so every held material is disposed and the list ends empty.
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
