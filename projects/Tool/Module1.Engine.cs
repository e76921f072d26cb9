using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mix.Tool.Win32;
using Mix.Tool.Win32.Graphics;

// The engine's own functions that the rest of Module1 calls and no file held: names, reference
// counting, the material, motion and node bookkeeping, and the file output.
internal unsafe partial class Module1
{
    // The graphics Manager of the running engine; Manager_GetInstance() returns it.
    internal static Manager* biq;

    // ---- strings and names --------------------------------------------------------------------

    internal static unsafe char* CStr(std.bb* str)
    {
        return 8u <= *(uint*)((nint)str + 20) ? (char*)*(int*)str : (char*)str;
    }

    internal static unsafe string ManagedString(std.bb* str)
    {
        return new string(CStr(str), 0, *(int*)((nint)str + 16));
    }

    internal static unsafe void AssignString(std.bb* str, string text)
    {
        fixed (char* chars = text)
        {
            ceh(str, chars, (uint)text.Length);
        }
    }

    // Gives an item of an owner's list the name, or name_001, name_002, ... while another item of
    // the list (a vector of pointers, each item's name at nameOffset) holds it, as NamingService
    // does for the managed side. Without a list the name is taken as it is.
    static unsafe void UniqueName(int* list, int nameOffset, void* self, char* pName, std.bb* output)
    {
        string name = new string(pName);
        string candidate = name;
        for (int number = 1; NameTaken(list, nameOffset, self, candidate); number++)
        {
            candidate = string.Format("{0}_{1:D3}", name, number);
        }
        AssignString(output, candidate);
    }

    static unsafe bool NameTaken(int* list, int nameOffset, void* self, string name)
    {
        if (list != null)
        {
            for (int* item = (int*)list[0]; item != (int*)list[1]; item++)
            {
                if ((void*)*item != self && ManagedString((std.bb*)(*item + nameOffset)) == name)
                {
                    return true;
                }
            }
        }
        return false;
    }

    // DrawObject::RenameMaterialSlot: slots at owner+92, names at slot+36.
    internal static unsafe void cop(uint owner, MaterialSlot* slot, char* pName, std.bb* output)
    {
        UniqueName(owner != 0u ? (int*)(owner + 92u) : null, 36, slot, pName, output);
    }

    // MaterialSlot::RenameMaterial: materials at slot+60, names at material+44.
    internal static unsafe void dus(uint slot, Material* material, char* pName, std.bb* output)
    {
        UniqueName(slot != 0u ? (int*)(slot + 60u) : null, 44, material, pName, output);
    }

    // MotionController::RenameMotion: motions at controller+48, names at motion+36.
    internal static unsafe void dyk(MotionController* controller, Motion* motion, char* pName, std.bb* output)
    {
        UniqueName(controller != null ? (int*)((byte*)controller + 48) : null, 36, motion, pName, output);
    }

    // ObjectModel::RenameMotionController: controllers at model+376, names at controller+12.
    internal static unsafe void ekr(ObjectModel* model, MotionController* controller, char* pName, std.bb* output)
    {
        UniqueName(model != null ? (int*)((byte*)model + 376) : null, 12, controller, pName, output);
    }

    // Stores a directory with a closing separator.
    internal static unsafe void cgl(char* pDirectoryName, std.bb* output)
    {
        string directory = new string(pDirectoryName);
        if (!directory.EndsWith("\\") && !directory.EndsWith("/"))
        {
            directory += "\\";
        }
        AssignString(output, directory);
    }

    // A texture file name as the engine loads it: an absolute name as it is, a relative one under
    // the directory. False for a missing name.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool dbt(char* pFileName, char* pDirectory, std.bb* output)
    {
        if (pFileName == null || *pFileName == '\0')
        {
            return false;
        }
        string name = new string(pFileName);
        AssignString(output, Path_GetType(pFileName) == Path.PATH_TYPE.PATH_TYPE_ABSOLUTE || pDirectory == null ? name : new string(pDirectory) + name);
        return true;
    }

    // ---- reference counting -------------------------------------------------------------------

    // What the creator of a counted object registered to destroy it, by the address of its
    // Reference part.
    static readonly Dictionary<int, Action> destroyers = new Dictionary<int, Action>();

    static unsafe void OnLastRelease(void* reference, Action destroy)
    {
        lock (destroyers)
        {
            destroyers[(int)reference] = destroy;
        }
    }

    // Reference::Release: the count sits at +4 of the Reference part; the last release destroys
    // the object (the Reference part is at +4 of it).
    internal static unsafe void che(uint reference)
    {
        int* count = (int*)(reference + 4u);
        *count = *count - 1;
        if (*count == 0)
        {
            Action destroy;
            lock (destroyers)
            {
                if (destroyers.TryGetValue((int)reference, out destroy))
                {
                    destroyers.Remove((int)reference);
                }
            }
            if (destroy != null)
            {
                destroy();
            }
            else
            {
                delete((int)(reference - 4u));
            }
        }
    }

    // Object's own destructor: the base holds nothing but its type.
    internal static unsafe void cgq(Mix.Tool.Win32.Object* obj)
    {
    }

    // ---- materials ----------------------------------------------------------------------------

    // The texture file names: diffuse +160, specular +244, emissive +316, bump +344.
    internal static unsafe void dqh(Material* material, char* pFileName) { cfl((std.bb*)((byte*)material + 160), pFileName); }
    internal static unsafe void dqy(Material* material, char* pFileName) { cfl((std.bb*)((byte*)material + 244), pFileName); }
    internal static unsafe void drv(Material* material, char* pFileName) { cfl((std.bb*)((byte*)material + 316), pFileName); }
    internal static unsafe void dsa(Material* material, char* pFileName) { cfl((std.bb*)((byte*)material + 344), pFileName); }

    // MaterialSlot::Update: the slot's active material (+76) gets its shader rebuilt, and the
    // owning draw object (+4) hears which of its slots (its list at +92) changed.
    internal static unsafe void dup(MaterialSlot* slot, Material* material, [MarshalAs(UnmanagedType.U1)] bool bNotifyDrawObject)
    {
        if (material == *(Material**)((byte*)slot + 76))
        {
            Material_UpdateShaderFlags(material, 0u);
        }
        DrawObject* owner = *(DrawObject**)((byte*)slot + 4);
        if (bNotifyDrawObject && owner != null)
        {
            MaterialSlot** slots = *(MaterialSlot***)((byte*)owner + 92);
            uint count = DrawObject_GetMaterialSlotCount(owner);
            for (uint index = 0u; index < count; index++)
            {
                if (slots[index] == slot)
                {
                    cnu(owner, index);
                }
            }
        }
    }

    internal static unsafe void dup(uint slot, Material* material, [MarshalAs(UnmanagedType.U1)] bool bNotifyDrawObject)
    {
        dup((MaterialSlot*)slot, material, bNotifyDrawObject);
    }

    // The Manager keeps the materials of shader type MATERIAL in the vector at +28.
    internal static unsafe void dbl(Manager* manager, Material* material)
    {
        std.re* list = (std.re*)((byte*)manager + 28);
        dbm(manager, material);
        MaterialVector_PushBack(list, &material);
    }

    internal static unsafe void dbm(Manager* manager, Material* material)
    {
        RemovePointer((int*)((byte*)manager + 28), material);
    }

    // ---- motions ------------------------------------------------------------------------------

    // Motion constructor: model +4, no controller, three empty names (+12 name, +36 the name
    // given by its controller, +60), active +84, speed +88 and rate +92 of 1, frames per second
    // +96, length and loop range 0, no loop, no curves, flags 0, no root curve.
    internal static unsafe Motion* dvt(Motion* motion, ObjectModel* model, float framesPerSec)
    {
        byte* m = (byte*)motion;
        ZeroMemory(m, 136u);
        *(ObjectModel**)(m + 4) = model;
        cdu((std.bb*)(m + 12));
        cdu((std.bb*)(m + 36));
        cdu((std.bb*)(m + 60));
        *(float*)(m + 88) = 1f;
        *(float*)(m + 92) = 1f;
        *(float*)(m + 96) = framesPerSec;
        return motion;
    }

    internal static unsafe char* Motion_GetName(Motion* motion)
    {
        return CStr((std.bb*)((byte*)motion + 36));
    }

    // MotionController: motions at +48, current motion +72, state +76, previous and current time
    // +80 and +84.
    internal static unsafe void dyh(MotionController* controller, Motion* motion)
    {
        MotionVector_PushBack((std.sc*)((byte*)controller + 48), &motion);
    }

    internal static unsafe void dyj(MotionController* controller, Motion* motion)
    {
        RemovePointer((int*)((byte*)controller + 48), motion);
        if (*(Motion**)((byte*)controller + 72) == motion)
        {
            dyn(controller, null);
            *(int*)((byte*)controller + 76) = (int)MOTION_STATE.STOP;
        }
    }

    // Makes the motion current; another motion starts from time 0.
    internal static unsafe void dyn(MotionController* controller, Motion* motion)
    {
        if (*(Motion**)((byte*)controller + 72) != motion)
        {
            *(Motion**)((byte*)controller + 72) = motion;
            *(float*)((byte*)controller + 80) = 0f;
            *(float*)((byte*)controller + 84) = 0f;
        }
    }

    // ---- nodes --------------------------------------------------------------------------------

    internal static unsafe char* Node_GetName(Node* node)
    {
        return CStr((std.bb*)((byte*)node + 12));
    }

    internal static unsafe Node* Node_GetChild(Node* node, int index)
    {
        Node** first = *(Node***)((byte*)node + 40);
        Node** last = *(Node***)((byte*)node + 44);
        return index >= 0 && index < last - first ? first[index] : null;
    }

    // The local matrix (+132) from the local scaling, rotation and translation (+92, +104, +120),
    // and the world matrix (+404) as local times the parent's world matrix.
    internal static unsafe void eep(Node* node, D3DXMATRIX* parentWorldMat)
    {
        float* s = (float*)((byte*)node + 92);
        D3DXQUATERNION* q = (D3DXQUATERNION*)((byte*)node + 104);
        float* t = (float*)((byte*)node + 120);
        float* local = (float*)((byte*)node + 132);
        PoseMatrix(local, q);
        for (int row = 0; row < 3; row++)
        {
            for (int column = 0; column < 3; column++)
            {
                local[row * 4 + column] *= s[row];
            }
        }
        local[12] = t[0];
        local[13] = t[1];
        local[14] = t[2];
        float* world = (float*)((byte*)node + 404);
        if (parentWorldMat == null)
        {
            memmove(world, local, 64u);
            return;
        }
        float* parent = (float*)parentWorldMat;
        for (int row = 0; row < 4; row++)
        {
            for (int column = 0; column < 4; column++)
            {
                float sum = 0f;
                for (int k = 0; k < 4; k++)
                {
                    sum += local[row * 4 + k] * parent[k * 4 + column];
                }
                world[row * 4 + column] = sum;
            }
        }
    }

    // The children follow their parent's new world matrix.
    internal static unsafe void eeq(Node* node)
    {
        int count = NodeGetChildCount(node);
        for (int index = 0; index < count; index++)
        {
            NodeUpdate(Node_GetChild(node, index), NodeGetWorldMatrix(node));
        }
    }

    // dynamic_cast of a node's mesh to the MapMesh an octree node carries.
    internal static unsafe MapMesh* dvh(Mesh* mesh)
    {
        return (MapMesh*)mesh;
    }

    // ---- scenes -------------------------------------------------------------------------------

    // SceneObject::SetScene: the scene at +4 (0 detaches).
    internal static unsafe void fhg(SceneObject* obj, Scene* scene)
    {
        *(Scene**)((byte*)obj + 4) = scene;
    }

    internal static void fhg(uint obj, int scene)
    {
        fhg((SceneObject*)obj, (Scene*)scene);
    }

    // Scene: the reflection texture file name at +372, the cameras at +408, the light's pose
    // matrix +288 and quaternion +352.
    internal static unsafe char* Scene_GetReflectionTextureFileName(Scene* scene)
    {
        return CStr((std.bb*)((byte*)scene + 372));
    }

    internal static unsafe void Scene_AddCamera(Scene* scene, Camera* camera)
    {
        Scene_RemoveCamera(scene, camera);
        PushPointer((int*)((byte*)scene + 408), camera);
        fhg((SceneObject*)camera, scene);
    }

    internal static unsafe void Scene_RemoveCamera(Scene* scene, Camera* camera)
    {
        if (RemovePointer((int*)((byte*)scene + 408), camera))
        {
            fhg((SceneObject*)camera, null);
        }
    }

    internal static unsafe void Scene_ResetLightPose(Scene* scene)
    {
        D3DXQUATERNION* pose = (D3DXQUATERNION*)((byte*)scene + 352);
        pose->x = pose->y = pose->z = 0f;
        pose->w = 1f;
        PoseMatrix((float*)((byte*)scene + 288), pose);
    }

    // A vector of pointers {first, last, end}: append, and remove the first equal entry.
    internal static unsafe void PushPointer(int* vector, void* item)
    {
        if (vector[1] == vector[2])
        {
            VectorReserve(vector, 1u, 4u);
        }
        *(int*)vector[1] = (int)item;
        vector[1] += 4;
    }

    internal static unsafe bool RemovePointer(int* vector, void* item)
    {
        for (int* at = (int*)vector[0]; at != (int*)vector[1]; at++)
        {
            if (*at == (int)item)
            {
                memmove(at, at + 1, (uint)(vector[1] - (int)(at + 1)));
                vector[1] -= 4;
                return true;
            }
        }
        return false;
    }

    // ---- draw objects and the manager ---------------------------------------------------------

    // DrawObject::GetMaterialSlot: the slots at +92.
    internal static unsafe MaterialSlot* DrawObject_GetMaterialSlot(DrawObject* drawObject, uint index)
    {
        return index < DrawObject_GetMaterialSlotCount(drawObject) ? (*(MaterialSlot***)((byte*)drawObject + 92))[index] : null;
    }

    // The root directory at +4.
    internal static unsafe char* Manager_GetRootDirectoryPath(Manager* manager)
    {
        return CStr((std.bb*)((byte*)manager + 4));
    }

    // ---- camera: the pose quaternion +240 turns the view direction (0, 0, -1) into the eye
    // offset +24 from the target +36; the Manager's sensitivities scale the mouse steps ---------

    internal static unsafe void Camera_ResetRotation(Camera* camera)
    {
        D3DXQUATERNION* pose = (D3DXQUATERNION*)((byte*)camera + 240);
        pose->x = pose->y = pose->z = 0f;
        pose->w = 1f;
        CameraLook(camera);
    }

    // Orbits the eye around the target: h turns about the world Y axis, v about the camera's X
    // axis, in degrees.
    internal static unsafe void Camera_Rotate(Camera* camera, int h, int v)
    {
        Manager* manager = Manager_GetInstance();
        if (manager != null)
        {
            D3DXVECTOR3 step;
            dbo(manager, &step, h, v);
            Rotate((D3DXQUATERNION*)((byte*)camera + 240), step.X, step.Y);
            CameraLook(camera);
        }
    }

    internal static unsafe void Camera_ResetTranslation(Camera* camera)
    {
        D3DXVECTOR3* target = (D3DXVECTOR3*)((byte*)camera + 36);
        target->x = target->y = target->z = 0f;
    }

    // Pans the target along the camera's right (h) and up (v) axes.
    internal static unsafe void Camera_Translate(Camera* camera, int h, int v)
    {
        Manager* manager = Manager_GetInstance();
        if (manager != null)
        {
            D3DXVECTOR3 step, right, up;
            dbp(manager, &step, h, v);
            D3DXQUATERNION* pose = (D3DXQUATERNION*)((byte*)camera + 240);
            RotateVector(&right, pose, 1f, 0f, 0f);
            RotateVector(&up, pose, 0f, 1f, 0f);
            D3DXVECTOR3* target = (D3DXVECTOR3*)((byte*)camera + 36);
            target->x += right.x * step.X + up.x * step.Y;
            target->y += right.y * step.X + up.y * step.Y;
            target->z += right.z * step.X + up.z * step.Y;
        }
    }

    // Turns the light of the camera's scene (SceneObject +4) as Camera_Rotate turns the camera.
    internal static unsafe void Camera_RotateLight(Camera* camera, int h, int v)
    {
        Manager* manager = Manager_GetInstance();
        byte* scene = *(byte**)((byte*)camera + 4);
        if (manager != null && scene != null)
        {
            D3DXVECTOR3 step;
            dbo(manager, &step, h, v);
            D3DXQUATERNION* pose = (D3DXQUATERNION*)(scene + 352);
            Rotate(pose, step.X, step.Y);
            PoseMatrix((float*)(scene + 288), pose);
        }
    }

    static unsafe void CameraLook(Camera* camera)
    {
        RotateVector((D3DXVECTOR3*)((byte*)camera + 24), (D3DXQUATERNION*)((byte*)camera + 240), 0f, 0f, -1f);
        cme(camera);
    }

    // pose = (about its own X by pitch) then pose then (about world Y by yaw), degrees.
    static unsafe void Rotate(D3DXQUATERNION* pose, float yawDegrees, float pitchDegrees)
    {
        double yaw = yawDegrees * Math.PI / 360.0, pitch = pitchDegrees * Math.PI / 360.0;
        D3DXQUATERNION qx = new D3DXQUATERNION { x = (float)Math.Sin(pitch), w = (float)Math.Cos(pitch) };
        D3DXQUATERNION qy = new D3DXQUATERNION { y = (float)Math.Sin(yaw), w = (float)Math.Cos(yaw) };
        D3DXQUATERNION turned = Multiply(Multiply(qx, *pose), qy);
        float length = (float)Math.Sqrt(turned.x * turned.x + turned.y * turned.y + turned.z * turned.z + turned.w * turned.w);
        pose->x = turned.x / length;
        pose->y = turned.y / length;
        pose->z = turned.z / length;
        pose->w = turned.w / length;
    }

    // D3DX order: a then b.
    static D3DXQUATERNION Multiply(D3DXQUATERNION a, D3DXQUATERNION b)
    {
        return new D3DXQUATERNION
        {
            x = b.w * a.x + b.x * a.w + b.y * a.z - b.z * a.y,
            y = b.w * a.y - b.x * a.z + b.y * a.w + b.z * a.x,
            z = b.w * a.z + b.x * a.y - b.y * a.x + b.z * a.w,
            w = b.w * a.w - b.x * a.x - b.y * a.y - b.z * a.z,
        };
    }

    internal static unsafe void RotateVector(D3DXVECTOR3* result, D3DXQUATERNION* q, float x, float y, float z)
    {
        D3DXQUATERNION v = new D3DXQUATERNION { x = x, y = y, z = z };
        D3DXQUATERNION inverse = new D3DXQUATERNION { x = -q->x, y = -q->y, z = -q->z, w = q->w };
        D3DXQUATERNION turned = Multiply(Multiply(inverse, v), *q);
        result->x = turned.x;
        result->y = turned.y;
        result->z = turned.z;
    }

    // The row-major rotation matrix of a pose.
    internal static unsafe void PoseMatrix(float* m, D3DXQUATERNION* q)
    {
        float xx = q->x * q->x, yy = q->y * q->y, zz = q->z * q->z;
        float xy = q->x * q->y, xz = q->x * q->z, yz = q->y * q->z;
        float wx = q->w * q->x, wy = q->w * q->y, wz = q->w * q->z;
        m[0] = 1f - 2f * (yy + zz); m[1] = 2f * (xy + wz); m[2] = 2f * (xz - wy); m[3] = 0f;
        m[4] = 2f * (xy - wz); m[5] = 1f - 2f * (xx + zz); m[6] = 2f * (yz + wx); m[7] = 0f;
        m[8] = 2f * (xz + wy); m[9] = 2f * (yz - wx); m[10] = 1f - 2f * (xx + yy); m[11] = 0f;
        m[12] = 0f; m[13] = 0f; m[14] = 0f; m[15] = 1f;
    }

    // ---- quaternion to angles (radians) -------------------------------------------------------

    // Rotation about X, then Y, then Z.
    internal static unsafe void cfx(D3DXVECTOR3* result, D3DXQUATERNION* q)
    {
        double x = q->x, y = q->y, z = q->z, w = q->w;
        double sinY = 2.0 * (w * y - z * x);
        result->x = (float)Math.Atan2(2.0 * (w * x + y * z), 1.0 - 2.0 * (x * x + y * y));
        result->y = (float)(Math.Abs(sinY) >= 1.0 ? Math.PI / 2.0 * Math.Sign(sinY) : Math.Asin(sinY));
        result->z = (float)Math.Atan2(2.0 * (w * z + x * y), 1.0 - 2.0 * (y * y + z * z));
    }

    // Yaw (Y), pitch (X) and roll (Z) as D3DX composes them: x pitch, y yaw, z roll.
    internal static unsafe void cfz(D3DXVECTOR3* result, D3DXQUATERNION* q)
    {
        double x = q->x, y = q->y, z = q->z, w = q->w;
        double sinX = 2.0 * (w * x - y * z);
        result->x = (float)(Math.Abs(sinX) >= 1.0 ? Math.PI / 2.0 * Math.Sign(sinX) : Math.Asin(sinX));
        result->y = (float)Math.Atan2(2.0 * (x * z + w * y), 1.0 - 2.0 * (x * x + y * y));
        result->z = (float)Math.Atan2(2.0 * (x * y + w * z), 1.0 - 2.0 * (x * x + z * z));
    }

    // ---- files --------------------------------------------------------------------------------

    // OutputStream::Write: the file handle at +4.
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool chv(Mix.Tool.Win32.File.OutputStream* stream, void* data, uint size)
    {
        uint written;
        int handle = *(int*)((byte*)stream + 4);
        return handle != -1 && WriteFile((uint)handle, data, size, &written, null) && written == size;
    }

    // TemporaryStream: frees the buffer (+28) and clears its capacity, use and path.
    internal static unsafe void cib(Mix.Tool.Win32.File.TemporaryStream* stream)
    {
        void* buffer = (void*)*(int*)((byte*)stream + 28);
        if (buffer != null)
        {
            HeapFree(GetProcessHeap(), 0u, buffer);
        }
        *(int*)((byte*)stream + 28) = 0;
        *(int*)((byte*)stream + 32) = 0;
        *(int*)((byte*)stream + 36) = 0;
        cdt((std.bb*)((byte*)stream + 4), true, 0u);
    }

    // ---- the mesh optimizer -------------------------------------------------------------------

    // OptimizeMesh's two build modes: the optimizer itself is not part of this code, so there is
    // nothing to build from (see README).
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool euk(OptimizeMesh* mesh, OptimizeMesh.BUILD_CONFIG* config)
    {
        return false;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool eum(OptimizeMesh* mesh, OptimizeMesh.BUILD_CONFIG* config)
    {
        return false;
    }
}
