/*
 * Keeps one XML data file's dynamics settings in memory: a list of identities, a list of
 * attributes and a list of physics materials, all read from and written to the file at FilePath.
 * Load clears all three lists, fills them from the root's child sections, or calls Save when the
 * file does not exist, and then tells subscribers the current state. If anything fails during
 * loading, the lists are cleared again and the exception is passed on. Save builds a whole new
 * document and writes it over the file. The material list is built over the identity and attribute
 * lists, so all three are read and cleared together.
 */
using System;
using System.IO;
using System.Xml;
using Mix.Tool;
using Mix.Tool.Dynamics;
using Mix.Tool.Utility;
using Mix.Tool.ModelEditor;

namespace Mix.Tool.ModelEditor.Project
{
    // 다이나믹스 관련 데이터 입력파일에 대한 데이터 집합
    public class Dynamics
    {
        // 속성이 변경되었음을 알리는 이벤트 인자
        public class ChangedStateEventArgs : EventArgs
        {
            /// <summary>
            /// True when the file path was non-empty at the moment these arguments were created.
            /// </summary>
            bool state;
            /// <summary>
            /// Internal, so only this assembly raises the event with a chosen state.
            /// </summary>
            internal ChangedStateEventArgs(bool _state) { state = _state; }
            // 변경된 상태 알림 - true : 사용, false : 사용하지 않음
            public bool State { get { return state; } }
        }

        // 속성이 변경되었음을 알리기 위한 컴포넌트 핸들러
        public delegate void ChangedStateEventHandler(object sender, ChangedStateEventArgs e);

        /// <summary>
        /// An empty string means no file is set; Load, Save and the event all treat Length &gt; 0
        /// as the "in use" state.
        /// </summary>
        string filePath = "";                                                           // 파일 경로
        /// <summary>
        /// Built in the constructor from the identity and attribute lists, so materials work
        /// against those same list instances.
        /// </summary>
        PhysicsMaterialCollection mtrlCollection;                                       // 물리 재질 컬렉션
        BindingItemCollection<int> identCollection = new BindingItemCollection<int>();  // 아이덴티티 목록
        BindingItemCollection<int> attrCollection = new BindingItemCollection<int>();   // 속성 목록
        /// <summary>
        /// Backing delegate for the custom event accessors below; it is null while nobody is
        /// subscribed.
        /// </summary>
        ChangedStateEventHandler onChangedDynamicsState;                                // 변경 이벤트 핸들러

        // 객체 생성자
        public Dynamics() { mtrlCollection = new PhysicsMaterialCollection(identCollection, attrCollection); }

        // 속성이 변경되었음을 등록하거나 해제
        public event ChangedStateEventHandler ChangedState
        {
            // The new handler is called at once with the current state before it is added, so a
            // subscriber learns the state without waiting for Load; existing handlers are not
            // called again.
            add { value(this, new ChangedStateEventArgs(filePath.Length > 0)); onChangedDynamicsState += value; }
            remove { onChangedDynamicsState -= value; }
        }

        #region [Properties]
        /// <summary>
        /// Setting the path neither loads nor notifies; the caller must call Load afterwards.
        /// </summary>
        public string FilePath { get { return filePath; } set { filePath = value; } }                  // 파일 경로
        public BindingItemCollection<int> Identities { get { return identCollection; } }               // 아이덴티티 목록
        public BindingItemCollection<int> Attributes { get { return attrCollection; } }                // 속성 목록
        public PhysicsMaterialCollection PhysicsMaterials { get { return mtrlCollection; } }            // 물리 재질 설정값 목록
        #endregion

        #region [Methods]

        // 데이터 입력파일로부터 불러옴
        public void Load()
        {
            // With no path, the lists keep their current contents and subscribers are told the
            // state is false.
            if (filePath.Length == 0) { NotifyChangedState(); return; }
            // Clearing first means a load replaces the earlier data instead of adding to it.
            identCollection.Clear(); attrCollection.Clear();
            mtrlCollection.Clear();
            try
            {
                if (File.Exists(filePath))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // A null resolver stops the parser from fetching external DTDs or entities
                    // named in the file.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(filePath);
                    XmlElement elmRoot = xmlDoc.FirstChild as XmlElement;
                    // A wrong root name throws with the resource message; the catch below then
                    // empties the lists and throws again.
                    if (!elmRoot.Name.Equals(Properties.Resources.XML_PDD_ROOT)) throw new Exception(Properties.Resources.ILLEGAL_FILE_FORMAT);
                    XmlAttribute attr = elmRoot.Attributes[Properties.Resources.XML_PDD_VERSION];
                    // Children with other names are ignored, and each section loader appends, so
                    // two sections with the same name would both be loaded.
                    foreach (XmlElement element in elmRoot.ChildNodes)
                    {
                        if (element.Name.Equals(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_IDENTITIES)) LoadIdentities(element);
                        else if (element.Name.Equals(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_ATTRIBUTES)) LoadAttributes(element);
                        else if (element.Name.Equals(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_PHYSICS_MATERIALS)) LoadPhysicsMaterials(element);
                    }
                }
                else Save();
                // Reached both after a successful read and after calling Save for a missing file.
                NotifyChangedState();
            }
            catch (Exception e)
            {
                // Clearing here means a partly read file leaves no half-filled lists behind.
                identCollection.Clear(); attrCollection.Clear();
                mtrlCollection.Clear();
                throw e;
            }            
        }

        // 데이터 입력파일에 저장
        public void Save()
        {
            // Returns without touching the file when no path is set or all three lists are empty,
            // so an existing file is not overwritten with empty sections.
            if (filePath.Length == 0 || (identCollection.Count == 0 &&
                attrCollection.Count == 0 && mtrlCollection.Count == 0)) return;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                XmlAttribute attr;
                // The root always gets the version attribute, whose value comes from resources, so
                // files written here carry it.
                XmlElement elmRoot = xmlDoc.CreateElement(Properties.Resources.XML_PDD_ROOT);
                attr = xmlDoc.CreateAttribute(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_VERSION);
                attr.Value = Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_VERSION_VALUE;
                elmRoot.Attributes.Append(attr);
                xmlDoc.AppendChild(elmRoot);

                // '아이덴티티'를 추가
                XmlElement elmIdents = xmlDoc.CreateElement(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_IDENTITIES), elmNode;
                foreach (BindingItem<int> ident in identCollection)
                {
                    // An item without a name or a value, such as a table's new row, is not saved.
                    if (!ident.Available) continue;
                    // Each identity becomes an item element with a name attribute and a value
                    // attribute.
                    elmNode = xmlDoc.CreateElement(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_ITEM);
                    attr = xmlDoc.CreateAttribute(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_NAME); attr.Value = ident.Name;
                    elmNode.Attributes.Append(attr);
                    attr = xmlDoc.CreateAttribute(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_VALUE); attr.Value = ident.Value;
                    elmNode.Attributes.Append(attr);
                    elmIdents.AppendChild(elmNode);
                }
                elmRoot.AppendChild(elmIdents);

                // '속성'을 추가
                XmlElement elmAttrs = xmlDoc.CreateElement(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_ATTRIBUTES);
                // Attributes use the same Available filter and item layout as identities.
                foreach (BindingItem<int> _attr in attrCollection)
                {
                    if (!_attr.Available) continue;
                    elmNode = xmlDoc.CreateElement(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_ITEM);
                    attr = xmlDoc.CreateAttribute(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_NAME); attr.Value = _attr.Name;
                    elmNode.Attributes.Append(attr);
                    attr = xmlDoc.CreateAttribute(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_VALUE); attr.Value = _attr.Value;
                    elmNode.Attributes.Append(attr);
                    elmAttrs.AppendChild(elmNode);
                }
                elmRoot.AppendChild(elmAttrs);

                // '물리 재질'을 추가
                XmlElement elmMtrls = xmlDoc.CreateElement(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_PHYSICS_MATERIALS), elmNodeInner;
                // Materials are read from DataSource with no Available filter. Each one is written
                // as an item with a name attribute and these child elements in order: image path,
                // identity, one element per attribute, friction and restitution.
                foreach (PhysicsMaterial mtrl in mtrlCollection.DataSource)
                {
                    elmNode = xmlDoc.CreateElement(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_ITEM);
                    attr = xmlDoc.CreateAttribute(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_NAME); attr.Value = mtrl.Name;
                    elmNode.Attributes.Append(attr);
                    elmNodeInner = xmlDoc.CreateElement(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_IMAGEFILEPATH);
                    attr = xmlDoc.CreateAttribute(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_VALUE); attr.Value = mtrl.ImageFilePath;
                    elmNodeInner.Attributes.Append(attr);
                    elmNode.AppendChild(elmNodeInner);
                    elmNodeInner = xmlDoc.CreateElement(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_IDENTITY);
                    // The identity is stored by its name, and LoadPhysicsMaterials puts it back by
                    // setting Identifier.Name.
                    attr = xmlDoc.CreateAttribute(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_VALUE); attr.Value = mtrl.Identifier.Name;
                    elmNodeInner.Attributes.Append(attr);
                    elmNode.AppendChild(elmNodeInner);
                    foreach (string strBuff in mtrl.Attributes)
                    {
                        elmNodeInner = xmlDoc.CreateElement(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_ATTRIBUTE);
                        attr = xmlDoc.CreateAttribute(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_VALUE); attr.Value = strBuff;
                        elmNodeInner.Attributes.Append(attr);
                        elmNode.AppendChild(elmNodeInner);
                    }
                    elmNodeInner = xmlDoc.CreateElement(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_FRICTION);
                    // ToString here and float.Parse on load both use the current culture, so the
                    // decimal separator matches on a machine with the same culture.
                    attr = xmlDoc.CreateAttribute(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_VALUE); attr.Value = mtrl.Friction.ToString();
                    elmNodeInner.Attributes.Append(attr);
                    elmNode.AppendChild(elmNodeInner);
                    elmNodeInner = xmlDoc.CreateElement(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_RESTITUTION);
                    attr = xmlDoc.CreateAttribute(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_VALUE); attr.Value = mtrl.Restitution.ToString();
                    elmNodeInner.Attributes.Append(attr);
                    elmNode.AppendChild(elmNodeInner);
                    elmMtrls.AppendChild(elmNode);
                }
                elmRoot.AppendChild(elmMtrls);

                // Writes the whole document over any existing file.
                xmlDoc.Save(filePath);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Adds one identity for each item child whose name is non-empty and whose value parses as
        /// an int; for example, value "12" is added as 12 and value "abc" skips the item without an
        /// error.
        /// </summary>
        void LoadIdentities(XmlElement elmParent)
        {
            try
            {
                string strName;
                int nValue;
                foreach (XmlElement element in elmParent.ChildNodes)
                {
                    if (element.Name.Equals(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_ITEM))
                    {
                        strName = element.Attributes[Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_NAME].Value;
                        if (strName.Length > 0 && int.TryParse(element.Attributes[Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_VALUE].Value, out nValue))
                            identCollection.Add(new BindingItem<int>(strName, nValue));
                    }
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Works the same way as LoadIdentities, but fills the attribute list.
        /// </summary>
        void LoadAttributes(XmlElement elmParent)
        {
            try
            {
                string strName;
                int nValue;
                foreach (XmlElement element in elmParent.ChildNodes)
                {
                    if (element.Name.Equals(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_ITEM))
                    {
                        strName = element.Attributes[Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_NAME].Value;
                        if (strName.Length > 0 && int.TryParse(element.Attributes[Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_VALUE].Value, out nValue))
                            attrCollection.Add(new BindingItem<int>(strName, nValue));
                    }
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Builds one material for each item child. The child elements may come in any order. A
        /// repeated attribute element adds another entry, while a repeated element of any other
        /// kind keeps the last value read. A friction or restitution value that is not a number
        /// makes float.Parse throw, and Load handles that failure.
        /// </summary>
        void LoadPhysicsMaterials(XmlElement elmParent)
        {
            try
            {
                PhysicsMaterial mtrl;
                foreach (XmlElement element in elmParent.ChildNodes)
                {
                    if (element.Name.Equals(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_ITEM))
                    {
                        // Add creates the material inside the collection before its children are
                        // read, so it is already listed while its fields are being filled in.
                        mtrl = mtrlCollection.Add();
                        mtrl.Name = element.Attributes[Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_NAME].Value;
                        foreach (XmlElement elm in element.ChildNodes)
                        {
                            if (elm.Name.Equals(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_IMAGEFILEPATH))
                                mtrl.ImageFilePath = elm.Attributes[Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_VALUE].Value;
                            else if (elm.Name.Equals(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_IDENTITY))
                                mtrl.Identifier.Name = elm.Attributes[Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_VALUE].Value;
                            else if (elm.Name.Equals(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_ATTRIBUTE))
                                mtrl.Attributes.Add(elm.Attributes[Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_VALUE].Value);
                            else if (elm.Name.Equals(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_FRICTION))
                                mtrl.Friction = float.Parse(elm.Attributes[Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_VALUE].Value);
                            else if (elm.Name.Equals(Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_RESTITUTION))
                                mtrl.Restitution = float.Parse(elm.Attributes[Mix.Tool.ModelEditor.Properties.Resources.XML_PDD_VALUE].Value);
                        }
                    }
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Sends every subscriber the current state, which is true only for a non-empty path; with
        /// no subscribers it does nothing.
        /// </summary>
        void NotifyChangedState() { if (onChangedDynamicsState != null) onChangedDynamicsState(this, new ChangedStateEventArgs(filePath.Length > 0)); }

        #endregion
    }
}
