/*
 * Holds the managed MotionController wrappers for the controllers of a native object model.
 * Initialize wraps each existing native controller in order. Add asks the model for a new
 * controller and wraps it, and Remove drops a wrapper from the list and then removes its
 * controller from the model. Sort reorders only the managed list by descending priority. The model
 * pointer is borrowed: Dispose disposes every controller wrapper and sets the pointer to null
 * without releasing the model.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Mix.Tool.Graphics
{
    /// <summary>
    /// モーションコントローラーコレクション
    /// </summary>
    public class MotionControllerCollection : IEnumerable, IDisposable
    {
        #region [SortList]
        private class SortList : IComparer<MotionController>
        {
            public virtual int Compare(MotionController l, MotionController r)
            {
                // Subtracts as uint and then casts to int. For r = 3 and l = 1 the result is 2, so
                // l sorts after r; for r = 1 and l = 3 the uint wraps and the cast gives -2, so l
                // sorts first. Reading Priority throws for a released controller.
                return (int)(r.Priority - l.Priority);
            }
        }
        #endregion
        #region [クラス変数定義]
        /// <summary>
        /// Borrowed object-model pointer. It is never released here, only set to null by
        /// termination.
        /// </summary>
        private unsafe Win32.Graphics.ObjectModel* impl;
        private List<MotionController> m_List;
        #endregion
        #region [コンストラクタ]
        /// <summary>
        /// コンストラクタです
        /// </summary>
        internal unsafe MotionControllerCollection (Win32.Graphics.ObjectModel* _impl)
        {
            this.impl = _impl;

            this.m_List = new List<MotionController> ();
        }
        #endregion
        #region [Destructor]
        #region [termination]
        /// <summary>
        /// Disposing each controller releases its motions and then its native controller. The list
        /// is cleared afterwards, so a second call only sets impl to null again.
        /// </summary>
        private unsafe void termination ()
        {
            if (this.m_List.Count > 0)
            {
                foreach (IDisposable item in this.m_List)
                {
                    if (item != null) item.Dispose ();
                }
                this.m_List.Clear ();
            }

            this.impl = null;
        }
        #endregion
        #endregion
        #region [初期化]
        /// <summary>
        /// コントローラーリストの初期化を行います
        /// </summary>
        internal unsafe void Initialize ()
        {
            // The size is read once. Each native controller i gets a new wrapper, which is
            // initialized (wrapping its motions) before it is added, so a wrapper whose Initialize
            // throws never enters the list.
            for (uint i = 0, size = this.impl->GetMotionControllerSize ();
                 i < size;
                 ++i)
            {   Win32.Graphics.MotionController* c = this.impl->GetMotionController(i);
                MotionController mPri = new MotionController ();
                if (mPri == null) throw new OutOfMemoryException ();
                try
                {
                    mPri.Initialize(c);
                    this.m_List.Add(mPri);
                }
                catch(Exception)
                {   throw;
                }
            }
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

        #region [Count] * get *
        /// <summary>
        /// Countプロパティ
        /// </summary>
        public int Count
        {
            get { return this.m_List.Count; }
        }
        #endregion

        #region [this] * get *
        /// <summary>
        /// コントローラーインデクサ
        /// </summary>
        public MotionController this [int index]
        {
            get
            {
                return this.m_List[index];
            }
        }
        #endregion
        #endregion
        #region [メソッド定義]
        #region [Add]
        /// <summary>
        /// モーションコントローラーをリストに追加します
        /// </summary>
        /// <returns>追加したモーションコントローラー</returns>
        public unsafe MotionController Add ()
        {   MotionController mPri;
            if (this.impl == null) throw new InvalidOperationException ("モーションコントローラーコレクションが初期化されていないか、既に解放されているため、この操作は行えません");
            // The native controller is created first, and a null result is reported as
            // OutOfMemoryException before any wrapper exists.
            Win32.Graphics.MotionController* c = this.impl->AddMotionController();
            if (c == null) throw new OutOfMemoryException ();
            mPri = new MotionController ();
            if (mPri == null) throw new OutOfMemoryException ();
            try
            {
                // The new wrapper is initialized from the new native controller, appended to the
                // list and returned to the caller.
                mPri.Initialize(c);
                this.m_List.Add(mPri);
            }
            catch (Exception)
            {   throw;
            }
            return mPri;
        }
        #endregion
        #region [Remove]
        /// <summary>
        /// モーションコントローラーをリストから削除します
        /// </summary>
        /// <param name="item">削除するモーションコントローラー</param>
        public unsafe void Remove (MotionController item)
        {   
            if (this.impl == null) throw new InvalidOperationException ("モーションコントローラーコレクションが初期化されていないか、既に解放されているため、この操作は行えません");
            if (item == null) throw new ArgumentNullException ("item");
            if (item.impl == null) throw new ArgumentException ("削除しようとしたモーションコントローラーは既に解放されています");
            // Unlike MotionCollection.Remove, a controller that is not in this list throws instead
            // of being ignored.
            if(!this.m_List.Contains(item))
            {
                throw new Exception("オブジェクトモデルに含まれていないモーションコントローラーを削除しようとしました");
            }
            // The managed entry is removed before the native RemoveMotionController call. The
            // wrapper is not disposed here.
            this.m_List.Remove(item);
            this.impl->RemoveMotionController(item.impl);
        }
        #endregion

        #region [Sort]
        /// <summary>
        /// 優先順(コード上で指定したプライオリティの高い順)にソートします
        /// </summary>
        public void Sort ()
        {
            IDisposable dispose;
            SortList sortList = new SortList ();
            // List.Sort is not stable, so controllers with equal priority may change relative
            // order. Only the managed list is reordered, and no native call is made.
            this.m_List.Sort (sortList);
            dispose = sortList as IDisposable;
            if (dispose != null) dispose.Dispose ();
        }
        #endregion
        #region [GetEnumerator] public
        /// <summary>
        /// 列挙子を返す
        /// </summary>
        public virtual IEnumerator GetEnumerator ()
        {
            // Enumerates the managed list in its current order, which reflects any earlier Sort.
            return this.m_List.GetEnumerator ();
        }
        #endregion
        #endregion
    }
}
