/*
 * Creates an empty native object or map model and fills it by import. The constructor gets one
 * engine model from Model_Create and keeps that pointer as three typed views. Import sends the
 * config to the shared ImportModel, which runs the engine import and then builds the material
 * slots and node tree. An object model then fills its bounding boxes and motion controllers, so
 * these hold nothing until Import has run. Release disposes the managed wrappers and the node tree
 * before Model_Destroy.
 */
using System;
using Mix.Tool.Dynamics.Design;
using Mix.Tool.Math;
using Mix.Tool.Win32.Graphics;
using TYPE = Mix.Tool.Win32.Object.TYPE;

namespace Mix.Tool.Graphics
{
    public unsafe partial class ObjectModel
    {
        /// <summary>
        /// An empty model: import gives it its nodes, materials and motions.
        /// </summary>
        public ObjectModel()
        {
            // implModel and implDrawObject are casts of this same pointer, so all three fields
            // name one model, destroyed once through implModel.
            this.implObjectModel = (Mix.Tool.Win32.Graphics.ObjectModel*)Module1.Model_Create(TYPE.OBJECT_MODEL);
            this.implModel = (Mix.Tool.Win32.Graphics.Model*)this.implObjectModel;
            this.implDrawObject = (Mix.Tool.Win32.Graphics.DrawObject*)this.implObjectModel;
            // These wrappers are made before any import; bounding boxes and motion controllers are
            // filled only by the Initialize calls in Import, where the unassigned controller also
            // gets its native pointer.
            this.m_MotionControllers = new MotionControllerCollection(this.implObjectModel);
            this.m_UnassignedMotionCtrl = new MotionController();
            this.m_RootTransform = new RootTransform(this.implObjectModel);
            this.m_BoundingBoxes = new InternalBoundingBoxCollection();
            this.m_DynamicsDesigner = new Actor(Module1.GetActor(this.implObjectModel));
        }

        /// <summary>
        /// モデルをインポートします。ノード、マテリアルスロット、バウンディングボックス、モーションが作成されます。
        /// </summary>
        public void Import(ImportConfig config)
        {
            if (config == null)
            {
                throw new ArgumentNullException("config");
            }
            // Frames30 gives 30 frames per second and any other time mode gives 60; a false result
            // becomes an exception naming the file.
            if (!ImportModel(this, config.FilePath, ToWin32ImportOption(config.Option), config.Scaling, config.Rotation, config.Translation, config.TimeMode == TimeModes.Frames30 ? 30f : 60f))
            {
                throw new Exception("モデルのインポートに失敗しました : " + config.FilePath);
            }
            // Runs only after a successful import, because these read the imported native model; a
            // failed import leaves them as the constructor made them.
            this.m_BoundingBoxes.Initialize(this.implObjectModel);
            this.m_MotionControllers.Initialize();
            this.m_UnassignedMotionCtrl.Initialize(Module1.ObjectModel_GetUnassignedMotionController(this.implObjectModel));
        }

        // The native import, then the model's material slots and node tree.
        internal static bool ImportModel(Model model, string filePath, Mix.Tool.Win32.Graphics.Model.IMPORT_OPTION_TYPE option, float scaling, Vector rotation, Vector translation, float framesPerSec)
        {
            // A 3ds Max file is Z-up: it is turned to Y-up.
            float* r = stackalloc float[3] { rotation.X - (option == Mix.Tool.Win32.Graphics.Model.IMPORT_OPTION_TYPE.FBX_3DStudioMax ? 90f : 0f), rotation.Y, rotation.Z };
            float* t = stackalloc float[3] { translation.X, translation.Y, translation.Z };
            // With option FBX_3DStudioMax and rotation (10, 0, 0), r holds (-80, 0, 0); with any
            // other option it holds (10, 0, 0). Both stack arrays live until this method returns.
            if (!Module1.Model_Import(model.implModel, filePath, scaling, r, t, framesPerSec))
            {
                return false;
            }
            // Slots are built before the node tree: a MeshNode takes a model slot collection and
            // looks its slots up in it by index.
            model.InitializeMaterialSlotCollection();
            model.m_RootNode = model.BuildNodeTree(Module1.Model_GetRootNode(model.implModel));
            return true;
        }

        public override bool SaveModel()
        {
            // Release clears implObjectModel, so saving a released model throws here instead of
            // handing Model_Save a destroyed model.
            if (this.implObjectModel == null)
            {
                throw new InvalidOperationException();
            }
            return Module1.Model_Save(this.implModel);
        }

        private bool ObjectModel_ImportFinalize(Mix.Tool.Win32.Graphics.ObjectModel* impl)
        {
            return Module1.Model_ImportFinalize((Mix.Tool.Win32.Graphics.Model*)impl);
        }

        private static int ObjectModel_GetCount(Mix.Tool.Win32.Graphics.ObjectModel* impl)
        {
            return Module1.GetShapeCount(impl);
        }

        private static BASE_SHAPE* ObjectModel_Get(Mix.Tool.Win32.Graphics.ObjectModel* impl, int index)
        {
            return Module1.GetShape(impl, index);
        }

        private static void ObjectModel_ResetPose(Mix.Tool.Win32.Graphics.ObjectModel* impl)
        {
            Module1.ObjectModel_ResetPose(impl);
        }

        /// <summary>
        /// Gets the model's actor with Module1.GetActor and calls Actor_Jump on it.
        /// </summary>
        private static void ObjectModel_Jump(Mix.Tool.Win32.Graphics.ObjectModel* impl)
        {
            Mix.Tool.Win32.Dynamics.Design.Actor_Jump(Module1.GetActor(impl));
        }

        private static bool ObjectModel_SaveMotions(Mix.Tool.Win32.Graphics.ObjectModel* impl)
        {
            return Module1.ObjectModel_SaveMotions(impl);
        }

        // The managed parts go first (their native calls need the native model), then the model.
        private void ReleaseManagedResources()
        {
            if (this.m_DynamicsDesigner != null) this.m_DynamicsDesigner.Dispose();
            if (this.m_BoundingBoxes != null) this.m_BoundingBoxes.Dispose();
            if (this.m_MotionControllers != null) this.m_MotionControllers.Dispose();
            if (this.m_UnassignedMotionCtrl != null) this.m_UnassignedMotionCtrl.Dispose();
            if (this.m_RootTransform != null) this.m_RootTransform.Dispose();
            this.ReleaseNodeTree();
            // Clearing the field makes a second release skip Model_Destroy, and the null checks
            // above let release run even if some wrapper was never made.
            if (this.implObjectModel != null)
            {
                Module1.Model_Destroy(this.implModel);
                this.implObjectModel = null;
            }
        }
    }

    public partial class MapModel
    {
        /// <summary>
        /// An empty map model: import gives it its nodes and materials; its terrain imports the
        /// map collision.
        /// </summary>
        public unsafe MapModel()
        {
            // Uses the same single-pointer pattern as ObjectModel; the only managed part is the
            // terrain designer taken from the native map model.
            this.implMapModel = (Mix.Tool.Win32.Graphics.MapModel*)Module1.Model_Create(TYPE.MAP_MODEL);
            this.implModel = (Mix.Tool.Win32.Graphics.Model*)this.implMapModel;
            this.implDrawObject = (Mix.Tool.Win32.Graphics.DrawObject*)this.implMapModel;
            this.m_DynamicsDesigner = new Mix.Tool.Dynamics.Design.Terrain(Module1.MapModel_GetTerrain(this.implMapModel));
        }

        /// <summary>
        /// マップモデルをインポートします。
        /// </summary>
        public void Import(ImportConfig config)
        {
            if (config == null)
            {
                throw new ArgumentNullException("config");
            }
            // A map model always imports at 60 frames per second whatever the time mode, and
            // initializes nothing after the import.
            if (!ObjectModel.ImportModel(this, config.FilePath, ToWin32ImportOption(config.Option), config.Scaling, config.Rotation, config.Translation, 60f))
            {
                throw new Exception("モデルのインポートに失敗しました : " + config.FilePath);
            }
        }

        public override unsafe bool SaveModel()
        {
            if (this.implMapModel == null)
            {
                throw new InvalidOperationException();
            }
            return Module1.Model_Save(this.implModel);
        }

        private unsafe void __dispose()
        {
            // Follows the same order as ObjectModel's release: the designer and node tree go
            // first, then Model_Destroy, then the field is cleared so SaveModel throws.
            if (this.m_DynamicsDesigner != null) this.m_DynamicsDesigner.Dispose();
            this.ReleaseNodeTree();
            if (this.implMapModel != null)
            {
                Module1.Model_Destroy(this.implModel);
                this.implMapModel = null;
            }
        }
    }

    public partial class MeshNode
    {
        /// <summary>
        /// The mesh's material slots are the model's slots its mesh uses.
        /// </summary>
        internal unsafe MeshNode(Mix.Tool.Win32.Graphics.Node* _implNode, MaterialSlotCollection modelSlots)
            : base(_implNode)
        {
            implMesh = _implNode->GetMesh();
            m_MaterialSlotCollection = new MaterialSlotCollection();
            // For each mesh slot, the engine gives an index into the model's slots, and that model
            // slot object itself is added, so the mesh and the model share slot objects; a mesh
            // with no slots gets an empty collection.
            for (int i = 0; i < Module1.Mesh_GetMaterialSlotCount(implMesh); i++)
            {
                m_MaterialSlotCollection.Add(modelSlots[Module1.Mesh_GetMaterialSlotIndex(implMesh, i)]);
            }
        }
    }
}
