/*
 * Wraps a native box physics shape: each constructor runs the base Shape constructor, builds the
 * native shape from half extents, and disposes itself before rethrowing if that fails. Setting
 * HalfExtents and calling Reset rebuild the shape through NewShape. OnAdded hands m_pShape to the
 * base as Win32Shape once the object is added.
 */
using System;
using System.ComponentModel;

using Mix.Tool.Win32;
using W32 = Mix.Tool.Win32.Dynamics;

namespace Mix.Tool.Dynamics.Design
{
	/// <summary>
	/// 矩形物理形状機能の CLR ラッパークラスです。<br/>
	/// この CLR ラッパーは非公開です。エンドユーザが操作することはできません。<br/>
	/// </summary>
	public class BoxShape : Shape
	{
		/// <summary>
		/// 形状クラスのデストラクタです。
		/// </summary>
		protected override unsafe void Dispose( bool A_0 )
		{
			// Only explicit disposal runs OnDestruct, and the finally keeps base.Dispose(true)
			// running even if OnDestruct throws; the finalizer path goes straight to base cleanup.
			if ( A_0 )
				try
				{
					OnDestruct();
				}
				finally
				{

					base.Dispose( true );
				}
			else
			{

				// ファイナライザの処理内容
				base.Dispose( false );
			}
		}
		/// <summary>構築します。</summary>
		/// <param name="_boundingBox">物体を覆う境界立方体(X1,Y1,Z1,X2,Y2,Z2,)です。</param>
		/// <param name="_halfExtents">X、Y、Z 軸のそれぞれの基準長さの半分を指定します。</param>
		/// <param name="_rot">Ｘ、Ｙ、Ｚ方向の回転量をラジアンで指定します。</param>
		/// <param name="_pos">平行移動量をＸ、Ｙ、Ｚで指定します。</param>
		public unsafe BoxShape
			(
			BoundingBox _boundingBox,
			Math.Vector _halfExtents,
			Math.Vector _rot,
			Math.Vector _pos
			)
			: base(_boundingBox,_rot,_pos)
		{
			m_pShape = null;

			// A null _halfExtents throws ArgumentNullException inside this try, so the catch below
			// disposes the partly built object before the exception reaches the caller.
			try
			{
				//形状生成処理
				//-----------------------------------

				if ( _halfExtents == null )
					throw new ArgumentNullException( "_halfExtents" );

				try
				{
					NewShape( _halfExtents );
				}
				catch ( Exception except )
				{
					// Rethrows the same exception with its stack intact; the outer catch does the
					// cleanup.
					throw;
				}

				//-----------------------------------
			}
			catch ( Exception except )
			{
				// This is the only cleanup a failed construction gets, because the caller never
				// receives a reference to dispose.
				this.Dispose( true );
				throw;
			}
		}
		/// <summary>構築します。</summary>
		/// <param name="_boundingBox">物体を覆う境界立方体(X1,Y1,Z1,X2,Y2,Z2,)です。</param>
		public unsafe BoxShape
			(
			BoundingBox _boundingBox
			)
			: base( _boundingBox )
		{
			m_pShape = null;

			try
			{
				//形状生成処理
				//-----------------------------------

				try
				{
					// m_BoundingBox is read after the base constructor has run, and the box is
					// sized to its half extents.
					BoundingBox _aabb = m_BoundingBox;
					NewShape( _aabb.HalfExtents );
				}
				catch ( Exception except )
				{
					throw;
				}

				//-----------------------------------
			}
			catch ( Exception except )
			{
				this.Dispose( true );
				throw;
			}
		}

		void OnDestruct()
		{
			// デストラクタの処理内容
		}

		/// <summary>
		/// X、Y、Z 軸の長さの半分を取得、設定します。
		/// </summary>
		[TypeConverter( typeof( Math.VectorConverter ) )]
		[Category( "\t\t基本" )]
		[Description( "ＸＹＺ軸の半分の長さを指定します。" )]
		public Mix.Tool.Math.Vector HalfExtents
		{
			// What the native shape holds.
			get
			{
				return ShapeHalfExtents;
			}
			// Setting builds a new native shape from the value rather than editing the current
			// one.
			set
			{
				try
				{
					NewShape( value );
				}
				catch ( Exception except )
				{
					throw;
				}
			}
		}

		public unsafe override void Reset()
		{
			try
			{
				// Base reset runs first, so the rebuild reads m_BoundingBox as that reset leaves
				// it.
				base.Reset();
				BoundingBox _aabb = m_BoundingBox;
				NewShape( _aabb.HalfExtents );
			}
			catch ( Exception except )
			{
				throw;
			}
		}

		// --------------------------------------------------------------------
		#region implementation
		// --------------------------------------------------------------------
		
		// 物理形状
		//------------------
		unsafe W32.BoxShape* m_pShape;

		#endregion

		// 自動生成部
		#region core management

		internal override unsafe void OnAdded
			(
			//[in]			current physics
			//				呼び出し元の物理環境
			Win32.Dynamics.Design.Basic*_implBasic,

			//[in]			architecure handle
			//				物体管理用のハンドル
			void*_hObject
			)
		{
			// The base is given the environment and handle first; only then is the box pointer
			// published as the generic Win32Shape.
			base.OnAdded( _implBasic, _hObject );
			Win32Shape = ( W32.Shape* )m_pShape;
		}
		#endregion
		// エンドユーザー定義の提案ゾーン

	}
}
