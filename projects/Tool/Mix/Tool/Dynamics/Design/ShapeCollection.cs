/*
 * Holds the shapes attached to one native object inside a native Basic, and keeps the native shape
 * selection in step with its own. Adding a shape calls its OnAdded with the Basic pointer and
 * object handle, and removal or disposal calls OnRemoved; disposal also disposes each shape. Every
 * native selection call made here is checked, and a false result throws. The first shape added
 * becomes selected, and removing the selected shape moves the selection to a neighbor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mix.Tool.Win32;

namespace Mix.Tool.Dynamics.Design
{
    /// <summary>
    /// シェイプのコレクションです。
    /// </summary>
    public class ShapeCollection : IEnumerable, IDisposable
    {
        /// <summary>
        /// Native Basic and object handle that the shapes belong to; implBasic becomes null on
        /// Dispose, after which the Selected setter and Add throw InvalidOperationException.
        /// </summary>
        private unsafe Win32.Dynamics.Design.Basic* implBasic;
        private unsafe void* hObject;
        private List<Shape> m_List;
        private Shape m_Selected;

        internal unsafe ShapeCollection(Win32.Dynamics.Design.Basic* _implBasic, void* _hObject)
        {
            implBasic = null;
            hObject = null;
            m_List = null;
            m_Selected = null;

            if (_implBasic == null)
            {
                throw new ArgumentNullException("_implBasic");
            }
            if (_hObject == null)
            {
                throw new ArgumentNullException("_hObject");
            }

            implBasic = _implBasic;
            hObject = _hObject;
            m_List = new List<Shape>();

            if (m_List == null)
            {
                throw new OutOfMemoryException();
            }
        }

    #region "Implements Disposable"

        private unsafe void Dispose_self()
        {
            m_Selected = null;
            if (implBasic != null)
            {
                // Each shape is told it was removed before being disposed, matching the OnAdded
                // call made in Add.
                foreach (Shape it in m_List)
                {
                    if (it != null)
                    {
                        it.OnRemoved();
                        it.Dispose();
                    }
                }
                m_List.Clear();
                implBasic = null;
            }
        }

    #endregion

        /// <summary>リストの要素数を取得します。</summary>
        public int Count
        {
            get
            {
                return m_List.Count;
            }
        }

        /// <summary>指定したインデックスにあるシェイプを取得します。</summary>
        /// <param name="index">シェイプのインデックス。</param>
        /// <returns>指定したインデックスにあるシェイプ。</returns>
        public Shape this[int index]
        {
            get
            {
                try
                {
                    return m_List[index];
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>リストの中から選択状態のシェイプを取得または設定します。</summary>
        public unsafe Shape Selected
        {
            get
            {
                return m_Selected;
            }
            set
            {
                if (implBasic == null)
                {
                    throw new InvalidOperationException();
                }
                // A non-null shape that is not in the list skips the native call but is still
                // stored as the selection. A native failure throws before m_Selected changes.
                if (value != null)
                {
                    if (m_List.Contains(value) == true)
                    {
                        if (!Win32.Dynamics.Design.Basic_Object_ShapeSelected(implBasic, hObject, value.Win32Handle))
                        {
                            throw new Exception("Basic::Object_ShapeSelected がエラーを返しました");
                        }
                    }
                }
                else {
                    if (!Win32.Dynamics.Design.Basic_Object_ShapeSelected(implBasic, hObject, null))
                    {
                        throw new Exception("Basic::Object_ShapeSelected がエラーを返しました");
                    }
                }
                m_Selected = value;
            }
        }

        /// <summary>シェイプをリストに追加します。</summary>
        /// <param name="shape">追加するシェイプ。</param>
        /// <returns>正常に追加されたら true。そうでなければ false。</returns>
        public unsafe bool Add(Shape shape)
        {
            if ((implBasic != null) && (hObject != null))
            {
                if (shape == null)
                {
                    throw new ArgumentNullException("shape");
                }
                // A shape already in the list throws before OnAdded would be called on it again.
                if (m_List.Contains(shape) == true)
                {
                    throw new ArgumentException("追加しようとしたシェイプは既にリストに存在しています");
                }
                // The shape is listed and OnAdded runs before the first-shape selection step, so
                // Win32Handle is read only after OnAdded.
                m_List.Add(shape);
                shape.OnAdded(implBasic, hObject);

                if (m_List.Count == 1)
                {
                    Shape S = m_List[0];
                    m_Selected = S;
                    if (!Win32.Dynamics.Design.Basic_Object_ShapeSelected(implBasic, hObject, S.Win32Handle))
                    {
                        throw new Exception("Basic::Object_ShapeSelected( m_Selected->Win32Handle ) がエラーを返しました");
                    }
                }

                return true;
            }
            // Reached only after Dispose, because hObject is set non-null in the constructor and
            // never cleared.
            throw new InvalidOperationException();
        }

        /// <summary>シェイプをリストから削除します。</summary>
        /// <param name="shape">削除するシェイプ。</param>
        /// <returns>削除が成功したら true。そうでなければ false。</returns>
        public unsafe bool Remove(Shape shape)
        {
            // After Dispose the list is empty, so any shape fails the Contains test below with
            // ArgumentException.
            if (shape == null)
            {
                throw new ArgumentNullException("shape");
            }
            if (m_List.Contains(shape) == false)
            {
                throw new ArgumentException("削除しようとしたシェイプはリストに存在しません");
            }

            // Example: with shapes A, B and C, removing a selected C selects B, and removing a
            // selected A also selects B. If the native call fails, the exception leaves the shape
            // in the list.
            if (m_Selected == shape)
            {
                if (m_List.Count > 1)
                {
                    int idx = m_List.IndexOf(shape);
                    if (idx == (m_List.Count - 1))
                    {
                        m_Selected = m_List[idx - 1];
                    }
                    else {
                        m_Selected = m_List[idx + 1];
                    }
                    if (!Win32.Dynamics.Design.Basic_Object_ShapeSelected(implBasic, hObject, m_Selected.Win32Handle))
                    {
                        throw new Exception("Basic::Object_ShapeSelected( m_Selected->Win32Handle ) がエラーを返しました");
                    }
                }
                else {
                    m_Selected = null;
                    if (!Win32.Dynamics.Design.Basic_Object_ShapeSelected(implBasic, hObject, null))
                    {
                        throw new Exception("Basic::Object_ShapeSelected( NULL ) がエラーを返しました");
                    }
                }
            }
            m_List.Remove(shape);
            // The shape is notified but not disposed, so the caller still owns it and may add it
            // again.
            shape.OnRemoved();
            return true;
        }

        /// <summary>コレクションを反復処理する列挙子を返します。</summary>
        /// <returns>コレクションを反復処理する列挙子。</returns>
        public virtual IEnumerator GetEnumerator()
        {
            return m_List.GetEnumerator();
        }

        #region "Implements Disposable"

        // Dispose() は継承クラスでオーバーライドする
        protected virtual void Dispose(bool disposing)
        {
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
