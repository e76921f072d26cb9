/*
 * Defines a disposable list of bounding boxes and the abstract bounding box wrapper around a
 * native shape pointer. The collection exposes its boxes by index, by first matching name and as
 * an IList data source, and disposing it disposes every box. Each box reads its center and half
 * extents directly from the native shape's memory, and derived classes supply IsAvailableDescend
 * and Descend. A box frees its native shape on Dispose only when m_bInternalImpl is true;
 * otherwise it just drops the pointer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Mix.Tool.Math;
using Mix.Tool.Win32.Graphics;
using static Module1;

namespace Mix.Tool.Dynamics.Design
{
    /// <summary>バウンディング ボックスのコレクションです。</summary>
    public class BoundingBoxCollection : IEnumerable, IDisposable
    {
        /// <summary>
        /// Every entry is disposed when the collection is disposed, so boxes placed in this list
        /// belong to it.
        /// </summary>
        protected List<BoundingBox> m_List = new List<BoundingBox>();

        internal BoundingBoxCollection()
        {
        }

    #region "Implements Disposable"

        private void Dispose_self()
        {
            if (m_List != null)
            {
                foreach (IDisposable it in m_List)
                {
                    if (it != null)
                    {
                        it.Dispose();
                    }
                }
                m_List.Clear();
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

        /// <summary>指定したインデックスにあるバウンディング ボックスを取得します。</summary>
        /// <param name="index">バウンディング ボックスのインデックス。</param>
        /// <returns>指定したインデックスにあるバウンディング ボックス。</returns>
        public BoundingBox this[int index]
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

        /// <summary>バウンディング ボックスのリストを取得します。</summary>
        public IList DataSource
        {
            get
            {
                // Returns the live list itself, so changes made through this IList change the
                // collection.
                return m_List;
            }
        }

        /// <summary>指定したバウンディング ボックスと同じ名前のバウンディング ボックスが存在するかどうかを確認し、存在すればインデックスを取得します。</summary>
        /// <param name="name">探したいバウンディング ボックスの名前。</param>
        /// <returns>指定した名前を持つバウンディング ボックスがリスト中に存在すれば、そのインデックス。存在しなければ -1。</returns>
        public int IndexOfName(string name)
        {
            int index;
            int count;

            count = m_List.Count;
            for (index = 0; index < count; index++)
            {
                // Returns on the first match, so with duplicate names the lowest index wins; an
                // empty list gives -1.
                if (m_List[index].Name.Equals(name) == true)
                {
                    return index;
                }
            }
            return -1;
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

    /// <summary>バウンディング ボックスを表すクラスです。</summary>
    public abstract partial class BoundingBox : IDisposable
    {

        /// <summary>
        /// Native shape this box reads from; it is null after Dispose, which makes Position and
        /// HalfExtents throw InvalidOperationException.
        /// </summary>
        protected unsafe BASE_SHAPE* implBoundingBox;

        /// <summary>
        /// True when this object must free the native shape on Dispose; the constructor starts it
        /// false, so a box built from an existing pointer does not free it unless this is set
        /// elsewhere.
        /// </summary>
        protected bool m_bInternalImpl;

        /// <summary>
        /// Value reported by Depth; it starts at 0 when the box is constructed.
        /// </summary>
        protected int m_Depth;

        /// <summary>子になっているバウンディング ボックスを保持できるかどうかを取得します。</summary>
        public abstract bool IsAvailableDescend
        {
            get;
        }

        internal unsafe BoundingBox(BASE_SHAPE* _implBoundingBox)
        {
            implBoundingBox = _implBoundingBox;
            m_bInternalImpl = false;
            m_Depth = 0;
        }

    #region "Implements Disposable"

        private unsafe void Dispose_self()
        {
            if (m_bInternalImpl == true)
            {
                BASE_SHAPE* pBoundingBox = implBoundingBox;
                if (pBoundingBox != null)
                {
                    // For an owned, non-null shape, DescendAll is called on it as a bb before the
                    // shape itself is deleted.
                    std.bb.DescendAll((std.bb*)pBoundingBox, true, 0);
                    delete(pBoundingBox);
                }
            }
            // The pointer is cleared even when not owned, so a disposed box no longer reads the
            // native memory.
            implBoundingBox = null;
        }

    #endregion

        /// <summary>ネイティブ操作用オブジェクトを取得します。</summary>
        internal unsafe BASE_SHAPE* Impl
        {
            get
            {
                return implBoundingBox;
            }
        }

        /// <summary>中心位置を取得します。</summary>
        public unsafe Vector Position
        {
            get
            {
                float* pV;
                float X;
                float Y;
                float Z;
                BASE_SHAPE* pBoundingBox = implBoundingBox;

                if (pBoundingBox == null)
                {
                    throw new InvalidOperationException();
                }
                // Reads three consecutive floats starting at m_position as X, Y and Z, and returns
                // them with W fixed at 1.
                pV = (float*)&(pBoundingBox->m_position);
                X = pV[0];
                Y = pV[1];
                Z = pV[2];
                return new Vector( X, Y, Z, 1f );
            }
        }

        /// <summary>ボックスのハーフ サイズを取得します。</summary>
        public unsafe Vector HalfExtents
        {
            get
            {
                float* pV;
                float X;
                float Y;
                float Z;

                BASE_SHAPE* pBoundingBox = implBoundingBox;
                if (pBoundingBox == null)
                {
                    throw new InvalidOperationException();
                }
                // Uses the same layout as Position: three floats from m_halfExtents, with W fixed
                // at 1.
                pV = (float*)&(pBoundingBox->m_halfExtents);
                X = pV[0];
                Y = pV[1];
                Z = pV[2];
                return new Vector( X, Y, Z, 1f );
            }
        }

        /// <summary>ツリー上の深さを取得します。</summary>
        public int Depth
        {
            get
            {
                return m_Depth;
            }
        }

        /// <summary>子オブジェクトを取り除いて、自身をルートにした場合の新しいオブジェクトを取得します。</summary>
        /// <param name="depth">子オブジェクトをリーフ オブジェクトだと見なすまでの深さ。</param>
        /// <returns>取り除いた結果のオブジェクト。</returns>
        public abstract BoundingBox Descend(int depth);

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
