/*
 * Wraps a native node whose attribute marks it as a skeleton bone. It holds no state of its own,
 * so construction and disposal pass straight through to Node.
 */
using Mix.Tool.Win32;
using Mix.Tool.Win32.Graphics;

namespace Mix.Tool.Graphics
{
    #region BoneNode

    public class BoneNode : Node
    {
        internal unsafe BoneNode(Mix.Tool.Win32.Graphics.Node* _implNode)
            : base(_implNode)
        { }

        #region DisposeTask

        void __dispose()
        {
        }

        /// <summary>
        /// Managed cleanup runs only when disposing, and the finally still hands off to Node if
        /// that cleanup throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    __dispose();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion

    }

    #endregion

}
