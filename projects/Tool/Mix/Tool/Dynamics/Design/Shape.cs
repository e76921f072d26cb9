/*
 * Base for collision shapes placed in the designer. It keeps a bounding box, plus a rotation and
 * position that start from that box, and tracks three native handles that record where the shape
 * is attached. OnAdded stores the native designer object and target object. OnRemoved detaches
 * through Basic_Object_RemoveShape and clears the handles, and Win32Handle passes the attached
 * shape handle to callers. Replacing the bounding box resets rotation and position from it.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms.Design;
using Mix.Tool.Math;
using MixWin32	= Mix.Tool.Win32;

namespace Mix.Tool.Dynamics.Design
{
	/// <summary>
	/// 体積型オブジェクトの基部です。
	/// </summary>
	public partial class Shape : IDisposable
	{
		protected unsafe MixWin32.Dynamics.Design.Basic*	implBasic;
		// 貼り付け先オブジェクトへのハンドル(現在は Structure との結合は視野にいれません)
		protected unsafe void*		hObject;
		// 貼り付けた Shape へのハンドル
		protected unsafe void*		hShape;
		protected BoundingBox		m_BoundingBox;
		/// <summary>
		/// Working rotation and position; Reset and the BoundingBox setter overwrite both with the
		/// box's DegreeRotation and Position.
		/// </summary>
		protected Vector		m_Rot, m_Pos;


		/// <summary>
		/// コンストラクタです。
		/// 作成時、切り離された状態で作られます。
		/// </summary>
		/// <param name="_boundingBox">BoundingBox クラスへのリファレンス。</param>
		/// <param name="_rot">回転角。このパラメータが指定された場合は、
		/// _boundingBox に格納されたデータよりも優先されます。
		/// null が指定された場合は、_boundingBox から取得します。</param>
		/// <param name="_pos">位置。このパラメータが指定された場合は、
		/// _boundingBox に格納されたデータよりも優先されます。
		/// null が指定された場合は、_boundingBox から取得します。</param>
		public unsafe Shape( BoundingBox _boundingBox, Vector _rot, Vector _pos )
		{
			implBasic	= null;
			hObject		= null;
			hShape		= null;
			m_BoundingBox	= null;
			m_Rot		= null;
			m_Pos		= null;


			if ( _boundingBox == null )
				throw new ArgumentNullException( "_boundingBox" );

			m_BoundingBox	= _boundingBox;
			// Each override falls back on its own: with _rot null and _pos given, rotation comes
			// from the box's DegreeRotation while the given position is kept.
			m_Rot		= ( _rot != null ) ? (Vector)_rot : _boundingBox.DegreeRotation;
			m_Pos		= ( _pos != null ) ? (Vector)_pos : m_BoundingBox.Position;
		}

		public unsafe Shape( BoundingBox _boundingBox )
		{
			implBasic	= null;
			hObject		= null;
			hShape		= null;
			m_BoundingBox	= null;
			m_Rot		= null;
			m_Pos		= null;


			if ( _boundingBox == null )
				throw new ArgumentNullException( "_boundingBox" );

			m_BoundingBox	= _boundingBox;
			m_Rot		= _boundingBox.DegreeRotation;
			m_Pos		= m_BoundingBox.Position;
		}


		private void Cleanup()
		{
			// 外側で RemoveShape していること。
		}


		////////////////
		// internal

		internal unsafe void* Win32Handle
		{
			get
			{
				// Null right after OnAdded, which clears it, until the attached shape handle is
				// stored.
				return hShape;
			}
		}

		/// <summary>
		/// 初期化
		/// </summary>
		internal virtual unsafe void OnAdded( MixWin32.Dynamics.Design.Basic* _implBasic, void* _hObject)
		{

			if ( _implBasic == null )
				throw new ArgumentNullException( "_implBasic" );

			if ( _hObject == null )
				throw new ArgumentNullException( "_hObject" );


			// Refuses a second attach while a shape handle is still held, so OnRemoved must run
			// first to clear it.
			if ( hShape != null )
				throw new System.Exception( "ハンドルが有効な状態で Shape::OnAdded が呼び出されました(BUG)" );


			implBasic	= _implBasic;
			hObject		= _hObject;
			hShape		= null;
		}

		/// <summary>
		/// 終了処理
		/// </summary>
		internal virtual unsafe void OnRemoved()
		{
			// If any of the three handles is missing, nothing is detached natively and only the
			// fields are cleared. If the native call returns false, the exception leaves all three
			// handles as they were.
			if ( implBasic != null && hObject != null && hShape != null )
			{
				if ( !MixWin32.Dynamics.Design.Basic_Object_RemoveShape( implBasic, hObject, hShape ) )
					throw new Exception( "Basic::Object_RemoveShape がエラーを返しました" );
			}

			hShape		= null;
			hObject		= null;
			implBasic	= null;
		}

		////////////////////
		// public

		/// <summary>
		/// セッターとゲッターを公開します。
		/// </summary>
		[Browsable( false )]
		public BoundingBox BoundingBox
		{
			get
			{
				return m_BoundingBox;
			}
			set
			{
				if ( value == null )
					throw new ArgumentNullException( "BoundingBox" );

				// 指定されたオブジェクトが規定された値なのかは保証しない…。

				m_BoundingBox	= value;
				// Any rotation or position passed to the constructor is discarded here in favour
				// of the new box's values.
				Reset();
			}
		}


		////////////////////
		// extra

		/// <summary>
		/// BoundingBox の情報で情報をリセットします。
		/// </summary>
		public virtual void Reset()
		{
			m_Rot	= m_BoundingBox.DegreeRotation;
			m_Pos	= m_BoundingBox.Position;
		}


		/// <summary>
		/// このオブジェクトによって保有している全てのリソースを解放します。
		/// </summary>
		/// <param name="disposing">Dispose メソッドから呼び出された場合は true、ファイナライザから呼び出された場合は false を指定します。</param>
		protected virtual void Dispose( [MarshalAs( UnmanagedType.U1 )] bool disposing )
		{
			// Cleanup is empty, so disposing releases no native shape; detaching has to happen
			// through OnRemoved beforehand.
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
