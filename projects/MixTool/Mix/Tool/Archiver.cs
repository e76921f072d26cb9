/*
 * Holds the settings and callback hooks for building one archive: three path strings, an
 * alignment, a temporary buffer size, and five optional notification delegates. Values are set
 * through properties; the callbacks are write-only, so they can be assigned but not read back or
 * invoked from outside.
 */
namespace Mix.Tool
{
    public class Archiver
    {
        public delegate void DelegateEnd();
        public delegate void DelegatePreCreate(uint fileCount, ulong totalFileSze, ulong totalSize);
        public delegate void DelegateProcessFile(string name, uint size);
        public delegate void DelegateUpdateFileProgress(int progress);
        public delegate void DelegateUpdateTotalProgress(int progress);

        private string m_RootDirectoryName;
        private string m_InputDirectoryName;
        private string m_OutputFileName;
        private uint m_Alignment;
        private uint m_TemporaryBufferSize;
        private DelegatePreCreate preCreate;
        private DelegateProcessFile processFile;
        private DelegateUpdateFileProgress updateFileProgress;
        private DelegateUpdateTotalProgress updateTotalProgress;
        private DelegateEnd end;

        public string RootDirectoryName
        {
            get { return (string)m_RootDirectoryName.Clone(); }
            // Assigning null throws a NullReferenceException at Clone, so the three string fields
            // can never become null.
            set { m_RootDirectoryName = (string)value.Clone(); }
        }

        public string InputDirectoryName
        {
            get { return (string)m_InputDirectoryName.Clone(); }
            set { m_InputDirectoryName = (string)value.Clone(); }
        }

        public string OutputFileName
        {
            get { return (string)m_OutputFileName.Clone(); }
            set { m_OutputFileName = (string)value.Clone(); }
        }

        /// <summary>
        /// Any uint is accepted here, including 0; the only default is the 1 set in the
        /// constructor.
        /// </summary>
        public uint Alignment
        {
            get { return m_Alignment; }
            set { m_Alignment = value; }
        }

        public uint TemporaryBufferSize
        {
            get { return m_TemporaryBufferSize; }
            set { m_TemporaryBufferSize = value; }
        }

        /// <summary>
        /// Each callback property is write-only, and assigning replaces any earlier handler rather
        /// than combining with it.
        /// </summary>
        public DelegatePreCreate PreCreate
        {
            set { preCreate = value; }
        }

        public DelegateProcessFile ProcessFile
        {
            set { processFile = value; }
        }

        public DelegateUpdateFileProgress UpdateFileProgress
        {
            set { updateFileProgress = value; }
        }

        public DelegateUpdateTotalProgress UpdateTotalProgress
        {
            set { updateTotalProgress = value; }
        }

        public DelegateEnd End
        {
            set { end = value; }
        }

        public Archiver()
        {
            // All three paths start as the empty string rather than null, so their getters can
            // call Clone without failing.
            string t = "";
            m_RootDirectoryName = t;
            m_InputDirectoryName = t;
            m_OutputFileName = t;
            m_Alignment = 1;
            m_TemporaryBufferSize = 0;
            // Each callback stays null until a caller assigns it.
            preCreate = null;
            processFile = null;
            updateFileProgress = null;
            updateTotalProgress = null;
            end = null;
        }
    }
}
