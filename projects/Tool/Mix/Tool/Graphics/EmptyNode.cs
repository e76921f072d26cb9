/*
 * Managed node for any native node that is neither a skeleton nor a mesh. It only passes the
 * native pointer on to Node and holds nothing to release.
 */
using Mix.Tool.Win32.Graphics;

namespace Mix.Tool.Graphics
{
    #region EmptyNode

    public class EmptyNode : Node
    {
        internal unsafe EmptyNode(Mix.Tool.Win32.Graphics.Node* _implNode)
            : base(_implNode)
        { }

        #region DisposeTask

        void __dispose()
        {
        }

        /// <summary>
        /// On a finalizer call (disposing false) the empty cleanup is skipped and only Node's
        /// disposal runs.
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
