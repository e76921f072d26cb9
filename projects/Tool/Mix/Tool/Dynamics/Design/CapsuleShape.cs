/*
 * Wraps a native capsule physics shape, built either from an axis, length and radius or, in the
 * bounding-box constructor and Reset, from the bounding box half extents. A constructor that fails
 * disposes the object and rethrows, and OnAdded publishes m_pShape as Win32Shape after the base is
 * given the environment and handle. Axis values are translated to the native AXIS enum, and any
 * value other than X, Y or Z falls back to Y.
 */
using System;

using Mix.Tool.Win32;
using W32 = Mix.Tool.Win32.Dynamics;

namespace Mix.Tool.Dynamics.Design
{
	/// <summary>
	/// カプセル物理形状機能の CLR ラッパークラスです。<br/>
	/// この CLR ラッパーは非公開です。エンドユーザが操作することはできません。<br/>
	/// </summary>
	public partial class CapsuleShape : Shape
	{
		/// <summary>
		/// 形状クラスのデストラクタです。
		/// </summary>
		protected override unsafe void Dispose( bool A_0 )
		{
			// The finally keeps base cleanup running even if OnDestruct throws; the finalizer path
			// skips OnDestruct.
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
		/// <summary>
		/// Length and radius pass to NewShape unchanged; any exception there disposes the object
		/// before it propagates.
		/// </summary>
		public unsafe CapsuleShape
			(
			BoundingBox _boundingBox,
			Axis _axis,
			float _length,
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
					NewShape( _axis , _length , _radius );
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
		public unsafe CapsuleShape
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
					// This passes a vector, so it builds from the bounding box half extents rather
					// than from an axis, length and radius.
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

		unsafe void NewShape( Axis axis , float length , float radius )
		{
			try
			{
				W32.AXIS _axis;
				switch ( axis )
				{
					case Dynamics.Axis.X: _axis = W32.AXIS.AXIS_X; break;
					case Dynamics.Axis.Y: _axis = W32.AXIS.AXIS_Y; break;
					case Dynamics.Axis.Z: _axis = W32.AXIS.AXIS_Z; break;
					// An undefined Axis value, such as one cast from an out-of-range integer,
					// yields AXIS_Y rather than an error.
					default: _axis = W32.AXIS.AXIS_Y; break;
				}
				// The native factory takes radius before length, the reverse of this method's
				// parameters: axis Y, length 2 and radius 0.5 become (AXIS_Y, 0.5, 2).
				NewShape( W32.CapsuleShape.CreateW32CapsuleShape( _axis , radius , length ) );
			}
			catch ( Exception except )
			{
				throw;
			}
		}
		/// <summary>
		/// Same mapping as in NewShape, including the Y fallback.
		/// </summary>
		static W32.AXIS ToW32Axis( Axis axis )
		{
			switch ( axis )
			{
				case Dynamics.Axis.X: return ( W32.AXIS.AXIS_X );
				case Dynamics.Axis.Y: return ( W32.AXIS.AXIS_Y );
				case Dynamics.Axis.Z: return ( W32.AXIS.AXIS_Z );
				default: return ( W32.AXIS.AXIS_Y );
			}
		}
		/// <summary>
		/// Inverse of ToW32Axis; an unknown native value also maps to Y, so X, Y and Z survive a
		/// round trip unchanged.
		/// </summary>
		static Axis ToCLRAxis( W32.AXIS axis )
		{
			switch ( axis )
			{
				case W32.AXIS.AXIS_X: return ( Dynamics.Axis.X );
				case W32.AXIS.AXIS_Y: return ( Dynamics.Axis.Y );
				case W32.AXIS.AXIS_Z: return ( Dynamics.Axis.Z );
				default: return ( Dynamics.Axis.Y );
			}
		}

		public unsafe override void Reset()
		{
			try
			{
				// Base reset comes first, so the rebuild reads m_BoundingBox as that reset leaves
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
		unsafe W32.CapsuleShape* m_pShape;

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
