/*
 * Wraps a native motion controller together with a MotionCollection of Motion wrappers for the
 * motions it holds. A controller is created unbound and bound later by Initialize, which stores
 * the pointer and then initializes the collection from it; a null pointer or a second call throws.
 * Add puts a motion into the native controller and the managed list in that order, and Remove
 * drops it from the list after removing it natively when its pointer is still set. On Dispose the
 * collection disposes every Motion, which releases each native motion, and only then is the native
 * controller released and its pointer set to null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Impl = Mix.Tool.Win32.Graphics;

namespace Mix.Tool.Graphics
{
    /************************************************************//**
     * @brief モーションコントローラークラス
     * @par 概要
     * モーションとプライオリティを管理するクラスです
     ************************************************************/
    public class MotionController : IDisposable
    {
        #region [クラス定義]
        /************************************************************//**
         * @brief モーションリストクラス
         * @par 概要
         * モーションリストクラスです
         ************************************************************/
        public class MotionCollection : IEnumerable, IDisposable
        {
            #region [クラス変数定義]

            /// <summary>
            /// Native controller that the collection reads and edits. It is not released here:
            /// termination only sets it to null, and MotionController releases it.
            /// </summary>
            private unsafe Impl.MotionController* impl;
            /// <summary>
            /// Motion wrappers held by this collection. Each one is disposed in termination.
            /// </summary>
            private List<Motion> m_List;

            #endregion

            #region [コンストラクタ]
            /************************************************************//**
             * @brief コンストラクタ
             * @par 詳細
             * コンストラクタです
             ****************************************************************/
            internal unsafe MotionCollection ()
            {
                // Starts unbound, so Add and Remove throw InvalidOperationException until
                // Initialize supplies the pointer.
                impl = null;
                m_List = new List<Motion> ();
            }
            #endregion

            #region [Destructor]

            #region [termination]
            /************************************************************//**
             * @brief 破棄コード
             * @par 詳細
             * 自クラスの破棄を行います
             ****************************************************************/
            private unsafe void termination ()
            {
                // Disposing each Motion releases its native motion. The list is then cleared and
                // impl set to null, so a second call does nothing and later Add or Remove calls
                // throw.
                if (this.m_List.Count > 0)
                {
                    foreach (IDisposable disposable in this.m_List)
                    {
                        if (disposable != null) disposable.Dispose ();
                    }

                    this.m_List.Clear ();
                }
                this.impl = null;
            }
            #endregion

            #endregion

            #region [初期化]
            /************************************************************//**
             * @brief 初期化
             * @par 詳細
             * このクラスの初期化を行います
             ****************************************************************/
            internal unsafe void Initialize (Impl.MotionController* _impl)
            {
                // Binding happens once: a null pointer or a second call throws before anything is
                // stored.
                if (_impl == null) throw new ArgumentNullException ("_impl");
                if (this.impl != null) throw new InvalidOperationException ("モーションコレクションはすでに初期化されています");

                this.impl = _impl;

                // The size is read once before the loop. Each native motion i gets a new Motion
                // wrapper, which in turn builds its own curve collection.
                for (uint i = 0, size = _impl->GetMotionSize ();
                     i < size; ++i)
                {
                    Motion obj = new Motion (this.impl->GetMotion (i));

                    this.m_List.Add (obj);
                }
            }
            #endregion

            #region [プロパティ定義]

            #region [Count] * get *
            /************************************************************//**
             * @brief 数を取得する
             * @par 詳細
             * モーションリストの数を取得します
             ****************************************************************/
            public int Count
            {
                get { return this.m_List.Count; }
            }
            #endregion

            #region [this] * get *
            /************************************************************//**
             * @brief 名前指定モーションインデクサ
             * @par 詳細
             * モーションにアクセスするインデクサです
             * @param name 取得したいモーションの名前
             * @retval null nameで指定した名前のモーションが存在しない
             ****************************************************************/
            public Motion this [string name]
            {
                get
                {   foreach (Motion m in this.m_List)
                    {
                        // Scans in list order and returns the first match. Each comparison reads
                        // Motion.Name, which throws InvalidOperationException for a released
                        // motion. A null name never matches, so the result is then null.
                        if (m.Name.Equals (name) == true)
                        {
                            return m;
                        }
                    }
                    return null;
                }
            }
            /************************************************************//**
             * @brief 配列指定モーションインデクサ
             * @par 詳細
             * モーションにアクセスするインデクサです
             * @param index モーションにアクセスする場合の添字
             ****************************************************************/
            public Motion this [int index]
            {
                get
                {
                    // An out-of-range index throws ArgumentOutOfRangeException from List.
                    return this.m_List[index];
                }
            }
            #endregion

            #endregion

            #region [メソッド定義]

            #region [Add] public
            /************************************************************//**
             * @brief モーションの追加
             * @par 詳細
             * モーションを追加します
             * @param item Motion[in] 追加するモーション
             * @retval none None
             * @par 備考
             * 初期化前にこの関数を呼ぶと例外を発生させます
             ****************************************************************/
            public unsafe void Add (Motion item)
            {
                // Guards run in this order: unbound collection, null item, then released item.
                // Each throws before any native call.
                if (this.impl == null) throw new InvalidOperationException("モーションコントローラーが初期化されていないか、既に解放されているため、この操作は行えません");
                if (item == null) throw new ArgumentNullException("item");
                if (item.impl == null) throw new ArgumentException("追加しようとしたモーションは既に解放されています");
                // Contains compares references, because Motion does not override Equals, so adding
                // the same wrapper twice does nothing. AddMotion runs before the managed Add, so
                // if it throws, the list is unchanged.
                if (!this.m_List.Contains (item))
                {
                    this.impl->AddMotion (item.impl);
                    this.m_List.Add (item);
                }
            }
            #endregion

            #region [Remove] public
            /// <summary>
            /// モーションの削除を行います
            /// </summary>
            /// <param name="item">削除するモーション</param>
            public unsafe void Remove (Motion item)
            {
                if (this.impl == null) throw new InvalidOperationException("モーションコントローラーが初期化されていないか、既に解放されているため、この操作は行えません");
                if (item == null) throw new ArgumentNullException("item");
                // An item that is not in the list is ignored without an error.
                if(this.m_List.Contains(item) == true)
                {
                    Impl.Motion* itemImpl = item.impl;
                    // A released motion (null impl) is still dropped from the list but skips the
                    // native RemoveMotion call. The removed wrapper is not disposed here.
                    if (itemImpl != null)
                    {
                        this.impl->RemoveMotion (itemImpl);
                    }
                    this.m_List.Remove (item);
                }
            }
            #endregion

            #region [GetEnumerator] public
            /// <summary>
            /// 列挙子を返す
            /// </summary>
            /// <returns>自オブジェクトの列挙子を返す</returns>
            public virtual IEnumerator GetEnumerator ()
            {
                // Enumerates the managed list in insertion order, which is native order for
                // motions loaded by Initialize.
                return this.m_List.GetEnumerator ();
            }
            #endregion

            #endregion
            #region [Dispose]
            /************************************************************//**
             * @brief 解放
             * @par 詳細
             * このオブジェクトの内存関係を開放します
             * @retval none None
             * @par 備考
             * GCで自動的に呼ばれるため、明示的に呼ぶ必要はありません
             ****************************************************************/
            protected virtual void Dispose ([MarshalAs (UnmanagedType.U1)]bool A_0)
            {
                // Only the true path runs termination; with false nothing is disposed.
                if (A_0)
                {
                    termination ();
                    return;
                }
            }

            /************************************************************//**
             * @brief 解放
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
                Dispose (true);
                GC.SuppressFinalize(this);
            }
            #endregion
        }
        #endregion
        #region [クラス変数定義]
        /// <summary>
        /// Native controller owned by this wrapper. Initialize sets it, and termination releases
        /// it.
        /// </summary>
        internal unsafe Impl.MotionController* impl;
        internal MotionCollection m_Motions = null;
        #endregion
        #region [コンストラクタ]
        /************************************************************//**
         * @brief コンストラクタ
         * @par 概要
         * コンストラクタです
         ****************************************************************/
        internal unsafe MotionController ()
        {
            this.impl = null;
            this.m_Motions = null;

            // The collection exists before binding, so Motions is never null, but its Add and
            // Remove throw until Initialize runs.
            this.m_Motions = new MotionCollection ();
        }
        #endregion
        #region [Destructor]
        #region [termination]
        /************************************************************//**
         * @brief 破棄コード
         * @par 詳細
         * 自クラスの破棄を行います
         ****************************************************************/
        private unsafe void termination ()
        {
            // Motions are disposed first, releasing each native motion, before the controller
            // itself is released. impl is then set to null, so a repeated call skips the release.
            if (this.m_Motions != null)
            {
                this.m_Motions.Dispose ();
            }
            if (this.impl != null)
            {
                Impl.Module.release_motioncontroller (this.impl);
                this.impl = null;
            }
        }
        #endregion
        #endregion
        #region [初期化]
        /************************************************************//**
         * @brief 初期化
         * @par 詳細
         * このクラスの初期化を行います
         ****************************************************************/
        internal unsafe void Initialize (Impl.MotionController* _impl)
        {
            if (_impl == null)
            {
                throw new ArgumentNullException ("_impl");
            }
            // A second Initialize throws before the pointer or the collection is touched.
            if (this.impl != null)
            {
                throw new InvalidOperationException("モーションコントローラーは既に初期化されています");
            }

            this.impl = _impl;

            // The collection is bound to the same pointer, so the controller and its motions refer
            // to one native controller.
            this.m_Motions.Initialize (this.impl);
        }
        #endregion
        #region [Dispose]
        /************************************************************//**
         * @brief 解放
         * @par 詳細
         * このオブジェクトの内存関係を開放します
         * @retval none None
         * @par 備考
         * GCで自動的に呼ばれるため、明示的に呼ぶ必要はありません
         ****************************************************************/
        protected virtual void Dispose ([MarshalAs (UnmanagedType.U1)]bool A_0)
        {
            if (A_0)
            {
                termination ();
                return;
            }
        }

        /************************************************************//**
         * @brief 解放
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
            Dispose (true);
            GC.SuppressFinalize(this);
        }
        #endregion
        #region [プロパティ定義]

        #region [Assigned] * get *
        /************************************************************//**
         * @brief 利用中
         * @par 説明
         * モーションコントローラーが有効となっているかどうかを取得する
         * @retval true 利用中
         * @retval false 未利用
         ****************************************************************/
        /// <summary>
        /// モーションコントローラーが有効となっているかどうかを取得する
        /// </summary>
        /// <returns>return value of get</returns>
        public unsafe bool Assigned
        {
            [return: MarshalAs (UnmanagedType.U1)]
            get
            {
                Impl.MotionController* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションコントローラーが初期化されていないか、既に解放されているため、この操作は行えません");
                // This getter needs only a live pointer. Priority's setter uses it as a further
                // precondition.
                return _impl->Assigned();
            }
        }
        #endregion

        #region [Name] * get *
        /// <summary>
        /// モーションコントローラーの名称を取得します。
        /// </summary>
        public unsafe string Name
        {
            get
            {   Impl.MotionController* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションコントローラーが初期化されていないか、既に解放されているため、この操作は行えません");
                // Returns a new managed copy of the native name on each read.
                return new String(_impl->GetName ());
            }
            set
            {   Impl.MotionController* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションコントローラーが初期化されていないか、既に解放されているため、この操作は行えません");
                // Made unique among the controllers of the model.
                fixed (char* pName = value) Module1.MotionController_ChangeName (_impl, pName);
            }
        }
        #endregion

        #region [Priority] * get set *
        /// <summary>
        /// プライオリティを取得、設定出来ます。
        /// </summary>
        public unsafe uint Priority
        {
            get
            {   Impl.MotionController* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションコントローラーが初期化されていないか、既に解放されているため、この操作は行えません");
                // This is the value that MotionControllerCollection.Sort compares. Reading it does
                // not require Assigned.
                return _impl->GetPriority();
            }
            set
            {   Impl.MotionController* _impl = this.impl;
                if (_impl == null) throw new InvalidOperationException("モーションコントローラーが初期化されていないか、既に解放されているため、この操作は行えません");
                // Changing the priority requires Assigned and otherwise throws a plain Exception,
                // while reading it does not.
                if(!_impl->Assigned ()) throw new Exception ("未分類のモーションコントローラーのプライオリティは変更できません");
                this.impl->SetPriority (value);
            }
        }
        #endregion
        #region [Motions] * get *
        /************************************************************//**
         * @brief モーションにアクセスする
         * @par 詳細
         * このコントローラーが持っているモーションのコレクションにアクセスします
         * @retval MotionCollection モーションリストへの参照
         ****************************************************************/
        public MotionCollection Motions
        {
            // Returned without a pointer check, so after Dispose it is the emptied collection.
            get { return this.m_Motions; }
        }
        #endregion
        #endregion
    }
}
