/*
 * Wraps a native motion pointer in a managed object that exposes its name, playback state, timing,
 * loop, blend and root-transform settings, and its curves. The constructor stores the pointer and
 * at once builds a CurveCollection that wraps each native curve and indexes it by name. Apart from
 * Curves, each property and playback method copies the pointer into a local, throws
 * InvalidOperationException if it is null, and then forwards to the native call. Time's setter and
 * Play, Pause and Stop also require the motion to be Assigned. Dispose tears down the curve
 * wrappers first, then releases the native motion and nulls the pointer, after which every
 * pointer-checked member throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Impl = Mix.Tool.Win32.Graphics;

namespace Mix.Tool.Graphics
{
    /****************************************************************/
    /// <summary>
    /// モーションクラス
    /// </summary>
    /** <remarks>
     * モーションアクセス用のオブジェクトモデルです<br/>
     * モーションインスタンスの生成はObjectModelクラスによって行われ、
     * 解放もObjectModelによって自動的に行われますUserCodeは利用しません
     * </remarks>
     **/
    /****************************************************************/
    public class Motion : IDisposable
    {
        #region [クラス定義]
        /************************************************************//**
         * @brief カーブリスト
         * @par 概要
         * モーションが保持しているカーブのコレクションクラスです
         ************************************************************/
        public class CurveCollection :
            IEnumerable, IDisposable
        {
            #region [クラス変数定義]
            /// <summary>
            /// Curve wrappers in native order: position i holds the wrapper for native curve i,
            /// which is the position that the values in m_IndexDic point at.
            /// </summary>
            internal List<MotionCurve>
                m_List = new List<MotionCurve> ();
            /// <summary>
            /// Maps a curve name to its position in m_List, so a lookup by name is one hash probe
            /// instead of a scan. It is filled only in the constructor and emptied only by
            /// termination, so the two collections stay aligned.
            /// </summary>
            internal Dictionary<string, int>
                m_IndexDic = new Dictionary<string, int> ();

            #endregion

            #region [コンストラクタ]
            /************************************************************//**
             * @brief コンストラクタ
             * @par 説明
             * カーブリストを生成します
             ************************************************************/
            internal unsafe CurveCollection (Impl.Motion* _implMotion)
            {
                // GetCurveSize is evaluated again on every pass. Each index below it gets one
                // wrapper and one dictionary entry, so with three native curves the loop stores
                // positions 0, 1 and 2 under their three names.
                for (uint i = 0; i < _implMotion->GetCurveSize (); ++i)
                {
                    MotionCurve curve;
                    Impl.MotionCurve* impl;

                    // The same native curve pointer is both wrapped and asked for its name, so the
                    // wrapper and the key always describe one curve.
                    impl = _implMotion->GetCurve (i);
                    curve = new MotionCurve (impl);
                    this.m_List.Add (curve);
                    // Dictionary.Add throws ArgumentException on a repeated key, so two curves
                    // with the same name make construction throw. The name is copied into a
                    // managed string, so the key does not depend on the native buffer after this
                    // call.
                    this.m_IndexDic.Add(new String (impl->GetName ()), (int)i);
                }
            }
            #endregion

            #region [Destructor]

            #region [termination]

            /// <summary>
            /// Empties the index and then disposes each non-null wrapper. Both collections end
            /// empty, so a second call clears an empty dictionary and skips the loop.
            /// </summary>
            private void termination ()
            {
                this.m_IndexDic.Clear();
                if (this.m_List.Count > 0)
                {
                    foreach (IDisposable item in this.m_List)
                    {
                        if (item != null) item.Dispose ();
                    }
                    this.m_List.Clear ();
                }
            }

            #endregion

            #region [Dispose]
            /************************************************************//**
             * @brief 内部インスタンスの破棄
             * @par 詳細
             * このオブジェクトの内存関係を開放します
             * @retval none None
             * @par 備考
             * GCで自動的に呼ばれるため、明示的に呼ぶ必要はありません
             ****************************************************************/
            protected virtual void Dispose ([MarshalAs (UnmanagedType.U1)]bool A_0)
            {
                // Only a call with true does any work; with false the method returns without
                // touching the curves.
                if (A_0)
                {
                    termination ();
                    return;
                }
            }

            /************************************************************//**
             * @brief 内部インスタンスの破棄
             * @par 詳細
             * このオブジェクトの内存関係を開放します<br/>
             * GCに自動管理させるのであれば利用する必要はありません
             * @retval none None
             * @par 備考
             * Finalizeは解放のタイミングが不安定なので、明示的に
             * 解放を行う場合にのみ使用してください<br>
             * この関数を利用して内部インスタンスを解放した場合、既にこの
             * オブジェクトを参照している場合でもヌル参照エラー等が発生しない
             * ようにしています
             ****************************************************************/
            public void Dispose ()
            {
                // Passes true so termination runs, then tells the GC not to run a finalizer for
                // this object.
                Dispose (true);
                GC.SuppressFinalize(this);
            }
            #endregion

            #endregion

            #region [プロパティ定義]

            #region [Count] * get *
            /************************************************************//**
             * @brief カーブの数
             * @par 詳細
             * モーションにあるカーブの数を取得します
             * @retval int モーションのカーブの数
             ****************************************************************/
            public int Count
            {
                // Counts the wrapper list, so it drops to 0 once the collection has been disposed.
                get { return this.m_List.Count; }
            }

            #endregion

            #region [this] * get *
            /************************************************************//**
             * @brief インデクサ
             * @par 説明
             * このオブジェクトにアクセスするインデクサです
             * @param name string[in] インデクサとして利用する名前
             * @return MotionCurve アクセスしたインデクサのカーブ
             * @retval null インデクサが見つからないか、指定した値をキーとした
             * インデクサが存在しない
             ****************************************************************/
            public MotionCurve this [string name]
            {
                get
                {
                    // An unknown name returns null instead of throwing, while a null name makes
                    // ContainsKey throw ArgumentNullException.
                    if(this.m_IndexDic.ContainsKey(name))
                    {
                        // The stored value is the loop index from the constructor: the second
                        // native curve is stored under 1, so its name returns m_List[1].
                        return this.m_List[this.m_IndexDic[name]];
                    }
                    return null;
                }
            }
            /************************************************************//**
             * @brief インデクサ
             * @par 説明
             * このオブジェクトにアクセスするインデクサです
             * @param index int[in] アクセスするキー
             * @return MotionCurve アクセスしたインデクサのカーブ
             ****************************************************************/
            public MotionCurve this [int index]
            {
                get { return this.m_List[index]; }
            }
            #endregion

            #endregion

            #region [メソッド定義]

            #region [GetEnumerator] public
            /************************************************************//**
             * @brief 列挙子を返す
             * @par 詳細
             * 自オブジェクトの列挙子を返します
             * @retval IEnumerator 自オブジェクトの列挙子
             ****************************************************************/
            public virtual IEnumerator GetEnumerator ()
            {
                // Enumerates the wrapper list directly. The list changes only in termination, and
                // a List enumerator throws InvalidOperationException if the list is cleared while
                // it is in use.
                return this.m_List.GetEnumerator ();
            }
            #endregion

            #endregion
        }
        #endregion

        #region [クラス変数定義]
        /// <summary>
        /// Native motion owned by this wrapper. The constructor sets it, and termination releases
        /// it and sets it to null. Null means released, and each pointer-checked member tests for
        /// it.
        /// </summary>
        internal unsafe Impl.Motion* impl;
        /// <summary>
        /// Built from impl in the constructor and disposed together with this motion, but never set
        /// to null. Curves therefore still returns the emptied collection after Dispose.
        /// </summary>
        internal CurveCollection m_Curves;
        #endregion

        #region [コンストラクタ]
        /************************************************************//**
         * @brief コンストラクタ
         * @par 詳細
         * モーションを生成します。内部利用専用です
         ****************************************************************/
        internal unsafe Motion (Impl.Motion* _impl)
        {
            this.impl = _impl;
            // Curves are read only here. Curves that the native motion gains or loses later are
            // not reflected in m_Curves.
            this.m_Curves = new CurveCollection (_impl);
        }
        #endregion

        #region [Destructor]

        #region [termination]

        /// <summary>
        /// Disposes the curve wrappers before releasing the native motion, so they are torn down
        /// while the motion that handed out their pointers is still unreleased.
        /// </summary>
        private unsafe void termination ()
        {
            if (this.m_Curves != null)
                this.m_Curves.Dispose ();

            if (this.impl != null)
            {
                // impl is set to null right after the release, so a repeated Dispose skips
                // release_motion, and later member access throws InvalidOperationException instead
                // of using the old pointer.
                Impl.Module.release_motion (this.impl);
                this.impl = null;
            }
        }

        #endregion

        #region [Dispose]
        /************************************************************//**
         * @brief 内部インスタンスの破棄
         * @par 詳細
         * このオブジェクトの内存関係を開放します
         * @retval none None
         * @par 備考
         * GCで自動的に呼ばれるため、明示的に呼ぶ必要はありません
         ****************************************************************/
        protected virtual void Dispose ([MarshalAs (UnmanagedType.U1)]bool A_0)
        {
            // Only the true path runs termination, and Dispose () is the caller shown passing
            // true.
            if (A_0)
            {
                termination ();
                return;
            }
        }

        /************************************************************//**
         * @brief 内部インスタンスの破棄
         * @par 詳細
         * このオブジェクトの内存関係を開放します<br/>
         * GCに自動管理させるのであれば利用する必要はありません
         * @retval none None
         * @par 備考
         * Finalizeは解放のタイミングが不安定なので、明示的に
         * 解放を行う場合にのみ使用してください<br>
         * この関数を利用して内部インスタンスを解放した場合、既にこの
         * オブジェクトを参照している場合でもヌル参照エラー等が発生しない
         * ようにしています
         ****************************************************************/
        public void Dispose ()
        {
            // Runs termination through the true path, then suppresses finalization for this
            // object.
            Dispose (true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #endregion

        #region [プロパティ定義]

        #region [DefaultName] * get *
        /************************************************************//**
         * @brief デフォルト名
         * @par 説明
         * モーションのデフォルト名を取得します
         * @retval string デフォルトのモーション名
         ****************************************************************/
        /// <summary>
        /// モーションのデフォルト名を取得します
        /// </summary>
        public unsafe string DefaultName
        {
            get
            {   Impl.Motion* _impl = this.impl;
                // Every member copies impl into a local once and tests that copy, so the null
                // check and the native call use the same pointer value.
                if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
                // Reads the native attribute name, not the motion name that Name returns. A new
                // managed string is built on every read.
                return new String(_impl->GetAttributeName ());
            }
        }
        #endregion

        #region [Name] * get *
        /************************************************************//**
         * @brief 名前
         * @par 説明
         * モーションの名前を取得します
         * @retval string モーション名
         ****************************************************************/
        /// <summary>
        /// モーション名を取得します
        /// </summary>
        public unsafe string Name
        {
            get
            {   Impl.Motion* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
                // Returns a new copy of the native name on each read, so strings returned earlier
                // do not change after a rename.
                return new String(_impl->GetName ());
            }
            // fixed pins the string only for the duration of the native call. A null value gives a
            // null pointer, which is passed through unchanged, whereas SaveFilePath substitutes an
            // empty string.
            set
            {   Impl.Motion* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
                // Made unique among the motions of its controller.
                fixed (char* pName = value) Module1.Motion_ChangeName (_impl, pName);
            }
        }
        #endregion

        #region [Assigned] * get *
        /************************************************************//**
         * @brief 利用中
         * @par 説明
         * モーションが有効となっているかどうかを取得する
         * @retval true 利用中
         * @retval false 未利用
         ****************************************************************/
        /// <summary>
        /// モーションが有効となっているかどうかを取得する
        /// </summary>
        /// <returns>return value of get</returns>
        public unsafe bool Assigned
        {
            // This getter does not itself require Assigned. It is the check that Time's setter and
            // Play, Pause and Stop use before they act.
            [return: MarshalAs (UnmanagedType.U1)]
            get
            {   Impl.Motion* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
                return _impl->Assigned();
            }
        }
        #endregion

        #region [Default] * get set *

        /// <summary>
        /// 属性がデフォルトならtrue
        /// </summary>
        public unsafe bool Default
        {   [return: MarshalAs (UnmanagedType.U1)]
            get
            {   Impl.Motion* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
                // The getter reports IsDefault, and the setter passes the flag straight to
                // SetDefault without any other check.
                return _impl->IsDefault();
            }
            [param: MarshalAs (UnmanagedType.U1)]
            set
            {   Impl.Motion* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
                _impl->SetDefault(value);
            }
        }

        #endregion

        #region [LastTime] * get *
        /************************************************************//**
         * @brief 最終入力時間
         * @par 詳細
         * 最終入力時間ネクストタイムが0時を指すため、この値が
         * 最終時間となります
         * @retval int 最終入力時間
         * @par 備考
         * この値は中の最も時間の進んでいるカーブから求めます
         ****************************************************************/
        public unsafe int LastTime
        {
            get
            {   Impl.Motion* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
                // The native last time is cast to int with no range check.
                return (int)_impl->GetLastTime ();
            }
        }
        #endregion

        #region [BlendRatio] * get set *
        /************************************************************//**
         * @brief ブレンド比率
         * @par 詳細
         * ブレンド比率を取得、設定します
         * @param get float モーションのブレンド比率(0.0〜1.0)
         * @param set float モーションのブレンド比率(0.0〜1.0)
         * @par 備考
         * もし0.0以下で設定した場合は、ブレンド比率は再生されず
         * 1.0以上で設定された場合は、ブレンド比率は最大1.0として再生されます
         ****************************************************************/
        public unsafe float BlendRatio
        {
            get
            {   Impl.Motion* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
                // Both accessors pass the ratio straight through. This wrapper checks no range, so
                // values below 0.0 or above 1.0 reach SetBlendRatio unchanged.
                return _impl->GetBlendRatio ();
            }
            set
            {   Impl.Motion* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
                _impl->SetBlendRatio (value);
            }
        }
        #endregion

        #region [Loop] * get set *
        /************************************************************//**
         * @brief ループ
         * @par 詳細
         * ループの有り無しを取得、設定します
         * @param get bool ループを利用する場合はtrue、しない場合はfalse
         * @param set bool ループを利用する場合はtrue、しない場合はfalse
         * @par 備考
         * ループ開始時間、ループ終了時間が画時間外の場合は、自動的にループが無効になります
         ****************************************************************/
        public unsafe bool Loop
        {
            [return: MarshalAs (UnmanagedType.U1)]
            get
            {   Impl.Motion* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
                // Reading goes through CheckLoop and writing through EnableLoop. The value is not
                // checked against the loop times here.
                return _impl->CheckLoop();
            }
            [param: MarshalAs (UnmanagedType.U1)]
            set
            {   Impl.Motion* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
                _impl->EnableLoop(value);
            }
        }
        #endregion

        #region [Speed] * get set *
        /************************************************************//**
         * @brief 再生速度
         * @par 詳細
         * モーションの再生速度を取得、設定します
         * @param get float 再生速度
         * @param set float 再生速度
         ****************************************************************/
        public unsafe float Speed
        {
            get
            {   Impl.Motion* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
                // The speed is passed through unchanged, and this wrapper puts no limit on its
                // sign or size.
                return _impl->GetSpeed ();
            }
            set
            {   Impl.Motion* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
                _impl->SetSpeed (value);
            }
        }
        #endregion

        #region [LoopStartTime] * get set *
        /************************************************************//**
         * @brief ループ開始時間
         * @par 詳細
         * ループ開始時間を取得、設定します
         * @param get int ループを開始する時間
         * @param set int ループを開始する時間
         * @retval none None
         * @par 備考
         * ループ開始時間はこのメソッドを利用して設定されます<br/>
         * ループ開始時間の設定をすると、元のループ開始時間がクリップされます
         ****************************************************************/
        public unsafe int LoopStartTime
        {
            get
            {   Impl.Motion* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
                // The getter and setter both use the Clip variants of the native loop-start calls.
                return (int)_impl->GetLoopStartTimeClip ();
            }
            set
            {   Impl.Motion* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
                // The int is reinterpreted as uint, so a negative value becomes a large time: -1
                // is sent as 4294967295.
                _impl->ClipLoopStartTime ((uint)value);
            }
        }
        #endregion

        #region [LoopEndTime] * get set *
        /************************************************************//**
         * @brief ループ終了時間
         * @par 詳細
         * ループを終了する時間を取得、設定します
         * @param get int ループを終了する時間
         * @param set int ループを終了する時間
         * @retval none None
         * @par 備考
         * ループ終了時間はこのメソッドを利用して設定されます<br/>
         * ループ終了時間の設定をすると、元のループ終了時間がクリップされます
         ****************************************************************/
        public unsafe int LoopEndTime
        {
            get
            {   Impl.Motion* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
                // The getter and setter both use the Clip variants of the native loop-end calls,
                // and the value is cast to int on the way out.
                return (int)_impl->GetLoopEndTimeClip ();
            }
            set
            {   Impl.Motion* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
                // As with LoopStartTime, a negative value wraps when cast to uint before
                // ClipLoopEndTime receives it.
                _impl->ClipLoopEndTime ((uint)value);
            }
        }
        #endregion

        #region [Time] * get set *
        /************************************************************//**
         * @brief 再生時間
         * @par 詳細
         * 再生位置を取得、設定します
         * @param get int 現在の再生位置
         * @param set int 設定する再生位置
         * @par 備考
         * この値は中の最も時間の進んでいるカーブから求めます<br/>
         * モーション分類物以外では例外を発生させます
         ****************************************************************/
        public unsafe int Time
        {
            get
            {   Impl.Motion* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
                // Unlike the setter, reading the time does not require the motion to be Assigned.
                return _impl->GetNowTime ();
            }
            set
            {   Impl.Motion* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
                // An unassigned motion throws a plain Exception, and the time is not changed.
                // Otherwise the value is cast to uint, so negative times wrap.
                if(!_impl->Assigned()) throw new Exception ("未分類のモーションでこの操作は行えません");
                this.impl->SetNowTime ((uint)value);
            }
        }
		#endregion

		#region [SaveFilePath]
		/************************************************************//**
		* @brief モーションを保存した時のパス
		* @par 詳細
		* 分類されているモーションをファイルに保存した時のパスを返します<br/>
		* このパスはコード側から別名保存等を行わない限りはゲームエディターが
		* 読み込ませた時のパスが返ってきます
		************************************************************/
		public unsafe String SaveFilePath
		{
			get
			{   Impl.Motion* _impl = this.impl;
				if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
				// Returns a new managed copy of the native exporter path on each read.
				return new String (_impl->GetExporterFilePath ());
			}
			set
			{   Impl.Motion* _impl = this.impl;
				if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
				// A null path is replaced by an empty string, so the native call always receives a
				// pinned buffer. Name's setter, by contrast, pins null as a null pointer.
				fixed (char* pFilePath = value ?? "") Module1.Motion_SetSaveFilePath (_impl, pFilePath);
			}
		}
		#endregion

		#region [State] * get *
		/************************************************************//**
		* @brief モーションの再生状況
		* @par 詳細
		* 今のモーションの再生状況を取得出来ます
		************************************************************/
		public unsafe MotionState State
        {
            get
            {   MotionState sta = default(MotionState);
                Impl.Motion* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
                // The native state is cast to the native enum and mapped case by case to
                // MotionState. Any value other than Play, Pause or Stop leaves sta at
                // default(MotionState).
                Impl.MOTION_STATE state = (Impl.MOTION_STATE)_impl->GetState();

                switch(state)
                {
                    case Impl.MOTION_STATE.Play:
                        sta = MotionState.Play;
                        break;
                    case Impl.MOTION_STATE.Pause:
                        sta = MotionState.Pause;
                        break;
                    case Impl.MOTION_STATE.Stop:
                        sta = MotionState.Stop;
                        break;
                }
                return sta;
            }
        }

        #endregion

        #region [Curves] * get *
        /************************************************************//**
         * @brief モーションのカーブにアクセスする
         * @par 詳細
         * このモーションが持っているカーブにアクセスします
         * @retval Curves カーブリストへの参照
         ****************************************************************/
        public CurveCollection Curves
        {
            // Has no pointer check, so it also works after Dispose and then returns the emptied
            // collection.
            get { return this.m_Curves; }
        }
        #endregion

        #region [RootTransform] * get set *
        /// <summary>
        /// 各種行列を適用する、しないを設定します
        /// </summary>
        public unsafe RootTransformFlags RootTransform
        {
            get
            {
                // Native bit 1 selects Rotation, bit 2 TranslationXZ and bit 4 TranslationY. The
                // bits are translated one by one rather than cast, so rT = 5 gives Rotation |
                // TranslationY and rT = 0 gives Init.
                RootTransformFlags flags = RootTransformFlags.Init;

                Impl.Motion* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
                UInt32 rT = this.impl->GetRootTransformFlags ();
                flags = (rT & 1) == 0 ? RootTransformFlags.Init : RootTransformFlags.Rotation;
                if ((rT & 2) != 0) flags |= RootTransformFlags.TranslationXZ;
                if((rT & 4) != 0) flags |= RootTransformFlags.TranslationY;
                return flags;
            }
            set
            {
                UInt32 rT = 0;

                Impl.Motion* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
                // Builds the native mask the other way round: Rotation | TranslationXZ gives 3.
                // Flags in value other than these three add no bits.
                rT = (value & RootTransformFlags.Rotation) == 0 ? 0 : (UInt32)1;
                if ((value & RootTransformFlags.TranslationXZ) != 0) rT |= 2;
                if ((value & RootTransformFlags.TranslationY) != 0) rT |= 4;
                this.impl->SetRootTransformFlags (rT);

                // UpdateRootTransformFrag runs only after the new mask has been stored with
                // SetRootTransformFlags.
                this.impl->UpdateRootTransformFrag();
            }
        }
        #endregion

        #endregion

        #region [メソッド定義]

        #region [Play] public

        /// <summary>
        /// 再生を開始します
        /// </summary>
        public unsafe void Play ()
        {
            Impl.Motion* _impl = this.impl;
            if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
            // Play, Pause and Stop share one guard order. A released motion throws
            // InvalidOperationException, an unassigned one throws a plain Exception, and only then
            // is the native call made.
            if(!_impl->Assigned()) throw new Exception ("未分類のモーションでこの操作は行えません");
            this.impl->Play ();
        }
        #endregion

        #region [Pause] public
        /// <summary>
        /// 一時停止を行います
        /// </summary>
        public unsafe void Pause ()
        {
            Impl.Motion* _impl = this.impl;
            if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
            // An unassigned motion throws here before the native Pause is reached.
            if(!_impl->Assigned()) throw new Exception ("未分類のモーションでこの操作は行えません");
            this.impl->Pause ();
        }
        #endregion

        #region [Stop] public
        /// <summary>
        /// 再生を停止します
        /// </summary>
        public unsafe void Stop ()
        {
            Impl.Motion* _impl = this.impl;
            if (_impl == null) throw new InvalidOperationException("モーションが初期化されていないか、既に解放されているため、この操作は行えません");
            // An unassigned motion throws here before the native Stop is reached.
            if(!_impl->Assigned()) throw new Exception ("未分類のモーションでこの操作は行えません");
            this.impl->Stop ();
        }
        #endregion

        #endregion
    }
}
