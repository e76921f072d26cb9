/*
 * Wraps a native sphere physics shape, built from a radius or, in the bounding-box constructor and
 * Reset, from the bounding box half extents. Setting Radius creates a new native sphere through
 * NewShape(float), which passes the native factory's result to the NewShape overload that takes a
 * shape. A constructor that fails disposes the object and rethrows, and OnAdded publishes m_pShape
 * as Win32Shape after base registration.
 */
using System;
using System.ComponentModel;

using Mix.Tool.Win32;
using W32 = Mix.Tool.Win32.Dynamics;

namespace Mix.Tool.Dynamics.Design
{
	/// <summary>
	/// 球物理形状機能の CLR ラッパークラスです。<br/>
	/// この CLR ラッパーは非公開です。エンドユーザが操作することはできません。<br/>
	/// </summary>
	public class SphereShape : Shape
	{
		/// <summary>
		/// 形状クラスのデストラクタです。
		/// </summary>
		protected override unsafe void Dispose( bool A_0 )
		{
			// Only explicit disposal runs OnDestruct, and the finally keeps base cleanup running
			// if it throws.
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
		/// <param name="_radius">球状物体の半径を指定します。</param>
		/// <param name="_rot">Ｘ、Ｙ、Ｚ方向の回転量をラジアンで指定します。</param>
		/// <param name="_pos">平行移動量をＸ、Ｙ、Ｚで指定します。</param>
		public unsafe SphereShape
			(
			BoundingBox _boundingBox,
			float _radius,
			Math.Vector _rot,
			Math.Vector _pos
			)
			: base(_boundingBox,_rot,_pos)
		{
			m_pShape = null;

			try
			{
				//形状生成処理
				//-----------------------------------

				try
				{
					// An exception from NewShape is caught below, which disposes the object before
					// rethrowing.
					NewShape( _radius );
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
		/// <summary>構築します。</summary>
		/// <param name="_boundingBox">物体を覆う境界立方体(X1,Y1,Z1,X2,Y2,Z2,)です。</param>
		public unsafe SphereShape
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
					BoundingBox _aabb = m_BoundingBox;
					// This passes the half extents vector, not a radius, so the vector overload of
					// NewShape is used.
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

		[Description( "半径を指定します。" )]
		public float Radius
		{
			// What the native shape holds.
			get
			{
				return ShapeRadius;
			}
			// Setting rebuilds the native sphere from the new radius instead of changing the
			// existing one in place.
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
		unsafe void NewShape( float radius )
		{
			try
			{
				// The factory result goes to a different NewShape overload, not back into this
				// float overload.
				NewShape( W32.SphereShape.CreateSphereShape( radius ) );
			}
			catch ( Exception except )
			{
				throw;
			}
		}


		public unsafe override void Reset()
		{
			try
			{
				// Base reset runs before m_BoundingBox is read, so the rebuild uses the state that
				// reset leaves.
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
		unsafe W32.SphereShape* m_pShape;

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
			base.OnAdded( _implBasic, _hObject );
			Win32Shape = ( W32.Shape* )m_pShape;
		}
		#endregion
		// エンドユーザー定義の提案ゾーン

	}
}
