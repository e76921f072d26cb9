/*
 * Holds the settings of one archive-editor project (root directory, input directory, output file,
 * alignment) and builds a tree of directory and file nodes from the input directory. Settings live
 * in two Param slots: slot 0 is the snapshot last loaded or saved and slot 1 is the values being
 * edited. The setters and New write slot 1 and call UpdateState, which raises the Update flag when
 * the slots differ; Load and a successful Save copy slot 1 into slot 0 and clear it. Projects are
 * stored as XML with a "mafe" root element, and both New and Load rebuild the node tree through
 * LoadDirectory once their paths pass validation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Mix.Tool.ArchiveEditor
{
    public class Project
    {
        /// <summary>
        /// Thrown by New when a directory does not exist or the input directory is not an
        /// acceptable location under the root.
        /// </summary>
        public class NewFailedException : System.Exception
        {
            public NewFailedException(string message) : base(message)
            {
            }
        }

        /// <summary>
        /// Thrown by Load for every failure, from unreadable XML to directories that no longer
        /// exist.
        /// </summary>
        public class LoadFailedException : System.Exception
        {
            public LoadFailedException(string message) : base(message)
            {
            }
        }

        /// <summary>
        /// One complete set of project settings; Project keeps two of them so edits can be compared
        /// against the stored state.
        /// </summary>
        private class Param
        {
            public string rootDirectoryName = "";
            public string inputDirectoryName = "";
            public string outputFileName = "";
            /// <summary>
            /// Default used for a fresh project; Load uses 4 instead when the file has no alignment
            /// element.
            /// </summary>
            public int alignment = 1;
        }

        /// <summary>
        /// Read-only snapshot of one file taken when the tree is built; it is not refreshed if the
        /// file changes later.
        /// </summary>
        private class FileNode : IFileNode
        {
            private string name;
            private string fullPath;
            private string type;
            private long size;
            private DateTime updateDate;

            public FileNode(string _name, string _fullPath, long _size, DateTime _updateDate)
            {
                name = _name;
                fullPath = _fullPath;
                // Extension including its leading dot, for example ".bin", or an empty string when
                // the file has none.
                type = Path.GetExtension(_fullPath);
                size = _size;
                updateDate = _updateDate;
            }

            // IFileNode
            public string Name
            {
                get { return this.name; }
            }

            public string FullPath
            {
                get { return this.fullPath; }
            }

            public string Type
            {
                get { return this.type; }
            }

            public long Size
            {
                get { return this.size; }
            }

            public DateTime UpdateDate
            {
                get { return this.updateDate; }
            }
        }

        /// <summary>
        /// List-backed IFileNodeCollection; entries keep the order in which LoadDirectory adds
        /// them.
        /// </summary>
        private class FileNodeCollection : IFileNodeCollection
        {
            private List<IFileNode> list = new List<IFileNode>();

            public int Count
            {
                get { return this.list.Count; }
            }

            public IFileNode this[int index]
            {
                get
                {
                    // The catch rethrows unchanged, so an out-of-range index reaches the caller as
                    // the list's own ArgumentOutOfRangeException.
                    try
                    {
                        return list[index];
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }

            public void Add(IFileNode fileNode)
            {
                list.Add(fileNode);
            }

            public IEnumerator<IFileNode> GetEnumerator()
            {
                return list.GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return list.GetEnumerator();
            }
        }

        /// <summary>
        /// Tree node for one directory, owning its files and its child directories; LoadDirectory
        /// fills both through the concrete collection types.
        /// </summary>
        private class DirectoryNode : IDirectoryNode
        {
            private string name;
            private string fullPath;
            private DateTime updateDate;
            private FileNodeCollection fileNodes = new FileNodeCollection();
            private DirectoryNodeCollection directoryNodes = new DirectoryNodeCollection();

            public DirectoryNode(string _name, string _fullPath, DateTime _updateDate)
            {
                name = _name;
                fullPath = _fullPath;
                updateDate = _updateDate;
            }

            // IDirectoryNode
            public string Name
            {
                get { return this.name; }
            }

            public string FullPath
            {
                get { return this.fullPath; }
            }

            public string Type
            {
                // Every directory reports the same fixed type text, where files report their
                // extension.
                get { return string.Format("Directory"); }
            }

            public DateTime UpdateDate
            {
                get { return this.updateDate; }
            }

            public IFileNodeCollection FileNodes
            {
                get { return this.fileNodes; }
            }

            public IDirectoryNodeCollection Children
            {
                get { return this.directoryNodes; }
            }
        }

        /// <summary>
        /// List-backed IDirectoryNodeCollection holding child directories in the order they were
        /// added.
        /// </summary>
        private class DirectoryNodeCollection : IDirectoryNodeCollection
        {
            private List<IDirectoryNode> list = new List<IDirectoryNode>();

            public int Count
            {
                get { return this.list.Count; }
            }

            public IDirectoryNode this[int index]
            {
                get
                {
                    try
                    {
                        return list[index];
                    }
                    catch (Exception)
                    {
                        throw;
                    }
                }
            }

            public void Add(IDirectoryNode directoryNode)
            {
                list.Add(directoryNode);
            }

            public IEnumerator<IDirectoryNode> GetEnumerator()
            {
                return list.GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return list.GetEnumerator();
            }
        }


        /// <summary>
        /// Top of the tree built by the last New or Load; null until one of them succeeds.
        /// </summary>
        private DirectoryNode rootDirectoryNode;

        /// <summary>
        /// Dirty flag: set by UpdateState and cleared only by Load and a successful Save.
        /// </summary>
        private bool update;
        /// <summary>
        /// Index 0 is the stored snapshot and index 1 the current values; the constructor
        /// guarantees both slots exist.
        /// </summary>
        private List<Param> paramList = new List<Param>();
        /// <summary>
        /// Path that Save writes to; empty after New until SaveAs supplies one.
        /// </summary>
        private string fileName = "";
        private string name = "";


        /// <summary>
        /// Both slots must exist before any property is read, because every accessor indexes the
        /// list directly.
        /// </summary>
        public Project()
        {
            paramList.Add(new Param());
            paramList.Add(new Param());
        }

        public string FileName
        {
            get { return this.fileName; }
        }

        /// <summary>
        /// Recomputed only by New and Load, so setting OutputFileName alone leaves this as it was.
        /// </summary>
        public string Name
        {
            get { return this.name; }
        }

        public string RootDirectoryName
        {
            get { return paramList[1].rootDirectoryName; }
        }

        public string InputDirectoryName
        {
            get { return paramList[1].inputDirectoryName; }
        }

        /// <summary>
        /// The setter changes the current slot and marks the project dirty if it now differs from
        /// the snapshot.
        /// </summary>
        public string OutputFileName
        {
            get { return paramList[1].outputFileName;}
            set { 
                paramList[1].outputFileName = value;
                UpdateState();
            }
        }

        /// <summary>
        /// Changing the value back to the stored one does not clear Update, since UpdateState only
        /// ever sets the flag.
        /// </summary>
        public int Alignment
        {
            get { return paramList[1].alignment; }
            set
            {
                paramList[1].alignment = value;
                UpdateState();
            }
        }

        /// <summary>
        /// True when there are edits not yet written by Save.
        /// </summary>
        public bool Update
        {
            get { return update; }
        }

        public IDirectoryNode RootDirectoryNode
        {
            get { return rootDirectoryNode; }
        }


        /// <summary>
        /// Starts a project from the given paths after checking that both directories exist and
        /// that the input lies under the root; any failed check throws before state changes.
        /// </summary>
        public void New(string rootDirectoryName, string inputDirectoryName, string outputFileName)
        {
            if (!Directory.Exists(rootDirectoryName))
            {
                throw new NewFailedException(string.Format(Properties.Resources.Mes_NewProject_RootDirectoryNotFound, rootDirectoryName));
            }
            if (!Directory.Exists(inputDirectoryName))
            {
                throw new NewFailedException(string.Format(Properties.Resources.Mes_NewProject_InputDirectoryNotFound, inputDirectoryName));
            }

            // Rejects a bare drive root such as "C:\" or "C:/" as the input directory.
            if (inputDirectoryName.Length == 3 && inputDirectoryName[1] == ':')
            {
                if (inputDirectoryName[2] == '\\' || inputDirectoryName[2] == '/')
                {
                    throw new NewFailedException(string.Format(Properties.Resources.Mes_NewProject_IllegalInputDirectory, inputDirectoryName));
                }
            }
            // Even when root and input are equal the check passes, which LoadDirectory handles as
            // a separate case.
            if (!IsBeneathRoot(rootDirectoryName, inputDirectoryName))
            {
                throw new NewFailedException(string.Format(Properties.Resources.Mes_NewProject_IllegalInputDirectory, inputDirectoryName));
            }

            // Only the current slot is written, so slot 0 keeps its old values and UpdateState
            // marks the new project as unsaved.
            paramList[1].rootDirectoryName = rootDirectoryName;
            paramList[1].inputDirectoryName = inputDirectoryName;
            paramList[1].outputFileName = outputFileName;
            // Clearing the file name means a plain Save would target an empty path and fail, so a
            // new project needs SaveAs.
            fileName = "";
            
            UpdateName();
            UpdateState();

            // The tree is built last, after the settings it reads from slot 1 are in place.
            rootDirectoryNode = LoadDirectory();
        }

        /// <summary>
        /// Reads a project file into local variables first, validates them, and only then
        /// overwrites both slots, so a failed load leaves the current project untouched.
        /// </summary>
        public void Load(string newfileName)
        {
            string rootDirectoryName = "";
            string inputDirectoryName = "";
            string outputFileName = "";
            // Used when the file has no alignment element.
            int alignment = 4;
            try
            {
                XmlDocument document = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched.
                document.XmlResolver = null;
                document.Load(newfileName);
                XmlNode parentNode = document.DocumentElement;
                if (parentNode != null && parentNode.Name == "mafe")
                {
                    // The version must match the resource string exactly; a missing version
                    // attribute throws inside the try and also becomes LoadFailedException.
                    if (parentNode.Attributes["version"].Value != Properties.Resources.Project_Version)
                    {
                        throw new LoadFailedException(string.Format(Properties.Resources.Mes_OpenProject_Failed, newfileName));
                    }
                }
                else {
                    throw new LoadFailedException(string.Format(Properties.Resources.Mes_OpenProject_Failed, newfileName));
                }

                // Unknown elements are ignored, and a repeated element overwrites the earlier
                // value.
                foreach (XmlNode node in parentNode.ChildNodes)
                {
                    if (node.Name == "rootDirectoryName")
                    {
                        rootDirectoryName = node.Attributes["value"].Value;
                    }
                    else if (node.Name == "inputDirectoryName")
                    {
                        inputDirectoryName = node.Attributes["value"].Value;
                    }
                    else if (node.Name == "outputFileName")
                    {
                        outputFileName = node.Attributes["value"].Value;
                    }
                    else if (node.Name == "alignment")
                    {
                        // A non-numeric value or a missing "value" attribute throws here and ends
                        // up in the catch below.
                        alignment = int.Parse(node.Attributes["value"].Value);
                    }
                }
            }
            catch (System.Exception)
            {
                // Every exception from the try, including the LoadFailedExceptions thrown above,
                // is replaced by one generic failure message.
                throw new LoadFailedException(string.Format(Properties.Resources.Mes_OpenProject_Failed, newfileName));
            }

            // These checks use the message variants that name both the project file and the
            // missing directory.
            if (!Directory.Exists(rootDirectoryName))
            {
                throw new LoadFailedException(string.Format(Properties.Resources.Mes_OpenProject_RootDirectoryNotFound, newfileName, rootDirectoryName));
            }
            if (!Directory.Exists(inputDirectoryName))
            {
                throw new LoadFailedException(string.Format(Properties.Resources.Mes_OpenProject_InputDirectoryNotFound, newfileName, inputDirectoryName));
            }
            if (!IsBeneathRoot(rootDirectoryName, inputDirectoryName))
            {
                throw new LoadFailedException(string.Format(Properties.Resources.Mes_OpenProject_Failed, newfileName));
            }

            // Writing both slots makes the snapshot equal the loaded values, so the project starts
            // clean.
            paramList[0].rootDirectoryName = paramList[1].rootDirectoryName = rootDirectoryName;
            paramList[0].inputDirectoryName = paramList[1].inputDirectoryName = inputDirectoryName;
            paramList[0].outputFileName = paramList[1].outputFileName = outputFileName;
            paramList[0].alignment = paramList[1].alignment = alignment;
            this.fileName = newfileName;
            update = false;

            UpdateName();
            rootDirectoryNode = LoadDirectory();
        }

        /// <summary>
        /// Writes slot 1 to fileName as XML and returns false on any exception, leaving the
        /// snapshot and Update unchanged in that case.
        /// </summary>
        public bool Save()
        {
            try
            {
                XmlDocument document = new XmlDocument();
                XmlNode parentNode = document.CreateElement("mafe");
                XmlAttribute attribute = document.CreateAttribute("version");
                attribute.Value = Properties.Resources.Project_Version;
                parentNode.Attributes.Append(attribute);
                document.AppendChild(parentNode);

                XmlNode node;

                node = document.CreateElement("rootDirectoryName");
                attribute = document.CreateAttribute("value");
                attribute.Value = paramList[1].rootDirectoryName;
                node.Attributes.Append(attribute);
                parentNode.AppendChild(node);

                node = document.CreateElement("inputDirectoryName");
                attribute = document.CreateAttribute("value");
                attribute.Value = paramList[1].inputDirectoryName;
                node.Attributes.Append(attribute);
                parentNode.AppendChild(node);

                node = document.CreateElement("outputFileName");
                attribute = document.CreateAttribute("value");
                attribute.Value = paramList[1].outputFileName;
                node.Attributes.Append(attribute);
                parentNode.AppendChild(node);

                node = document.CreateElement("alignment");
                attribute = document.CreateAttribute("value");
                attribute.Value = paramList[1].alignment.ToString();
                node.Attributes.Append(attribute);
                parentNode.AppendChild(node);

                // Elements are written in the same names Load reads, each value in a "value"
                // attribute.
                document.Save(this.fileName);
            }
            catch (System.Exception)
            {
                return false;
            }

            // Only after a successful write does the snapshot catch up with the current values.
            paramList[0].rootDirectoryName = paramList[1].rootDirectoryName;
            paramList[0].inputDirectoryName = paramList[1].inputDirectoryName;
            paramList[0].outputFileName = paramList[1].outputFileName;
            paramList[0].alignment = paramList[1].alignment;
            update = false;

            return true;
        }

        /// <summary>
        /// The new name is kept even if the save fails, so a later Save retries the same path.
        /// </summary>
        public bool SaveAs(string newfileName)
        {
            this.fileName = newfileName;
            return this.Save();
        }

        /// <summary>
        /// Builds the tree from the root down to the input directory: each directory between them
        /// becomes a single-child node, and the input directory is loaded in full beneath the last
        /// one.
        /// </summary>
        private DirectoryNode LoadDirectory()
        {
            string path = paramList[1].rootDirectoryName;
            string inputDirectoryName = paramList[1].inputDirectoryName;

            DirectoryNode root = null;
            // When input equals root there are no intermediate levels and the root node is the
            // input directory itself.
            if (path != inputDirectoryName)
            {
                // Finds the last separator so the input's own name is cut off, leaving only its
                // parent path.
                int index = inputDirectoryName.LastIndexOf('\\');
                if (index == -1)
                {
                    index = inputDirectoryName.LastIndexOf('/');
                }

                // Example: root "C:\data", input "C:\data\a\b"; the cut gives "C:\data\a\",
                // removing the root leaves "\a\", and tokens become ["a"].
                string nodeName = inputDirectoryName.Substring(0, index + 1);
                nodeName = nodeName.Substring(path.Length);
                // Empty entries are dropped, so leading and trailing separators yield no tokens;
                // for input "C:\data\b" the remainder "\" gives none.
                string[] tokens = nodeName.Split(new char[]{'\\', '/'}, StringSplitOptions.RemoveEmptyEntries);

                DirectoryNode parentNode = null;
                if (tokens.Length > 0)
                {
                    // A separator is appended only when the root lacks one, so joining tokens
                    // never doubles it.
                    if (path[path.Length - 1] != '\\' && path[path.Length - 1] != '/')
                    {
                        path += Path.DirectorySeparatorChar;
                    }
                    // Continuing the example, token "a" makes a node for "C:\data\a" and path
                    // becomes "C:\data\a\" for the next token.
                    foreach (string token in tokens)
                    {
                        string nextPath = path + token;
                        path = nextPath + Path.DirectorySeparatorChar;
                        DirectoryNode currentNode = new DirectoryNode(token, nextPath, Directory.GetLastWriteTime(nextPath));
                        if (parentNode != null)
                        {
                            DirectoryNodeCollection collection = parentNode.Children as DirectoryNodeCollection;
                            collection.Add(currentNode);
                            parentNode = currentNode;
                        }
                        else
                        {
                            // The first token's node becomes the returned root; later tokens are
                            // chained beneath the previous one.
                            root = parentNode = currentNode;
                        }
                    }
                }

                // With intermediate levels, the input subtree hangs under the deepest chain node
                // and root stays the top of the chain.
                if (parentNode != null)
                {
                    LoadDirectory(parentNode, inputDirectoryName);
                }
                else
                {
                    // No intermediate levels: the input directory itself is returned as root.
                    root = LoadDirectory(null, inputDirectoryName);
                }
            }
            else
            {
                root = LoadDirectory(null, inputDirectoryName);
            }

            return root;
        }

        /// <summary>
        /// Creates a node for path, attaches it to parentNode when given, then recurses into every
        /// subdirectory before listing the files, and returns the new node.
        /// </summary>
        private DirectoryNode LoadDirectory(DirectoryNode parentNode, string path)
        {
            string name = Path.GetFileName(path);
            DateTime updateDate = Directory.GetLastWriteTime(path);
            DirectoryNode directoryNode = new DirectoryNode(name, path, updateDate);
            if (parentNode != null)
            {
                DirectoryNodeCollection collection = parentNode.Children as DirectoryNodeCollection;
                collection.Add(directoryNode);
            }

            // Recursion descends the whole subtree; an unreadable directory lets the file-system
            // exception propagate out of New or Load.
            string[] directories = Directory.GetDirectories(path);
            foreach (string token in directories)
            {
                LoadDirectory(directoryNode, token);
            }

            // Files are added after the subdirectories, using sizes and times read when the tree
            // is built.
            FileNodeCollection collection2 = directoryNode.FileNodes as FileNodeCollection;
            string[] files = Directory.GetFiles(path);
            foreach (string token in files)
            {
                FileInfo fileInfo = new FileInfo(token);
                FileNode fileNode = new FileNode(fileInfo.Name, token, fileInfo.Length, fileInfo.LastWriteTime);
                collection2.Add(fileNode);
            }

            return directoryNode;
        }

        /// <summary>
        /// Example: output "out\data.bin" gives the name "data".
        /// </summary>
        private void UpdateName()
        {
            name = Path.GetFileNameWithoutExtension(paramList[1].outputFileName);
        }

        /// <summary>
        /// Checks that input equals root or continues it across a path separator, so a root
        /// "C:\data" accepts "C:\data\x" but not "C:\database". The comparison is ordinal and
        /// therefore case-sensitive.
        /// </summary>
        private static bool IsBeneathRoot(string root, string input)
        {
            if (input == root)
            {
                return true;
            }
            // An empty root is rejected rather than treated as a prefix of every path.
            if (root.Length == 0 || !input.StartsWith(root, StringComparison.Ordinal))
            {
                return false;
            }
            // Input is known to be longer than root here, so reading the character right after the
            // root is in range.
            char last = root[root.Length - 1];
            char next = input[root.Length];
            return last == '\\' || last == '/' || next == '\\' || next == '/';
        }

        /// <summary>
        /// Compares every field of the two slots and sets Update on any difference; it never resets
        /// the flag.
        /// </summary>
        private void UpdateState()
        {
            if (paramList[0].rootDirectoryName != paramList[1].rootDirectoryName ||
                paramList[0].inputDirectoryName != paramList[1].inputDirectoryName ||
                paramList[0].outputFileName != paramList[1].outputFileName ||
                paramList[0].alignment != paramList[1].alignment)
            {
                update = true;
            }
        }
    }
}
