/*
 * Wraps a native Basic pointer only long enough to build a BasicChildCollection over it, then
 * exposes that collection and owns it. Disposing this object disposes the collection, which in
 * turn disposes every child it holds.
 */
using System;
using Mix.Tool.Win32;

namespace Mix.Tool.Dynamics.Design
{
    /// <summary>ベーシック オブジェクトに関するクラスです。</summary>
    public class Basic : IDisposable
    {
        private BasicChildCollection m_Childs;

        internal unsafe Basic(Win32.Dynamics.Design.Basic* _implBasic)
        {
            // The collection keeps the native pointer, so this object stores no pointer of its
            // own; everything native is reached through Childs.
            m_Childs = new BasicChildCollection(_implBasic);

            if (_implBasic == null)
            {
                throw new ArgumentNullException("_implBasic");
            }
        }

    #region "Implements Disposable"

        private void Dispose_self()
        {
            if (m_Childs != null)
            {
                m_Childs.Dispose();
            }
        }

    #endregion

        /// <summary>チャイルドのリストを取得します。</summary>
        public BasicChildCollection Childs
        {
            get
            {
                return m_Childs;
            }
        }

        #region "Implements Disposable"

        // Dispose() は継承クラスでオーバーライドする
        protected virtual void Dispose(bool disposing)
        {
            // Only an explicit Dispose call releases the child collection; with disposing false
            // nothing is touched.
            if (disposing)
            {
                Dispose_self();
            }
        }

        // Dispose()	继承类中无需而且无法重写 Dispose() 方法，因为调用的始终是基类中的方法。
        // https://msdn.microsoft.com/zh-cn/library/b1yfkh5e.aspx
        // https://msdn.microsoft.com/ja-jp/library/b1yfkh5e.aspx
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
