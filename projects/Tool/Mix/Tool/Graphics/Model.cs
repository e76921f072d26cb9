/*
 * Keeps a loaded model's managed node tree over native nodes, along with the current selection and
 * a map from mesh key to mesh node. BuildNodeTree walks the native hierarchy depth-first.
 * CreateNode picks the wrapper type from each node's attribute and registers meshes that have a
 * nonzero key. SelectedMeshKey then looks nodes up in that map, and the SelectedNode setter keeps
 * the cached mesh node in step. MapModel adds native import finalizing and an ImportConfig holder
 * whose setters copy values and clamp cell sizes.
 */
using System;
using System.Collections.Generic;
using Mix.Tool.Win32.Graphics;

namespace Mix.Tool.Graphics
{
    public abstract class Model : DrawObject
    {
        /// <summary>
        /// Starts null and is reset to null by disposal; ModelFilePath and Name read through it, so
        /// it must be set before they are used.
        /// </summary>
        internal unsafe Win32.Graphics.Model* implModel;
        internal Node m_RootNode;
        internal Node m_SelectedNode;
        /// <summary>
        /// Always equals SelectedNode as MeshNode, or null, because only the SelectedNode setter
        /// assigns it after construction.
        /// </summary>
        internal MeshNode m_SelectedMeshNode;
        /// <summary>
        /// Holds only mesh nodes whose key is above zero, keyed by share_MeshKey and filled by
        /// CreateNode while the tree is built.
        /// </summary>
        internal Dictionary<UInt32, Node> m_MeshNodeMap;


        public abstract bool SaveModel();

        public unsafe Model() : base()
        {
            implModel = null;
            m_RootNode = null;
            m_SelectedNode = null;
            m_SelectedMeshNode = null;
            m_MeshNodeMap = new Dictionary<uint, Node>();
        }
        #region Implements

        unsafe void __dispose()
        {
            if (m_MeshNodeMap != null)
            {
                m_MeshNodeMap.Clear();
                IDisposable disposable_MeshNodeMap = m_MeshNodeMap as IDisposable;
                if (disposable_MeshNodeMap != null)
                    disposable_MeshNodeMap.Dispose();
            }
            implModel = null;
        }

        #endregion

        #region Interface

        /// <summary>
        /// The getter copies the native characters into a new managed string, and the setter writes
        /// through the native reference, storing an empty string for null.
        /// </summary>
        public unsafe string ModelFilePath { get { return new string(implModel->getFilePathRef()->Ptr); } set { Module1.AssignString(implModel->getFilePathRef(), value ?? ""); } }

        /// <summary>
        /// The name of the imported file, without its extension.
        /// </summary>
        public unsafe string Name { get { return new string(Module1.Model_GetName(implModel)); } }

        public Node RootNode { get { return m_RootNode; } }
        /// <summary>
        /// Selecting a non-mesh node or null leaves the mesh cache null, so SelectedMeshKey then
        /// reports 0.
        /// </summary>
        public Node SelectedNode { get { return m_SelectedNode; } set { m_SelectedNode = value; m_SelectedMeshNode = value as MeshNode; } }


        public UInt32 SelectedMeshKey
        {
            get
            {
                MeshNode mesh = m_SelectedMeshNode;
                // 0 stands for no mesh selected; zero keys are never mapped, so it cannot collide
                // with a real entry.
                return (mesh == null) ? 0 : mesh.Key;
            }
            set
            {
                // An unknown key, including 0, clears the selection rather than throwing; if key 7
                // maps to mesh node M, setting 7 selects M and caches it as the mesh node.
                if (true == m_MeshNodeMap.ContainsKey(value))
                    SelectedNode = m_MeshNodeMap[value];
                else
                    SelectedNode = null;
            }
        }

        #endregion

        #region NodeTreePure

        /// <summary>
        /// Disposes the whole tree from the root and forgets it; with no tree present this does
        /// nothing.
        /// </summary>
        protected void ReleaseNodeTree()
        {
            if (m_RootNode != null)
            {
                m_RootNode.Dispose();
                m_RootNode = null;
            }
        }

        #endregion

        #region ModelLoadPure

        /// <summary>
        /// Maps Default to None and each FBX option to its namesake; any other value throws.
        /// </summary>
        protected Win32.Graphics.Model.IMPORT_OPTION_TYPE ToWin32ImportOption(ModelImportOption opt)
        {
            switch (opt)
            {
                case ModelImportOption.Default:
                    return Mix.Tool.Win32.Graphics.Model.IMPORT_OPTION_TYPE.None;
                case ModelImportOption.FBX_Maya:
                    return Mix.Tool.Win32.Graphics.Model.IMPORT_OPTION_TYPE.FBX_Maya;
                case ModelImportOption.FBX_3DStudioMax:
                    return Mix.Tool.Win32.Graphics.Model.IMPORT_OPTION_TYPE.FBX_3DStudioMax;
            }
            throw new System.Exception("サポートされていないモデルのインポートオプションを変換しようとしました");
        }

        /// <summary>
        /// The child wrapper is attached to parentNode's Childs before its own children are
        /// visited, so siblings keep native index order.
        /// </summary>
        private unsafe void BuildNodeTree(
            Node parentNode,
            Mix.Tool.Win32.Graphics.Node* implNode)
        {
            if (parentNode == null)
                throw new System.ArgumentNullException("parentNode");
            if (implNode == null)
                throw new System.ArgumentNullException("implNode");

            try
            {
                Node node = CreateNode(implNode);
                parentNode.Childs.Add(node);

                for (int n = 0; n < implNode->Def_Childs; ++n)
                    BuildNodeTree(node, implNode->GetChilds(n)); /* recursion called */
            }
            catch (System.Exception)
            {
                // Rethrows with the original stack; nodes already attached and meshes already
                // registered before the failure stay in place.
                throw;
            }
        }

        /// <summary>
        /// Builds the root wrapper without a parent, then hands each native child to the private
        /// overload. For root R with children A and B, where B has child C, wrappers are created in
        /// the order R, A, B, C, and R is returned.
        /// </summary>
        internal unsafe Node BuildNodeTree(Win32.Graphics.Node* implNode)
        {
            if (implNode == null)
                throw new System.ArgumentNullException("implNode");

            try
            {
                Node node = CreateNode(implNode);

                for (int n = 0; n < implNode->Def_Childs; ++n)
                    BuildNodeTree(node, implNode->GetChilds(n)); /* recursion called */

                return node;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Chooses the managed wrapper from the native attribute: skeleton gives BoneNode, mesh
        /// gives MeshNode sharing this model's MaterialSlots, anything else gives EmptyNode.
        /// </summary>
        unsafe Node CreateNode(Mix.Tool.Win32.Graphics.Node* implNode)
        {
            if (implNode == null)
                throw new System.ArgumentNullException("implNode");

            Node node = null;

            switch (implNode->Attribute)
            {
                case Mix.Tool.Win32.Graphics.Node.ATTRIBUTE.SKELTON: node = new BoneNode(implNode); break;
                case Mix.Tool.Win32.Graphics.Node.ATTRIBUTE.MESH:
                    node = new MeshNode(implNode, this.MaterialSlots);
                    /* mesh node is added to m_MeshNodeMap by its mesh key */
                    if (implNode->GetMesh()->share_MeshKey > 0)
                        m_MeshNodeMap.Add(implNode->GetMesh()->share_MeshKey, node);
                    break;
                default: node = new EmptyNode(implNode); break;
            }

            return node;
        }

        #endregion

        #region DisposeTask

        /// <summary>
        /// Model's cleanup empties the mesh map and drops the native pointer before DrawObject's
        /// disposal runs, and the finally guarantees that base step.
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
                    base.Dispose(true); // Dispose on base class DrawObject(DrawObject)
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion

    }

    public partial class MapModel : Model, Mix.Tool.Dynamics.Design.ITerrainDocument
    {
        internal unsafe Win32.Graphics.MapModel* implMapModel;
        Mix.Tool.Dynamics.Design.Terrain m_DynamicsDesigner = null;

        #region WorldModelUtils

        /// <summary>
        /// Forwards to the native map model and returns its result unchanged.
        /// </summary>
        public unsafe bool ImportFinalize()
        {
            return implMapModel->ImportFinalize();
        }

        public virtual Mix.Tool.Dynamics.Design.Terrain DynamicsDesigner { get { return m_DynamicsDesigner; } }

       
        #region ImportConfig

        /// <summary>
        /// Plain settings holder for a map import. Defaults are scale 1, zero rotation and
        /// translation, cell size 100 on each axis, and smoothing off with angle 45.
        /// </summary>
        public class ImportConfig
        {
            string m_FilePath;
            ModelImportOption m_Option;

            bool m_bSmooting = false;
            float m_SmootingAngle = 45.0f;

            float m_Scaling;
            Mix.Tool.Math.Vector m_Rotation;
            Mix.Tool.Math.Vector m_Translation;

            Mix.Tool.Math.Vector m_CellSize;

            public ImportConfig()
            {
                m_FilePath = "";
                m_Option = ModelImportOption.Default;
                m_Scaling = 1.0f;
                m_Rotation = new Mix.Tool.Math.Vector(0.0f, 0.0f, 0.0f);
                m_Translation = new Mix.Tool.Math.Vector(0.0f, 0.0f, 0.0f);
                m_CellSize = new Mix.Tool.Math.Vector(100.0f, 100.0f, 100.0f);

            }

            public string FilePath
            {
                // Returns a fresh string so callers never share the stored instance.
                get { return new string(this.m_FilePath.ToCharArray()); }
                set
                {
                    // Null is stored as an empty string, so the getter never returns null.
                    if (value != null)
                        m_FilePath = new string(value.ToCharArray());
                    else
                        m_FilePath = "";
                }
            }
            public ModelImportOption Option { get { return this.m_Option; } set { this.m_Option = value; } }


            public float Scaling { get { return this.m_Scaling; } set { this.m_Scaling = value; } }
            /// <summary>
            /// Getters hand out a new Vector built from the stored one, and setters copy X, Y and Z
            /// into the stored instance, so the config never keeps the caller's vector.
            /// </summary>
            public Mix.Tool.Math.Vector Rotation { get { return new Mix.Tool.Math.Vector(this.m_Rotation); } set { this.m_Rotation.X = value.X; this.m_Rotation.Y = value.Y; this.m_Rotation.Z = value.Z; } }
            public Mix.Tool.Math.Vector Translation { get { return new Mix.Tool.Math.Vector(this.m_Translation); } set { this.m_Translation.X = value.X; this.m_Translation.Y = value.Y; this.m_Translation.Z = value.Z; } }


            public Mix.Tool.Math.Vector CellSize { get { return new Mix.Tool.Math.Vector(this.m_CellSize); }
                set {
                    // Each axis is clamped to at least 1: setting (0.5, 200, -3) stores (1, 200,
                    // 1). A NaN axis also becomes 1, because the comparison is false.
                    if (value.X >= 1.0f)
                        this.m_CellSize.X = value.X;
                    else
                        this.m_CellSize.X = 1.0f;
                    if (value.Y >= 1.0f)
                        this.m_CellSize.Y = value.Y;
                    else
                        this.m_CellSize.Y = 1.0f;
                    if (value.Z >= 1.0f)
                        this.m_CellSize.Z = value.Z;
                    else
                        this.m_CellSize.Z = 1.0f;
                }
            }

            public bool Smooting { get { return m_bSmooting; } set { m_bSmooting = value; } }
            public float SmootingAngle { get { return m_SmootingAngle; } set { m_SmootingAngle = value; } }
        }

        #endregion
        #endregion

        #region DisposeTask

        /// <summary>
        /// This class's cleanup runs first, then Model's, which clears the mesh map and drops the
        /// native model pointer.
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
                    base.Dispose(true); // Dispose on base class Model(Model)
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion

    }
}
