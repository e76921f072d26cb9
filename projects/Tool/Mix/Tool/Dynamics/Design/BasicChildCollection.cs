/*
 * Keeps the managed list of BasicChild wrappers for one native Basic object and mirrors add,
 * remove and selection changes into native calls on that pointer. Add asks the native side to
 * create a collider or sensor object and wraps the returned handle, while Remove moves the
 * selection if needed and then disposes the wrapper. The Selected setter, Add and Remove keep the
 * managed and native selection in step. After Dispose the pointer is null, and Selected's setter,
 * Addable, Add and Remove throw InvalidOperationException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mix.Tool.Win32;

namespace Mix.Tool.Dynamics.Design
{
    /// <summary>BasicChild オブジェクトのコレクションです。</summary>
    public class BasicChildCollection : IEnumerable, IDisposable
    {
        /// <summary>
        /// Native Basic object this collection acts on; it is null after disposal, which is how the
        /// other members detect a disposed collection.
        /// </summary>
        private unsafe Win32.Dynamics.Design.Basic* implBasic;
        private List<BasicChild> m_List;
        /// <summary>
        /// Currently selected child or null; while the collection is live it is always either null
        /// or a member of m_List.
        /// </summary>
        private BasicChild m_Selected;

        internal unsafe BasicChildCollection(Win32.Dynamics.Design.Basic* _implBasic)
        {
            implBasic = _implBasic;
            m_List = new List<BasicChild>();
            m_Selected = null;
            if (_implBasic == null)
            {
                throw new ArgumentNullException("_implBasic");
            }
        }

    #region "Implements Disposable"

        private unsafe void Dispose_self()
        {
            m_Selected = null;
            if (implBasic != null)
            {
                // Each child is disposed before the list is cleared, so child wrappers do not
                // outlive their collection; the pointer check makes a second Dispose do nothing.
                foreach (IDisposable it in m_List)
                {
                    if (it != null)
                    {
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

        /// <summary>指定したインデックスにある BasicChild オブジェクトを取得します。</summary>
        /// <param name="index">BasicChild のインデックス。</param>
        /// <returns>指定されたインデックスにある BasicChild オブジェクト。</returns>
        public BasicChild this[int index]
        {
            get
            {
                try
                {
                    // An out-of-range index throws ArgumentOutOfRangeException from List, and the
                    // catch rethrows it unchanged.
                    return m_List[index];
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>リストの中から選択状態の BasicChild オブジェクトを取得または設定します。</summary>
        public unsafe BasicChild Selected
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
                // Null is rejected, but a child that is not in the list clears the selection on
                // both sides instead of throwing.
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                if (m_List.Contains(value) == true)
                {
                    Win32.Dynamics.Design.Basic_Object_ShapeSelected(implBasic, value.Win32Handle);
                    m_Selected = value;
                }
                else {
                    Win32.Dynamics.Design.Basic_Object_ShapeSelected(implBasic, null);
                    m_Selected = null;
                }
            }
        }

        /// <summary>BasicChild を追加可能かどうかを取得します。</summary>
        /// <param name="type">チェックする BasicChild のタイプ。</param>
        /// <returns>BasicChild が追加できれば true。そうでなければ false。</returns>
        public unsafe bool Addable(BasicChildType type)
        {
            if (implBasic == null)
            {
                throw new InvalidOperationException();
            }
            // Only colliders are limited: when the native side reports a positive value for
            // existing colliders, another cannot be added. Sensors and any other type always
            // return true.
            if( type == BasicChildType.Collider ) {
                if (0 < Win32.Dynamics.Design.Basic_HasItem_Collider(implBasic))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>指定したタイプの BasicChild オブジェクトを生成してリストに追加します。</summary>
        /// <param name="type">追加する BasicChild のタイプ。</param>
        /// <returns>生成された BasicChild。</returns>
        public unsafe BasicChild Add(BasicChildType type)
        {
            BasicChild child;
            void* hBasic;
            Win32.Dynamics.Design.Basic.OBJECT_TYPE win32Type;
            BasicChild s;

            if (implBasic == null)
            {
                throw new InvalidOperationException();
            }
            // Maps the managed type to the native enum; any other value throws before a native
            // object is created.
            switch (type)
            {
            case BasicChildType.Collider:
                win32Type = Win32.Dynamics.Design.Basic.OBJECT_TYPE.Collider;
                break;
            case BasicChildType.Sensor:
                win32Type = Win32.Dynamics.Design.Basic.OBJECT_TYPE.Sensor;
                break;
            default:
                throw new Exception("BasicChildCollection::Add でサポートされないタイプが指定されました");
            }
            // A null handle means the native add failed; nothing has been added to the list at
            // that point.
            hBasic = Win32.Dynamics.Design.Basic_Object_Add(implBasic, win32Type);
            if (hBasic == null)
            {
                throw new Exception("Basic::Object_Add がエラーを返しました");
            }
            child = new BasicChild(implBasic, hBasic);
            if (child != null)
            {
                m_List.Add(child);
                // The first child added becomes the selection automatically on both sides; later
                // adds leave the selection unchanged.
                if (m_List.Count == 1)
                {
                    s = m_List[0];
                    m_Selected = s;
                    Win32.Dynamics.Design.Basic_Object_ShapeSelected(implBasic, s.Win32Handle);
                }
                return child;
            }
            Win32.Dynamics.Design.Basic_Object_Delete(implBasic, hBasic);
            throw new OutOfMemoryException();
        }

        /// <summary>指定された BasicChild をリストから削除します。</summary>
        /// <param name="child">削除する BasicChild。</param>
        public unsafe void Remove(BasicChild child)
        {
            if (implBasic == null)
            {
                throw new InvalidOperationException();
            }
            if (child == null)
            {
                throw new ArgumentNullException("child");
            }
            if (m_List.Contains(child) == false )
            {
                throw new Exception("リストに存在しないチャイルドを削除しようとしました");
            }

            // If the selected child is being removed, selection moves to the next child, or to the
            // previous one when it was last. For example, with three children and index 2
            // selected, index 1 becomes selected. Removing the only child clears the selection.
            if (m_Selected == child)
            {
                if (m_List.Count > 1)
                {
                    int idx = m_List.IndexOf(child);
                    if (idx == (m_List.Count - 1))
                    {
                        m_Selected = m_List[idx - 1];
                    }
                    else {
                        m_Selected = m_List[idx + 1];
                    }
                    Win32.Dynamics.Design.Basic_Object_ShapeSelected(implBasic, m_Selected.Win32Handle);
                }
                else {
                    m_Selected = null;
                    Win32.Dynamics.Design.Basic_Object_ShapeSelected(implBasic, null);
                }
            }
            // The child is disposed right after it leaves the list, so the caller must not use it
            // afterwards.
            m_List.Remove(child);
            child.Dispose();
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
