using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml;
using Mix.Tool.Win32.Graphics;
using Design = Mix.Tool.Win32.Dynamics.Design;
using TYPE = Mix.Tool.Win32.Object.TYPE;

// The engine objects the managed wrappers make, import, save and update: the manager, scenes and
// cameras, models with their nodes, meshes, material slots, materials, motion controllers and
// motions. Each object made here keeps its type in its first word.
internal unsafe partial class Module1
{
    static byte* NewBlock(uint size, TYPE type)
    {
        byte* block = (byte*)@new(size);
        ZeroMemory(block, size);
        *(TYPE*)block = type;
        return block;
    }

    static void SetVector(float* v, float x, float y, float z, float w)
    {
        v[0] = x;
        v[1] = y;
        v[2] = z;
        v[3] = w;
    }

    // The items of a vector of pointers {first, last, end}.
    static IEnumerable<IntPtr> Items(byte* vector)
    {
        List<IntPtr> items = new List<IntPtr>();
        for (int* item = *(int**)vector; item != *(int**)(vector + 4); item++)
        {
            items.Add((IntPtr)(*item));
        }
        return items;
    }

    // An object model's motion controllers (+376), then its controller of unassigned motions.
    static List<IntPtr> Controllers(byte* model)
    {
        List<IntPtr> controllers = new List<IntPtr>(Items(model + 376));
        controllers.Add(*(IntPtr*)(model + 400));
        return controllers;
    }

    // ---- the manager: +4 root directory, +28 materials of type MATERIAL, +48/+52 back buffer
    // size, +56 scenes, +68 effect package file, +104 the shader models of the device (3.0 for
    // the Direct3D 9 device), +108 shader models, +112 process flags, +164..172
    // mouse sensitivity, +176/+200/+224 texture directories, +248..256 perspective, +260 projection

    internal static Manager* Manager_Create()
    {
        byte* m = NewBlock(1344u, TYPE.DEVICE);
        cdu((std.bb*)(m + 4));
        cdu((std.bb*)(m + 68));
        cdu((std.bb*)(m + 176));
        cdu((std.bb*)(m + 200));
        cdu((std.bb*)(m + 224));
        *(int*)(m + 104) = 1;
        *(int*)(m + 48) = 640;
        *(int*)(m + 52) = 480;
        *(float*)(m + 164) = 1f;
        *(float*)(m + 168) = 0.5f;
        *(float*)(m + 172) = 0.1f;
        Manager* manager = (Manager*)m;
        Manager_SetFovY(manager, 45f);
        Manager_SetNearZ(manager, 1f);
        Manager_SetFarZ(manager, 10000f);
        Manager_UpdatePerspective(manager);
        return manager;
    }

    internal static void Manager_Destroy(Manager* manager)
    {
        byte* m = (byte*)manager;
        cds((std.bb*)(m + 4));
        cds((std.bb*)(m + 68));
        cds((std.bb*)(m + 176));
        cds((std.bb*)(m + 200));
        cds((std.bb*)(m + 224));
        delete(*(int*)(m + 28));
        delete(*(int*)(m + 56));
        if (biq == manager)
        {
            biq = null;
        }
        delete(m);
    }

    // The effect package the materials are compiled into: its shader models and process flags,
    // and the file it is saved to.
    internal static void EffectPackage_Load(Manager* manager, uint models, uint flags, string directory, string name)
    {
        *(uint*)((byte*)manager + 108) = models;
        *(uint*)((byte*)manager + 112) = flags;
        AssignString((std.bb*)((byte*)manager + 68), Path.Combine(directory ?? "", name ?? ""));
    }

    // EffectPackage::Save: an XML file of the shader models, the process flags and the materials
    // of type MATERIAL (their names). A relative file is under the root directory.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool Manager_SaveEffectPackage(Manager* manager)
    {
        string path = ManagedString((std.bb*)((byte*)manager + 68));
        if (path.Length == 0)
        {
            return false;
        }
        return WriteXml(Path.Combine(new string(Manager_GetRootDirectoryPath(manager)), path), "effectPackage", w =>
        {
            w.WriteElementString("shaderModels", Manager_GetEffectPackageShaderModels(manager).ToString(CultureInfo.InvariantCulture));
            w.WriteElementString("processFlags", Manager_GetEffectPackageProcessFlags(manager).ToString(CultureInfo.InvariantCulture));
            foreach (IntPtr material in Items((byte*)manager + 28))
            {
                w.WriteElementString("material", new string(Material_GetName((Material*)material)));
            }
        });
    }

    static bool WriteXml(string path, string root, Action<XmlWriter> write)
    {
        try
        {
            string directory = Path.GetDirectoryName(Path.GetFullPath(path));
            Directory.CreateDirectory(directory);
            using (XmlWriter w = XmlWriter.Create(path, new XmlWriterSettings { Indent = true }))
            {
                w.WriteStartElement(root);
                w.WriteAttributeString("version", "1.0");
                write(w);
                w.WriteEndElement();
            }
            return true;
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
        {
            return false;
        }
    }

    static string Text(float value)
    {
        return value.ToString("R", CultureInfo.InvariantCulture);
    }

    static string Text(float* v, int count)
    {
        string[] items = new string[count];
        for (int i = 0; i < count; i++)
        {
            items[i] = Text(v[i]);
        }
        return string.Join(", ", items);
    }

    // Manager::Update, once a frame: each scene's cameras take their eye, direction and view
    // matrix, and a model drawn in a scene moves its motions on by the frame's time (in frames of
    // the base rate) and brings its nodes to their pose.
    internal static void Manager_Update(Manager* manager, int baseFps, float fps, float mag)
    {
        float step = mag > 0f ? 1f / mag : 1f;
        foreach (IntPtr scene in Items((byte*)manager + 56))
        {
            foreach (IntPtr camera in Items((byte*)scene + 408))
            {
                Camera_Update((Camera*)camera);
            }
            byte* drawObject = *(byte**)((byte*)scene + 396);
            if (drawObject != null && *(TYPE*)drawObject == TYPE.OBJECT_MODEL && Model_IsValid((Model*)drawObject))
            {
                foreach (IntPtr controller in Controllers(drawObject))
                {
                    MotionController_Update((MotionController*)controller, step);
                }
                NodeUpdate(*(Node**)(drawObject + 392), cob((DrawObject*)drawObject));
            }
        }
    }

    // ---- scenes: +24.. the colours and sizes of the general, grid and light settings, +288/+352
    // the light's pose, +372 the reflection texture, +396 the drawn object, +408 the cameras -----

    internal static Scene* Scene_Create(Manager* manager)
    {
        byte* s = NewBlock(640u, (TYPE)103u);
        Scene* scene = (Scene*)s;
        SetVector((float*)(s + 24), 0.3f, 0.3f, 0.3f, 1f);
        SetVector((float*)(s + 40), 0.5f, 0.5f, 0.5f, 1f);
        *(float*)(s + 56) = 10f;
        *(float*)(s + 60) = 100f;
        for (int color = 76; color <= 204; color += 16)
        {
            SetVector((float*)(s + color), 1f, 1f, 1f, 1f);
        }
        SetVector((float*)(s + 224), 1f, 1f, 0f, 1f);
        *(float*)(s + 220) = 1f;
        *(float*)(s + 240) = 1f;
        SetVector((float*)(s + 244), 0.2f, 0.2f, 0.2f, 0.5f);
        SetVector((float*)(s + 260), 1f, 1f, 1f, 1f);
        *(float*)(s + 368) = 1f;
        Scene_ResetLightPose(scene);
        cdu((std.bb*)(s + 372));
        PushPointer((int*)((byte*)manager + 56), scene);
        return scene;
    }

    internal static void Scene_Destroy(Scene* scene)
    {
        byte* s = (byte*)scene;
        Manager* manager = Manager_GetInstance();
        if (manager != null)
        {
            RemovePointer((int*)((byte*)manager + 56), scene);
        }
        Scene_SetDrawObject(scene, null);
        foreach (IntPtr camera in Items(s + 408))
        {
            Scene_RemoveCamera(scene, (Camera*)camera);
        }
        delete(*(int*)(s + 408));
        cds((std.bb*)(s + 372));
        delete(s);
    }

    internal static void Scene_SetReflectionTextureFileName(Scene* scene, string fileName)
    {
        AssignString((std.bb*)((byte*)scene + 372), fileName ?? "");
    }

    // ---- cameras: +16/+20 default and current distance, +24 the eye's offset from the target
    // +36, +112 view and +176 projection matrix, +240 pose, +256 eye, +268 direction, +280 fill
    // mode, +284 invisible selection, +288 what is drawn ----------------------------------------

    internal static Camera* Camera_Create(HWND__* hWnd)
    {
        byte* c = NewBlock(388u, TYPE.CAMERA);
        Camera* camera = (Camera*)c;
        *(float*)(c + 16) = 10f;
        *(float*)(c + 20) = 10f;
        Camera_SetFillMode(camera, _D3DFILLMODE.D3DFILL_SOLID);
        Camera_SetDrawType(camera, 7u);
        Camera_ResetRotation(camera);
        ckx(camera, hWnd);
        Camera_Update(camera);
        return camera;
    }

    internal static void Camera_Destroy(Camera* camera)
    {
        byte* c = (byte*)camera;
        Scene* scene = *(Scene**)(c + 4);
        if (scene != null)
        {
            Scene_RemoveCamera(scene, camera);
        }
        if (*(int*)(c + 8) != 0) che((uint)(*(int*)(c + 8) + 4));
        if (*(int*)(c + 12) != 0) che((uint)(*(int*)(c + 12) + 4));
        delete(c);
    }

    // Places the camera: the eye's offset from the target, the target and the pose.
    internal static void Camera_Initialize(Camera* camera, float* localPosition, float* target, float* pose)
    {
        byte* c = (byte*)camera;
        float distance = (float)Math.Sqrt(localPosition[0] * localPosition[0] + localPosition[1] * localPosition[1] + localPosition[2] * localPosition[2]);
        SetVector((float*)(c + 240), pose[0], pose[1], pose[2], pose[3]);
        memmove(c + 24, localPosition, 12u);
        memmove(c + 36, target, 12u);
        *(float*)(c + 16) = distance;
        *(float*)(c + 20) = distance;
        Camera_Update(camera);
    }

    // The eye (target plus offset), the direction to the target, the view matrix (left-handed,
    // row vectors) and the projection of the manager.
    static void Camera_Update(Camera* camera)
    {
        byte* c = (byte*)camera;
        float* offset = (float*)(c + 24);
        float* target = (float*)(c + 36);
        float* eye = (float*)(c + 256);
        float* direction = (float*)(c + 268);
        for (int i = 0; i < 3; i++)
        {
            eye[i] = target[i] + offset[i];
            direction[i] = -offset[i];
        }
        D3DXVec3Normalize((D3DXVECTOR3*)direction, (D3DXVECTOR3*)direction);
        D3DXVECTOR3 right, up;
        RotateVector(&right, (D3DXQUATERNION*)(c + 240), 1f, 0f, 0f);
        RotateVector(&up, (D3DXQUATERNION*)(c + 240), 0f, 1f, 0f);
        float* view = (float*)(c + 112);
        float* axes = stackalloc float[9] { right.x, right.y, right.z, up.x, up.y, up.z, direction[0], direction[1], direction[2] };
        for (int column = 0; column < 3; column++)
        {
            view[column] = axes[column * 3];
            view[4 + column] = axes[column * 3 + 1];
            view[8 + column] = axes[column * 3 + 2];
            view[12 + column] = -(eye[0] * axes[column * 3] + eye[1] * axes[column * 3 + 1] + eye[2] * axes[column * 3 + 2]);
            view[column * 4 + 3] = 0f;
        }
        view[15] = 1f;
        Manager* manager = Manager_GetInstance();
        if (manager != null)
        {
            memmove(c + 176, cyc(manager), 64u);
        }
    }

    // The world point under a pixel of a view of the given size, at depth 0 (near plane) to 1
    // (far plane).
    internal static void Camera_Unproject(Camera* camera, float x, float y, float depth, float width, float height, float* result)
    {
        byte* c = (byte*)camera;
        Manager* manager = Manager_GetInstance();
        float fovY = manager != null ? Manager_GetFovY(manager) : 45f, nearZ = manager != null ? Manager_GetNearZ(manager) : 1f, farZ = manager != null ? Manager_GetFarZ(manager) : 10000f;
        float ndcX = width > 0f ? 2f * x / width - 1f : 0f;
        float ndcY = height > 0f ? 1f - 2f * y / height : 0f;
        float viewZ = nearZ * farZ / (farZ - depth * (farZ - nearZ));
        float tan = (float)Math.Tan(fovY * Math.PI / 360.0);
        float viewX = ndcX * viewZ * tan * (height > 0f ? width / height : 1f);
        float viewY = ndcY * viewZ * tan;
        D3DXVECTOR3 right, up;
        RotateVector(&right, (D3DXQUATERNION*)(c + 240), 1f, 0f, 0f);
        RotateVector(&up, (D3DXQUATERNION*)(c + 240), 0f, 1f, 0f);
        float* eye = (float*)(c + 256);
        float* direction = (float*)(c + 268);
        result[0] = eye[0] + right.x * viewX + up.x * viewY + direction[0] * viewZ;
        result[1] = eye[1] + right.y * viewX + up.y * viewY + direction[1] * viewZ;
        result[2] = eye[2] + right.z * viewX + up.z * viewY + direction[2] * viewZ;
    }

    // The key of the mesh under a pixel of a view of the given size: the nearest mesh of the
    // scene's model whose bounding box the ray through the pixel meets; a hidden mesh only with
    // invisible selection (+284). 0 when none is met.
    internal static uint Camera_SelectMesh(Camera* camera, int x, int y, float width, float height)
    {
        byte* scene = *(byte**)((byte*)camera + 4);
        byte* model = scene != null ? *(byte**)(scene + 396) : null;
        if (model == null || (*(TYPE*)model != TYPE.OBJECT_MODEL && *(TYPE*)model != TYPE.MAP_MODEL) || !Model_IsValid((Model*)model))
        {
            return 0u;
        }
        float* from = stackalloc float[3];
        float* to = stackalloc float[3];
        Camera_Unproject(camera, x, y, 0f, width, height, from);
        Camera_Unproject(camera, x, y, 1f, width, height, to);
        uint key = 0u;
        float nearest = float.MaxValue;
        foreach (IntPtr node in Items(model + 344))
        {
            Mesh* mesh = NodeGetMesh((Node*)node);
            if (mesh == null || (!Mesh_GetState(mesh) && !Camera_GetInvisibleSelection(camera)))
            {
                continue;
            }
            for (BASE_SHAPE* box = *(BASE_SHAPE**)((byte*)node + 80); box != *(BASE_SHAPE**)((byte*)node + 84); box = (BASE_SHAPE*)((byte*)box + 84))
            {
                // The ray in the box's frame: along each of its axes, the part of the ray between
                // the two faces (slabs); the ray meets the box where all three parts overlap.
                float enter = 0f, leave = 1f;
                for (int i = 0; i < 3 && enter <= leave; i++)
                {
                    D3DXVECTOR3 axis;
                    RotateVector(&axis, &box->m_rotation, i == 0 ? 1f : 0f, i == 1 ? 1f : 0f, i == 2 ? 1f : 0f);
                    float* center = (float*)&box->m_position;
                    float start = (from[0] - center[0]) * axis.x + (from[1] - center[1]) * axis.y + (from[2] - center[2]) * axis.z;
                    float step = (to[0] - from[0]) * axis.x + (to[1] - from[1]) * axis.y + (to[2] - from[2]) * axis.z;
                    float half = ((float*)&box->m_halfExtents)[i];
                    if (Math.Abs(step) < 1e-9f)
                    {
                        if (Math.Abs(start) > half) enter = 2f;
                        continue;
                    }
                    float t0 = (-half - start) / step, t1 = (half - start) / step;
                    enter = Math.Max(enter, Math.Min(t0, t1));
                    leave = Math.Min(leave, Math.Max(t0, t1));
                }
                if (enter <= leave && enter < nearest)
                {
                    nearest = enter;
                    key = Mesh_GetKey(mesh);
                }
            }
        }
        return key;
    }
}

internal unsafe partial class Module1
{
    // ---- models (480 bytes): the draw object (+8 disable count, +12 world matrix, +92 material
    // slots), +120 valid, +124 the file it is saved to, +148 its name, +172 the last mesh key,
    // +176 frames per second, +248 a map model's terrain, +344 all nodes, +376 the motion
    // controllers, +392 the root node, +400 the controller of unassigned motions, +424..464 the
    // root transform, +464 the bounding boxes, +476 an object model's actor --------------------

    internal static Model* Model_Create(TYPE type)
    {
        byte* m = NewBlock(480u, type);
        cod((DrawObject*)m);
        cdu((std.bb*)(m + 124));
        cdu((std.bb*)(m + 148));
        int* axis = (int*)(m + 432), targetAxis = (int*)(m + 452);
        for (int i = 0; i < 3; i++)
        {
            axis[i] = targetAxis[i] = (int)MOTION_RT_VECTOR.POSITIVE_X + 2 * i;
        }
        *(MOTION_RT_HORIZONAL*)(m + 444) = MOTION_RT_HORIZONAL.MOTION_RT_HORIZONTAL_XZ;
        *(MOTION_RT_VERTICAL*)(m + 448) = MOTION_RT_VERTICAL.Y;
        if (type == TYPE.OBJECT_MODEL)
        {
            *(Design.Actor**)(m + 476) = Design.Actor.Create();
            *(MotionController**)(m + 400) = MotionController_Create((ObjectModel*)m, false, "");
        }
        else
        {
            *(Design.Terrain**)(m + 248) = Design.Terrain.Create();
        }
        return (Model*)m;
    }

    internal static void Model_Destroy(Model* model)
    {
        byte* m = (byte*)model;
        if (*(TYPE*)m == TYPE.OBJECT_MODEL)
        {
            DestroyModel((ObjectModel*)m);
            foreach (IntPtr controller in Items(m + 376))
            {
                MotionController_Destroy((MotionController*)controller);
            }
            MotionController_Destroy(*(MotionController**)(m + 400));
        }
        else
        {
            Terrain_ReleaseParts(*(Design.Terrain**)(m + 248));
            delete(*(int*)(m + 248));
        }
        if (*(int*)(m + 392) != 0)
        {
            Node_Destroy(*(Node**)(m + 392));
        }
        foreach (IntPtr slot in Items(m + 92))
        {
            MaterialSlot_Destroy((MaterialSlot*)slot);
        }
        DestroyShapes(m + 464);
        delete(*(int*)(m + 92));
        delete(*(int*)(m + 344));
        delete(*(int*)(m + 376));
        cds((std.bb*)(m + 124));
        cds((std.bb*)(m + 148));
        delete(m);
    }

    internal static std.bb* Model_GetFilePath(Model* model) { return (std.bb*)((byte*)model + 124); }
    internal static char* Model_GetName(Model* model) { return CStr((std.bb*)((byte*)model + 148)); }
    internal static Node* Model_GetRootNode(Model* model) { return *(Node**)((byte*)model + 392); }
    internal static MotionController* ObjectModel_GetUnassignedMotionController(ObjectModel* model) { return *(MotionController**)((byte*)model + 400); }
    internal static Design.Terrain* MapModel_GetTerrain(MapModel* model) { return *(Design.Terrain**)((byte*)model + 248); }

    // Model::Import: reads the file through the FBX importer and builds the model's node tree,
    // one node per model of the file: a mesh node gets a mesh with a key, the material slots of
    // its materials and a bounding box of its vertices (moved by the scaling, the rotation in
    // degrees and the translation); every node gets a design part; the model gets a bounding box
    // of all its vertices. False when the file cannot be read.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool Model_Import(Model* model, string path, float scaling, float* rotation, float* translation, float framesPerSec)
    {
        byte* m = (byte*)model;
        FBX* fbx = (FBX*)NewBlock(72u, TYPE.FBX);
        *(int*)((byte*)fbx + 20) = (int)FbxImportScene(path);
        fbxsdk_2015_1.FbxNode* root = cpm(fbx);
        if (root == null || *(int*)(m + 392) != 0)
        {
            delete(fbx);
            return false;
        }
        AssignString((std.bb*)(m + 148), Path.GetFileNameWithoutExtension(path));
        *(float*)(m + 176) = framesPerSec;
        D3DXVECTOR3 radians = new D3DXVECTOR3 { x = rotation[0] * (float)Math.PI / 180f, y = rotation[1] * (float)Math.PI / 180f, z = rotation[2] * (float)Math.PI / 180f };
        D3DXQUATERNION turn;
        cpz(&radians, &turn);
        List<float> vertices = new List<float>();
        Node* rootNode = ImportNode(model, root, null, scaling, &turn, translation, vertices);
        if (*(TYPE*)m == TYPE.OBJECT_MODEL)
        {
            SetModelNode((ObjectModel*)m, rootNode);
        }
        else
        {
            *(Node**)(m + 392) = rootNode;
        }
        if (vertices.Count != 0)
        {
            FitShape(m + 464, ManagedString((std.bb*)(m + 148)), vertices);
        }
        if (*(TYPE*)m == TYPE.OBJECT_MODEL)
        {
            ImportMotions(fbx, (ObjectModel*)m, root, framesPerSec);
        }
        FbxDestroyScene(root);
        delete(fbx);
        return true;
    }

    // Each animation stack of the file becomes a motion of the controller of unassigned motions:
    // its name, its length in frames (the loop range spans it) and the curves of the nodes it
    // animates.
    static void ImportMotions(FBX* fbx, ObjectModel* model, fbxsdk_2015_1.FbxNode* root, float framesPerSec)
    {
        for (int i = 0; i < root->StackCount; i++)
        {
            fbxsdk_2015_1.FbxAnimStack* stack = root->Stacks[i];
            Motion* motion = MotionController_CreateMotion(*(MotionController**)((byte*)model + 400), stack->Name, framesPerSec);
            float length = (float)((stack->Stop - stack->Start) / 46186158000.0 * framesPerSec);
            *(float*)((byte*)motion + 100) = length;
            *(float*)((byte*)motion + 108) = length;
            cpo(fbx, (fbxsdk_2015_1.FbxTime.EMode)0, root, stack->Layer, motion);
        }
    }

    static Node* ImportNode(Model* model, fbxsdk_2015_1.FbxNode* source, Node* parent, float scaling, D3DXQUATERNION* turn, float* translation, List<float> all)
    {
        byte* m = (byte*)model;
        byte* n = NewBlock(468u, TYPE.GRAPHICS_NODE);
        Node* node = (Node*)n;
        *(int*)(n + 8) = (int)((*(int**)(m + 348) - *(int**)(m + 344)));
        cdu((std.bb*)(n + 12), source->Name);
        *(Node**)(n + 36) = parent;
        *(Node.ATTRIBUTE*)(n + 52) = (Node.ATTRIBUTE)source->Attribute;
        *(int*)(n + 56) = -1;
        foreach (int pose in new[] { 92, 196, 300 })
        {
            SetVector((float*)(n + pose), 1f, 1f, 1f, 0f);
            SetVector((float*)(n + pose + 12), 0f, 0f, 0f, 1f);
        }
        PushPointer((int*)(m + 344), node);
        if (parent != null)
        {
            PushPointer((int*)((byte*)parent + 40), node);
        }
        if (source->Attribute == (int)Node.ATTRIBUTE.MESH)
        {
            byte* mesh = NewBlock(40u, TYPE.MESH);
            int key = ++*(int*)(m + 172);
            Mesh_SetKey((Mesh*)mesh, (uint)key);
            Mesh_SetState((Mesh*)mesh, true);
            NodeSetMesh(node, key - 1, (Mesh*)mesh);
            for (int i = 0; i < source->MaterialCount; i++)
            {
                PushPointer((int*)(mesh + 28), (void*)ImportMaterialSlot(model, source->Materials[i]));
            }
        }
        // A mesh's box fits its vertices, a bone's the vertices its skin weights; a node with a
        // box has a design part (dynamics).
        List<float> vertices = new List<float>();
        for (int i = 0; i < source->VertexCount; i++)
        {
            float* v = source->Vertices + i * 3;
            D3DXVECTOR3 turned;
            RotateVector(&turned, turn, v[0] * scaling, v[1] * scaling, v[2] * scaling);
            vertices.Add(turned.x + translation[0]);
            vertices.Add(turned.y + translation[1]);
            vertices.Add(turned.z + translation[2]);
        }
        if (vertices.Count != 0)
        {
            FitShape(n + 80, new string(source->Name), vertices);
            NodeSetPartDesigner(node, Design.Part.Create());
            if (source->Attribute == (int)Node.ATTRIBUTE.MESH) all.AddRange(vertices);
        }
        for (int i = 0; i < source->ChildCount; i++)
        {
            ImportNode(model, ftt(source, i), node, scaling, turn, translation, all);
        }
        NodeUpdate(node, parent != null ? NodeGetWorldMatrix(parent) : null);
        return node;
    }

    // The index of the model's slot of the material, made on first use with the material as its
    // default material.
    static int ImportMaterialSlot(Model* model, fbxsdk_2015_1.FbxSurfaceMaterial* source)
    {
        DrawObject* drawObject = (DrawObject*)model;
        string name = new string(source->Name);
        for (uint i = 0u; i < DrawObject_GetMaterialSlotCount(drawObject); i++)
        {
            if (ManagedString((std.bb*)((byte*)DrawObject_GetMaterialSlot(drawObject, i) + 12)) == name)
            {
                return (int)i;
            }
        }
        MaterialSlot* slot = MaterialSlot_Create(drawObject, source->Name);
        Material* material = MaterialSlot_GetDefaultMaterial(slot);
        SetVector((float*)Material_GetDiffuseColor(material), source->R, source->G, source->B, source->A);
        dqh(material, source->TextureFileName);
        return (int)DrawObject_GetMaterialSlotCount(drawObject) - 1;
    }

    // The mesh's slots (their indexes in the model's list).
    internal static int Mesh_GetMaterialSlotCount(Mesh* mesh) { return (int)(*(int**)((byte*)mesh + 32) - *(int**)((byte*)mesh + 28)); }
    internal static int Mesh_GetMaterialSlotIndex(Mesh* mesh, int index) { return (*(int**)((byte*)mesh + 28))[index]; }

    static void Node_Destroy(Node* node)
    {
        byte* n = (byte*)node;
        for (int i = NodeGetChildCount(node) - 1; i >= 0; i--)
        {
            Node_Destroy(Node_GetChild(node, i));
        }
        byte* mesh = (byte*)NodeGetMesh(node);
        if (mesh != null)
        {
            delete(*(int*)(mesh + 28));
            delete(mesh);
        }
        if (NodeGetPartDesigner(node) != null) Design.Basic_Destroy((Design.Basic*)NodeGetPartDesigner(node));
        DestroyShapes(n + 80);
        delete(*(int*)(n + 40));
        cds((std.bb*)(n + 12));
        delete(n);
    }

    static void DestroyShapes(byte* shapes)
    {
        DestroyRange((std.ue*)shapes, *(BASE_SHAPE**)shapes, *(BASE_SHAPE**)(shapes + 4));
        delete(*(int*)shapes);
    }

    // Puts one bounding box of the points into the vector of boxes: the points' centre, their
    // axes of spread (the eigenvectors of their covariance) and the half sizes along those axes.
    static void FitShape(byte* shapes, string name, List<float> points)
    {
        int count = points.Count / 3;
        float* xyz = (float*)@new((uint)(points.Count * 4));
        for (int i = 0; i < points.Count; i++)
        {
            xyz[i] = points[i];
        }
        int* list = stackalloc int[3] { (int)xyz, (int)(xyz + count * 3), (int)(xyz + count * 3) };
        byte* ctx = stackalloc byte[192];
        ZeroMemory(ctx, 192u);
        AccumulateCenter((std.ib*)list, (Node.SHAPE_CONTEXT*)ctx);
        FinishCenter((Node.SHAPE_CONTEXT*)ctx);
        AccumulateCovariance((std.ib*)list, (Node.SHAPE_CONTEXT*)ctx);
        float* sums = (float*)(ctx + 16), cov = (float*)(ctx + 40), axes = (float*)(ctx + 104);
        int[] at = { 0, 5, 10, 1, 2, 6 };
        for (int i = 0; i < 6; i++)
        {
            cov[at[i]] = sums[i];
            cov[at[i] % 4 * 4 + at[i] / 4] = sums[i];
        }
        cov[15] = axes[0] = axes[5] = axes[10] = axes[15] = 1f;
        // Jacobi rotations until the covariance is diagonal; the rotations gather in the axes.
        for (int iteration = 0; iteration < 50; iteration++)
        {
            int p, q;
            if (FindMaxOffDiagonal((D3DXMATRIX*)cov, &p, &q) < 1e-9f)
            {
                break;
            }
            double theta = (cov[q * 5] - cov[p * 5]) / (2.0 * cov[p * 4 + q]);
            double t = (theta >= 0 ? 1.0 : -1.0) / (Math.Abs(theta) + Math.Sqrt(theta * theta + 1.0));
            float c = (float)(1.0 / Math.Sqrt(t * t + 1.0)), s = (float)(t * c);
            for (int k = 0; k < 3; k++)
            {
                float kp = cov[k * 4 + p], kq = cov[k * 4 + q];
                cov[k * 4 + p] = c * kp - s * kq;
                cov[k * 4 + q] = s * kp + c * kq;
            }
            for (int k = 0; k < 3; k++)
            {
                float pk = cov[p * 4 + k], qk = cov[q * 4 + k];
                cov[p * 4 + k] = c * pk - s * qk;
                cov[q * 4 + k] = s * pk + c * qk;
                float vp = axes[k * 4 + p], vq = axes[k * 4 + q];
                axes[k * 4 + p] = c * vp - s * vq;
                axes[k * 4 + q] = s * vp + c * vq;
            }
        }
        // A right-handed frame, so that the axes are a rotation.
        float det = axes[0] * (axes[5] * axes[10] - axes[6] * axes[9]) - axes[1] * (axes[4] * axes[10] - axes[6] * axes[8]) + axes[2] * (axes[4] * axes[9] - axes[5] * axes[8]);
        if (det < 0f)
        {
            axes[2] = -axes[2];
            axes[6] = -axes[6];
            axes[10] = -axes[10];
        }
        float* min = (float*)(ctx + 168), max = (float*)(ctx + 180);
        for (int i = 0; i < 3; i++)
        {
            min[i] = float.MaxValue;
            max[i] = -float.MaxValue;
        }
        AccumulateBounds((std.ib*)list, (Node.SHAPE_CONTEXT*)ctx);
        delete(xyz);
        BASE_SHAPE* shape = (BASE_SHAPE*)NewBlock(84u, 0);
        cdu((std.bb*)shape);
        AssignString((std.bb*)shape, name);
        for (int i = 0; i < 3; i++)
        {
            float middle = (min[i] + max[i]) * 0.5f;
            ((float*)&shape->m_halfExtents)[i] = (max[i] - min[i]) * 0.5f;
            for (int k = 0; k < 3; k++)
            {
                ((float*)&shape->m_position)[k] += axes[k * 4 + i] * middle;
            }
        }
        // The rotation that turns the box's axes into the model's: the quaternion of the axes.
        float trace = axes[0] + axes[5] + axes[10];
        D3DXQUATERNION* r = &shape->m_rotation;
        if (trace > 0f)
        {
            float w = (float)Math.Sqrt(trace + 1f) * 2f;
            r->w = w / 4f;
            r->x = (axes[9] - axes[6]) / w;
            r->y = (axes[2] - axes[8]) / w;
            r->z = (axes[4] - axes[1]) / w;
        }
        else
        {
            int i = axes[0] >= axes[5] && axes[0] >= axes[10] ? 0 : (axes[5] >= axes[10] ? 1 : 2);
            int j = (i + 1) % 3, k = (i + 2) % 3;
            float w = (float)Math.Sqrt(1f + axes[i * 5] - axes[j * 5] - axes[k * 5]) * 2f;
            float* v = (float*)r;
            v[i] = w / 4f;
            v[j] = (axes[j * 4 + i] + axes[i * 4 + j]) / w;
            v[k] = (axes[k * 4 + i] + axes[i * 4 + k]) / w;
            r->w = (axes[k * 4 + j] - axes[j * 4 + k]) / w;
        }
        *(int*)shapes = *(int*)(shapes + 4) = *(int*)(shapes + 8) = (int)shape;
        *(int*)(shapes + 4) += 84;
        *(int*)(shapes + 8) += 84;
    }

    // A bounding box's rotation as angles in degrees about X, Y and Z.
    internal static void Shape_GetDegreeRotation(BASE_SHAPE* shape, float* degrees)
    {
        D3DXVECTOR3 radians;
        cfx(&radians, &shape->m_rotation);
        degrees[0] = radians.x * 180f / (float)Math.PI;
        degrees[1] = radians.y * 180f / (float)Math.PI;
        degrees[2] = radians.z * 180f / (float)Math.PI;
    }

    // A new bounding box that copies the box (for a box taken on its own).
    internal static BASE_SHAPE* Shape_Copy(BASE_SHAPE* source)
    {
        BASE_SHAPE* shape = (BASE_SHAPE*)@new(84u);
        memmove(shape, source, 84u);
        cdu((std.bb*)shape, CStr((std.bb*)source));
        return shape;
    }

    // Object and map model import finalize: the model's device resources would be made here; it
    // is valid once it has its node tree.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool Model_ImportFinalize(Model* model)
    {
        bool valid = *(int*)((byte*)model + 392) != 0;
        *(int*)((byte*)model + 120) = valid ? 1 : 0;
        return valid;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool MapModel_ImportFinalize(MapModel* model)
    {
        return Model_ImportFinalize((Model*)model);
    }

    // Every node back to its default pose.
    internal static void ObjectModel_ResetPose(ObjectModel* model)
    {
        foreach (IntPtr node in Items((byte*)model + 344))
        {
            byte* n = (byte*)node;
            memmove(n + 92, n + 196, 40u);
            memmove(n + 300, n + 196, 40u);
        }
        Node* root = *(Node**)((byte*)model + 392);
        if (root != null)
        {
            NodeUpdate(root, null);
        }
    }

    // Root transform: the node the root motion follows, by name.
    internal static string ObjectModel_GetRootNodeName(ObjectModel* model)
    {
        int index = *(int*)((byte*)model + 428);
        int* nodes = *(int**)((byte*)model + 344);
        return nodes != null && index < (*(int**)((byte*)model + 348) - nodes) ? new string(Node_GetName((Node*)nodes[index])) : "";
    }

    internal static void ObjectModel_SetRootNodeName(ObjectModel* model, string name)
    {
        int index = 0;
        foreach (IntPtr node in Items((byte*)model + 344))
        {
            if (new string(Node_GetName((Node*)node)) == name)
            {
                SetMotionRootNodeIndex(model, index);
                return;
            }
            index++;
        }
        SetMotionRootNodeIndex(model, -1);
    }

    // ObjectModel::UpdateRootTransform: rebuilds the motions' root motion curves from the root
    // node's curve under the root transform settings. The FBX importer reads no curve keys, so
    // no curve has keys to rebuild from.
    internal static void ObjectModel_UpdateRootTransform(ObjectModel* model)
    {
    }

    // ---- material slots (80 bytes): +4 owner, +12 the name it was imported with, +36 its name,
    // +60 materials, +72 default and +76 active material -----------------------------------------

    internal static MaterialSlot* MaterialSlot_Create(DrawObject* owner, char* pName)
    {
        byte* s = NewBlock(80u, TYPE.GRAPHICS_MATERIAL_SLOT);
        MaterialSlot* slot = (MaterialSlot*)s;
        *(DrawObject**)(s + 4) = owner;
        cdu((std.bb*)(s + 12), pName);
        cdu((std.bb*)(s + 36));
        MaterialSlot_SetName(slot, pName);
        PushPointer((int*)((byte*)owner + 92), slot);
        Material* material = Material_Create(slot, pName, true);
        *(Material**)(s + 72) = material;
        *(Material**)(s + 76) = material;
        Material_SetActive(material, true);
        return slot;
    }

    static void MaterialSlot_Destroy(MaterialSlot* slot)
    {
        byte* s = (byte*)slot;
        foreach (IntPtr material in Items(s + 60))
        {
            Material_Destroy((Material*)material);
        }
        delete(*(int*)(s + 60));
        cds((std.bb*)(s + 12));
        cds((std.bb*)(s + 36));
        delete(s);
    }

    // MaterialSlot::AddMaterial: a new material with the slot's imported name (made unique).
    internal static Material* MaterialSlot_AddMaterial(MaterialSlot* slot)
    {
        return Material_Create(slot, CStr((std.bb*)((byte*)slot + 12)), false);
    }

    // MaterialSlot::RemoveMaterial: the default material stays; removing the active material
    // makes the default one active.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool MaterialSlot_RemoveMaterial(MaterialSlot* slot, Material* material)
    {
        if (material == MaterialSlot_GetDefaultMaterial(slot) || !RemovePointer((int*)((byte*)slot + 60), material))
        {
            return false;
        }
        if (material == MaterialSlot_GetActiveMaterial(slot))
        {
            MaterialSlot_SetActiveMaterial(slot, MaterialSlot_GetDefaultMaterial(slot));
        }
        Material_Destroy(material);
        return true;
    }

    // ---- materials (448 bytes), laid out as the Material_* functions and the
    // Module1.MaterialProperties accessors read them; +20 the name it was made with, +44 its name
    // (unique in its slot), +68 the file it is saved to -----------------------------------------

    static Material* Material_Create(MaterialSlot* slot, char* pName, bool isDefault)
    {
        byte* m = NewBlock(448u, TYPE.GRAPHICS_MATERIAL);
        Material* material = (Material*)m;
        *(MaterialSlot**)(m + 4) = slot;
        m[8] = 1;
        m[16] = (byte)(isDefault ? 1 : 0);
        foreach (int text in new[] { 20, 44, 68, 160, 244, 316, 344 })
        {
            cdu((std.bb*)(m + text));
        }
        dol(material, pName);
        PushPointer((int*)((byte*)slot + 60), material);
        Material_SetName(material, pName);
        SetVector((float*)(m + 96), 0.2f, 0.2f, 0.2f, 1f);
        *(BLEND_MODE*)(m + 116) = BLEND_MODE.NORMAL;
        m[129] = m[130] = 1;
        *(float*)(m + 136) = 2f;
        SetVector((float*)(m + 144), 1f, 1f, 1f, 1f);
        *(float*)(m + 192) = 0.5f;
        *(float*)(m + 200) = 2f;
        *(float*)(m + 204) = 1f;
        SetVector((float*)(m + 212), 1f, 1f, 1f, 1f);
        *(float*)(m + 228) = 10f;
        *(float*)(m + 232) = 1f;
        *(float*)(m + 236) = 0.5f;
        *(float*)(m + 240) = 0.5f;
        *(float*)(m + 276) = 1f;
        *(float*)(m + 280) = 1f;
        *(float*)(m + 288) = 1f;
        *(float*)(m + 292) = 0.5f;
        SetVector((float*)(m + 296), 0f, 0f, 0f, 1f);
        *(float*)(m + 312) = 1f;
        *(float*)(m + 376) = 0.03f;
        *(int*)(m + 380) = 4;
        *(float*)(m + 408) = 1f;
        *(float*)(m + 416) = 0.5f;
        Material_SetTextureAddress(material, _D3DTEXTUREADDRESS.D3DTADDRESS_WRAP);
        Material_SetTextureFilter(material, _D3DTEXTUREFILTERTYPE.D3DTEXF_LINEAR);
        m[440] = m[441] = 1;
        return material;
    }

    static void Material_Destroy(Material* material)
    {
        byte* m = (byte*)material;
        if (Material_GetShaderType(material) == SHADER_TYPE.MATERIAL && Manager_GetInstance() != null)
        {
            dbm(Manager_GetInstance(), material);
        }
        foreach (int texture in new[] { 184, 268, 340, 368 })
        {
            if (*(int*)(m + texture) != 0)
            {
                che((uint)(*(int*)(m + texture) + 4));
            }
        }
        foreach (int text in new[] { 20, 44, 68, 160, 244, 316, 344 })
        {
            cds((std.bb*)(m + text));
        }
        delete(m);
    }

    internal static char* Material_GetDefaultName(Material* material) { return CStr((std.bb*)((byte*)material + 20)); }
    internal static char* Material_GetName(Material* material) { return CStr((std.bb*)((byte*)material + 44)); }
    internal static char* Material_GetSaveFilePath(Material* material) { return CStr((std.bb*)((byte*)material + 68)); }
    internal static void Material_SetSaveFilePath(Material* material, char* pFilePath) { ceh((std.bb*)((byte*)material + 68), pFilePath); }
    internal static char* Material_GetTextureFileName(Material* material, int offset) { return CStr((std.bb*)((byte*)material + offset)); }
    internal static float Material_GetDiffuseFresnelRatio(Material* material) { return *(float*)((byte*)material + 192); }
    internal static void Material_SetDiffuseFresnelRatio(Material* material, float ratio) { *(float*)((byte*)material + 192) = ratio; }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool Material_GetShadowCast(Material* material) { return *((byte*)material + 441) != 0; }
    internal static void Material_SetShadowCast(Material* material, [MarshalAs(UnmanagedType.U1)] bool state) { *((byte*)material + 441) = (byte)(state ? 1 : 0); }
    internal static void Material_SetWaveDir(Material* material, WAVE_DIR dir) { *(WAVE_DIR*)((byte*)material + 388) = dir; }

    // ---- motion controllers (88 bytes): +4 model, +8 assigned, +12 name, +36 priority, +48
    // motions, +72 current motion, +76 state, +80/+84 times -------------------------------------

    static MotionController* MotionController_Create(ObjectModel* model, bool assigned, string name)
    {
        byte* c = NewBlock(88u, TYPE.GRAPHICS_MOTION_CONTROLLER);
        MotionController* controller = (MotionController*)c;
        *(ObjectModel**)(c + 4) = model;
        c[8] = (byte)(assigned ? 1 : 0);
        cdu((std.bb*)(c + 12));
        *(MOTION_STATE*)(c + 76) = MOTION_STATE.STOP;
        if (assigned)
        {
            PushPointer((int*)((byte*)model + 376), controller);
            fixed (char* pName = name)
            {
                MotionController_ChangeName(controller, pName);
            }
        }
        return controller;
    }

    // ObjectModel::AddMotionController: a controller named "MotionController" (made unique).
    internal static MotionController* ObjectModel_AddMotionController(ObjectModel* model)
    {
        return MotionController_Create(model, true, "MotionController");
    }

    // ObjectModel::RemoveMotionController: the controller leaves the model; the last release of
    // it frees it.
    internal static void ObjectModel_RemoveMotionController(ObjectModel* model, MotionController* controller)
    {
        if (RemovePointer((int*)((byte*)model + 376), controller))
        {
            *(ObjectModel**)((byte*)controller + 4) = null;
        }
    }

    static void MotionController_Destroy(MotionController* controller)
    {
        byte* c = (byte*)controller;
        foreach (IntPtr motion in Items(c + 48))
        {
            Motion_Destroy((Motion*)motion);
        }
        delete(*(int*)(c + 48));
        cds((std.bb*)(c + 12));
        delete(c);
    }

    static void Motion_Destroy(Motion* motion)
    {
        byte* m = (byte*)motion;
        foreach (IntPtr curve in Items(m + 116))
        {
            cds((std.bb*)((byte*)curve + 8));
            delete((void*)curve);
        }
        cds((std.bb*)(m + 12));
        cds((std.bb*)(m + 36));
        cds((std.bb*)(m + 60));
        delete(*(int*)(m + 116));
        delete(m);
    }

    // The managed wrappers let go: a controller no model holds, and a motion no controller holds,
    // are freed; the others stay with their model.
    internal static void MotionController_Release(MotionController* controller)
    {
        if (*(ObjectModel**)((byte*)controller + 4) == null)
        {
            MotionController_Destroy(controller);
        }
    }

    internal static void Motion_Release(Motion* motion)
    {
        if (*(MotionController**)((byte*)motion + 8) == null)
        {
            Motion_Destroy(motion);
        }
    }

    internal static void Motion_SetSaveFilePath(Motion* motion, char* pFilePath) { ceh((std.bb*)((byte*)motion + 60), pFilePath); }

    // ---- terrain import: the parts of the map collision are the materials of the file's meshes
    // (name, diffuse colour, diffuse texture file), each with the physics material put on it ----

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool Terrain_Import(Design.Terrain* terrain, string path)
    {
        fbxsdk_2015_1.FbxNode* root = FbxImportScene(path);
        if (root == null)
        {
            return false;
        }
        Terrain_ReleaseParts(terrain);
        List<IntPtr> materials = new List<IntPtr>();
        CollectMaterials(root, materials);
        terrain->parts = (byte*)@new((uint)Math.Max(materials.Count * 80, 4));
        foreach (IntPtr item in materials)
        {
            fbxsdk_2015_1.FbxSurfaceMaterial* material = (fbxsdk_2015_1.FbxSurfaceMaterial*)item;
            byte* part = terrain->parts + terrain->partCount++ * 80;
            ZeroMemory(part + 64, 16u);
            cdu((std.bb*)part, material->Name);
            SetVector((float*)(part + 24), material->R, material->G, material->B, material->A);
            cdu((std.bb*)(part + 40), material->TextureFileName);
        }
        terrain->imported = 1;
        FbxDestroyScene(root);
        return true;
    }

    // The physics material of a part.
    internal static void Terrain_SetPartMaterial(Design.Terrain* terrain, int index, float friction, float restitution, int identifier, int attributes)
    {
        byte* part = Terrain_GetPart(terrain, index);
        *(float*)(part + 64) = friction;
        *(float*)(part + 68) = restitution;
        *(int*)(part + 72) = identifier;
        *(int*)(part + 76) = attributes;
    }

    static void CollectMaterials(fbxsdk_2015_1.FbxNode* node, List<IntPtr> materials)
    {
        for (int i = 0; i < node->MaterialCount; i++)
        {
            if (!materials.Exists(m => new string(((fbxsdk_2015_1.FbxSurfaceMaterial*)m)->Name) == new string(node->Materials[i]->Name)))
            {
                materials.Add((IntPtr)node->Materials[i]);
            }
        }
        for (int i = 0; i < ftu(node, false); i++)
        {
            CollectMaterials(ftt(node, i), materials);
        }
    }
}

internal unsafe partial class Module1
{
    // ---- the files the engine saves, as XML: each value as an element (materials, motions) or
    // an attribute (models), numbers with the invariant culture, enum values as their numbers,
    // colours and vectors as "x, y, z, w" ------------------------------------------------------

    // What a material file (.mtl) carries: name, offset and kind (s text, f number, i whole
    // number, b flag, v colour).
    static readonly (string Name, int Offset, char Kind)[] MaterialFields =
    {
        ("name", 44, 's'), ("defaultName", 20, 's'), ("default", 16, 'b'), ("shaderType", 92, 'i'),
        ("ambientColor", 96, 'v'), ("transparency", 112, 'b'), ("blendMode", 116, 'i'), ("softEdge", 120, 'b'),
        ("bothLighting", 128, 'b'), ("zWrite", 129, 'b'), ("backculling", 130, 'b'), ("transparencyMethod", 132, 'i'),
        ("softEdgeTickness", 136, 'f'), ("diffuseType", 140, 'i'), ("diffuseColor", 144, 'v'), ("diffuseTexture", 160, 's'),
        ("diffuseFresnel", 188, 'b'), ("diffuseFresnelRatio", 192, 'f'), ("rimLighting", 196, 'b'), ("rimLightingHardness", 200, 'f'),
        ("rimLightingScale", 204, 'f'), ("specularType", 208, 'i'), ("specularColor", 212, 'v'), ("specularHardness", 228, 'f'),
        ("specularScale", 232, 'f'), ("cookTorranceFresnel", 236, 'f'), ("cookTorranceRoughness", 240, 'f'), ("specularTexture", 244, 's'),
        ("reflectType", 272, 'i'), ("reflectIntensity", 276, 'f'), ("reflectScale", 280, 'f'), ("reflectBias", 284, 'f'),
        ("reflectExprosure", 288, 'f'), ("reflectBumpRatio", 292, 'f'), ("emissiveColor", 296, 'v'), ("emissiveScale", 312, 'f'),
        ("emissiveTexture", 316, 's'), ("bumpTexture", 344, 's'), ("bumpType", 372, 'i'), ("parallaxHeightScale", 376, 'f'),
        ("parallaxSample", 380, 'i'), ("waveType", 384, 'i'), ("waveDir", 388, 'i'), ("waveVelocity", 400, 'f'),
        ("waveUVOffset", 404, 'f'), ("waveGap", 408, 'f'), ("waveInvert", 412, 'b'), ("waveRefraction", 416, 'f'),
        ("textureAddress", 432, 'i'), ("textureFilter", 436, 'i'), ("shadowReceive", 440, 'b'), ("shadowCast", 441, 'b'),
    };

    // What a motion file (.mot) carries.
    static readonly (string Name, int Offset, char Kind)[] MotionFields =
    {
        ("name", 36, 's'), ("defaultName", 12, 's'), ("default", 84, 'b'), ("framesPerSec", 96, 'f'), ("length", 100, 'f'),
        ("speed", 88, 'f'), ("blendRatio", 92, 'f'), ("loop", 112, 'b'), ("loopStartTime", 104, 'f'), ("loopEndTime", 108, 'f'),
        ("rootTransform", 128, 'i'),
    };

    static string FieldText(byte* obj, int offset, char kind)
    {
        switch (kind)
        {
            case 's': return ManagedString((std.bb*)(obj + offset));
            case 'f': return Text(*(float*)(obj + offset));
            case 'i': return (*(int*)(obj + offset)).ToString(CultureInfo.InvariantCulture);
            case 'b': return obj[offset] != 0 ? "true" : "false";
            default: return Text((float*)(obj + offset), 4);
        }
    }

    static void WriteFields(XmlWriter w, byte* obj, (string Name, int Offset, char Kind)[] fields)
    {
        foreach (var field in fields)
        {
            w.WriteElementString(field.Name, FieldText(obj, field.Offset, field.Kind));
        }
    }

    // A file name as given, or under the root directory when relative.
    static string SavePath(std.bb* path)
    {
        string file = ManagedString(path);
        Manager* manager = Manager_GetInstance();
        return file.Length == 0 || manager == null ? file : Path.Combine(new string(Manager_GetRootDirectoryPath(manager)), file);
    }

    // DrawObject::SaveMaterials: each material with a file to save to (.mtl).
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool DrawObject_SaveMaterials(DrawObject* drawObject)
    {
        bool saved = true;
        foreach (IntPtr slot in Items((byte*)drawObject + 92))
        {
            foreach (IntPtr material in Items((byte*)slot + 60))
            {
                string path = SavePath((std.bb*)((byte*)material + 68));
                if (path.Length != 0)
                {
                    saved &= WriteXml(path, "material", w => WriteFields(w, (byte*)material, MaterialFields));
                }
            }
        }
        return saved;
    }

    // ObjectModel::SaveMotions: each motion with a file to save to (.mot), with its curves.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ObjectModel_SaveMotions(ObjectModel* model)
    {
        bool saved = true;
        foreach (IntPtr controller in Controllers((byte*)model))
        {
            foreach (IntPtr motion in Items((byte*)controller + 48))
            {
                string path = SavePath((std.bb*)((byte*)motion + 60));
                if (path.Length != 0)
                {
                    saved &= WriteXml(path, "motion", w =>
                    {
                        WriteFields(w, (byte*)motion, MotionFields);
                        foreach (IntPtr curve in Items((byte*)motion + 116))
                        {
                            w.WriteStartElement("curve");
                            w.WriteAttributeString("linkNodeName", new string(CStr((std.bb*)((byte*)curve + 8))));
                            w.WriteAttributeString("enabled", MotionCurve_IsEnabled((MotionCurve*)curve) ? "true" : "false");
                            w.WriteEndElement();
                        }
                    });
                }
            }
        }
        return saved;
    }

    // Model::Save: the model file (.mam for an object model, .mtm for a map model) at the model's
    // file path: its node tree (names, kinds, mesh keys and visibility, bounding boxes, the design
    // of each node's part), its material slots with their active material, and for an object
    // model the actor's design, the root transform and the motion controllers with their motions;
    // for a map model the terrain's parts. False without a file path or when it cannot be written.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool Model_Save(Model* model)
    {
        byte* m = (byte*)model;
        string path = SavePath((std.bb*)(m + 124));
        bool objectModel = *(TYPE*)m == TYPE.OBJECT_MODEL;
        if (path.Length == 0)
        {
            return false;
        }
        return WriteXml(path, objectModel ? "objectModel" : "mapModel", w =>
        {
            w.WriteElementString("name", ManagedString((std.bb*)(m + 148)));
            if (*(int*)(m + 392) != 0)
            {
                WriteNode(w, *(Node**)(m + 392));
            }
            foreach (IntPtr slot in Items(m + 92))
            {
                Material* active = MaterialSlot_GetActiveMaterial((MaterialSlot*)slot);
                w.WriteStartElement("materialSlot");
                w.WriteAttributeString("name", ManagedString((std.bb*)((byte*)slot + 36)));
                w.WriteAttributeString("defaultName", ManagedString((std.bb*)((byte*)slot + 12)));
                w.WriteAttributeString("material", new string(Material_GetName(active)));
                w.WriteAttributeString("file", new string(Material_GetSaveFilePath(active)));
                w.WriteEndElement();
            }
            if (objectModel)
            {
                WriteShapes(w, m + 464);
                Design.Actor* actor = GetActor((ObjectModel*)m);
                w.WriteStartElement("actor");
                if (actor->kinematicCharacter != null)
                {
                    Mix.Tool.Win32.Dynamics.KinematicCharacter* k = actor->kinematicCharacter;
                    w.WriteStartElement("kinematicCharacter");
                    w.WriteAttributeString("values", Text((float*)k, 7));
                    w.WriteAttributeString("center", Text((float*)&actor->kinematicCharacterCenter, 3));
                    w.WriteEndElement();
                }
                WriteBasic(w, &actor->basic);
                w.WriteEndElement();
                w.WriteStartElement("rootTransform");
                w.WriteAttributeString("flags", ObjectModel_GetRootTransformFlags((ObjectModel*)m).ToString(CultureInfo.InvariantCulture));
                w.WriteAttributeString("node", ObjectModel_GetRootNodeName((ObjectModel*)m));
                w.WriteAttributeString("rotationAxis", string.Join(", ", *(int*)(m + 432), *(int*)(m + 436), *(int*)(m + 440)));
                w.WriteAttributeString("horizontal", (*(int*)(m + 444)).ToString(CultureInfo.InvariantCulture));
                w.WriteAttributeString("vertical", (*(int*)(m + 448)).ToString(CultureInfo.InvariantCulture));
                w.WriteAttributeString("translationAxis", string.Join(", ", *(int*)(m + 452), *(int*)(m + 456), *(int*)(m + 460)));
                w.WriteEndElement();
                foreach (IntPtr controller in Controllers(m))
                {
                    w.WriteStartElement("motionController");
                    w.WriteAttributeString("name", ManagedString((std.bb*)((byte*)controller + 12)));
                    w.WriteAttributeString("assigned", MotionController_IsEnabled((MotionController*)controller) ? "true" : "false");
                    w.WriteAttributeString("priority", MotionController_GetPriority((MotionController*)controller).ToString(CultureInfo.InvariantCulture));
                    foreach (IntPtr motion in Items((byte*)controller + 48))
                    {
                        w.WriteStartElement("motion");
                        w.WriteAttributeString("name", ManagedString((std.bb*)((byte*)motion + 36)));
                        w.WriteAttributeString("file", ManagedString((std.bb*)((byte*)motion + 60)));
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                }
            }
            else
            {
                Design.Terrain* terrain = *(Design.Terrain**)(m + 248);
                w.WriteStartElement("terrain");
                for (int i = 0; i < terrain->partCount; i++)
                {
                    byte* part = Terrain_GetPart(terrain, i);
                    w.WriteStartElement("part");
                    w.WriteAttributeString("name", ManagedString((std.bb*)part));
                    w.WriteAttributeString("color", Text((float*)(part + 24), 4));
                    w.WriteAttributeString("image", ManagedString((std.bb*)(part + 40)));
                    w.WriteAttributeString("friction", Text(*(float*)(part + 64)));
                    w.WriteAttributeString("restitution", Text(*(float*)(part + 68)));
                    w.WriteAttributeString("identifier", (*(int*)(part + 72)).ToString(CultureInfo.InvariantCulture));
                    w.WriteAttributeString("attributes", (*(int*)(part + 76)).ToString(CultureInfo.InvariantCulture));
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        });
    }

    static void WriteNode(XmlWriter w, Node* node)
    {
        w.WriteStartElement("node");
        w.WriteAttributeString("name", new string(Node_GetName(node)));
        w.WriteAttributeString("attribute", ((int)NodeGetAttribute(node)).ToString(CultureInfo.InvariantCulture));
        Mesh* mesh = NodeGetMesh(node);
        if (mesh != null)
        {
            w.WriteAttributeString("key", Mesh_GetKey(mesh).ToString(CultureInfo.InvariantCulture));
            w.WriteAttributeString("visible", Mesh_GetState(mesh) ? "true" : "false");
        }
        WriteShapes(w, (byte*)node + 80);
        Design.Part* part = NodeGetPartDesigner(node);
        if (part != null)
        {
            w.WriteStartElement("part");
            if (part->joint != null)
            {
                Mix.Tool.Win32.Dynamics.Joint* joint = part->joint;
                w.WriteStartElement("joint");
                w.WriteAttributeString("collisionDisabled", joint->collisionDisabled != 0 ? "true" : "false");
                w.WriteAttributeString("axis", Text((float*)&joint->axis, 3));
                w.WriteAttributeString("twistAxis", Text((float*)&joint->twistAxis, 3));
                w.WriteAttributeString("limits", Text(&joint->lowerLimit, 3));
                w.WriteAttributeString("springs", Text(&joint->spring, 4));
                w.WriteAttributeString("pivot", Text((float*)&part->pivot, 3));
                w.WriteEndElement();
            }
            WriteBasic(w, &part->basic);
            w.WriteEndElement();
        }
        for (int i = 0; i < NodeGetChildCount(node); i++)
        {
            WriteNode(w, Node_GetChild(node, i));
        }
        w.WriteEndElement();
    }

    static void WriteShapes(XmlWriter w, byte* shapes)
    {
        for (BASE_SHAPE* shape = *(BASE_SHAPE**)shapes; shape != *(BASE_SHAPE**)(shapes + 4); shape++)
        {
            w.WriteStartElement("boundingBox");
            w.WriteAttributeString("name", ManagedString((std.bb*)shape));
            w.WriteAttributeString("position", Text((float*)&shape->m_position, 3));
            w.WriteAttributeString("halfExtents", Text((float*)&shape->m_halfExtents, 3));
            w.WriteAttributeString("rotation", Text((float*)&shape->m_rotation, 4));
            w.WriteEndElement();
        }
    }

    // A design object's colliders and sensors with their shapes.
    static void WriteBasic(XmlWriter w, Design.Basic* basic)
    {
        foreach (IntPtr item in Items((byte*)&basic->objectsFirst))
        {
            Design.BasicObject* obj = (Design.BasicObject*)item;
            w.WriteStartElement(obj->type == Design.Basic.OBJECT_TYPE.Collider ? "collider" : "sensor");
            w.WriteAttributeString("status", ((int)obj->colliderType).ToString(CultureInfo.InvariantCulture));
            w.WriteAttributeString("mass", Text(obj->mass));
            w.WriteAttributeString("alwaysActive", obj->alwaysActive != 0 ? "true" : "false");
            w.WriteAttributeString("rotationAxis", obj->rotationAxis.ToString(CultureInfo.InvariantCulture));
            w.WriteAttributeString("centerRotation", Text((float*)&obj->centerRotation, 3));
            w.WriteAttributeString("centerPosition", Text((float*)&obj->centerPosition, 3));
            foreach (IntPtr handle in Items((byte*)&obj->shapesFirst))
            {
                Design.ShapeHandle* h = (Design.ShapeHandle*)handle;
                w.WriteStartElement(h->shape->kind == 0 ? "box" : (h->shape->kind == 1 ? "sphere" : "capsule"));
                w.WriteAttributeString("halfExtents", Text((float*)&h->shape->halfExtents, 3));
                w.WriteAttributeString("radius", Text(h->shape->radius));
                w.WriteAttributeString("length", Text(h->shape->length));
                w.WriteAttributeString("axis", ((int)h->shape->axis).ToString(CultureInfo.InvariantCulture));
                w.WriteAttributeString("rotation", Text((float*)&h->rotation, 3));
                w.WriteAttributeString("position", Text((float*)&h->position, 3));
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }
    }
}
