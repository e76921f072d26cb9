/*
 * Managed wrappers over native dynamics design objects: each class keeps a pointer into native
 * memory, reads and writes through it, and throws InvalidOperationException when that pointer is
 * not set yet. BasicChild names an object and exposes its rotation and position centers. Shape
 * builds a native box, sphere or capsule from half extents, owns it, and puts it on the object
 * with its own rotation and position, re-posing it whenever either changes. Terrain imports a
 * collision map once its status is Importing. Each TerrainPart mirrors one native part's name,
 * color and image, and sends material values back to native code when they change.
 */
using System;
using System.Drawing;
using Mix.Tool.Math;
using MixWin32 = Mix.Tool.Win32;
using W32 = Mix.Tool.Win32.Dynamics;

namespace Mix.Tool.Dynamics.Design
{
    public partial class Actor
    {
        /// <summary>
        /// The native actor is also handed to the base as a Basic pointer, so the base's members
        /// and implActor reach the same native object.
        /// </summary>
        internal unsafe Actor(Mix.Tool.Win32.Dynamics.Design.Actor* _implActor)
            : base((Mix.Tool.Win32.Dynamics.Design.Basic*)_implActor)
        {
            implActor = _implActor;
        }
    }

    public partial class Part
    {
        /// <summary>
        /// As with Actor, the base gets the same native object viewed as Basic, while implPart
        /// keeps the part-typed pointer.
        /// </summary>
        internal unsafe Part(Mix.Tool.Win32.Dynamics.Design.Part* _implPart)
            : base((Mix.Tool.Win32.Dynamics.Design.Basic*)_implPart)
        {
            implPart = _implPart;
        }
    }

    public partial class BasicChild
    {
        /// <summary>
        /// Null until set; while it is null, Name falls back to the type's name.
        /// </summary>
        private string m_Name;
        private BasicChildStatus m_Status = BasicChildStatus.Default;
        private float m_Mass = 1f;
        private bool m_AlwaysActive;
        /// <summary>
        /// All three rotation axes start enabled.
        /// </summary>
        private RotationAxisFlags m_RotationAxisFlags = RotationAxisFlags.X | RotationAxisFlags.Y | RotationAxisFlags.Z;

        /// <summary>BasicChild の名前を取得または設定します。最初は種類の名前です。</summary>
        public string Name
        {
            get
            {
                // With no name set, the name is Type's text, so reading it needs the native object
                // just as Type does.
                return m_Name ?? Type.ToString();
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                // Comparing against Name rather than m_Name has two effects: setting the type's
                // own text on an unnamed child changes nothing and raises no event, and the setter
                // throws while the child has no native object.
                if (value != Name)
                {
                    m_Name = value;
                    if (NameChanged != null)
                    {
                        NameChanged(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>BasicChild の種類を取得します。</summary>
        public unsafe BasicChildType Type
        {
            get
            {
                if ((implBasic == null) || (hObject == null))
                {
                    throw new InvalidOperationException();
                }
                // Only the Collider object type maps to Collider; every other native type reads as
                // Sensor.
                return Win32.Dynamics.Design.Basic_Object_GetType(implBasic, hObject) == Win32.Dynamics.Design.Basic.OBJECT_TYPE.Collider ? BasicChildType.Collider : BasicChildType.Sensor;
            }
        }

        /// <summary>オブジェクトの回転の中心を取得または設定します。</summary>
        public unsafe Vector CenterRotation
        {
            get { return GetCenter(Win32.Dynamics.Design.Basic_Object_GetCenterRotation); }
            // The setter writes through the pointer that the rotation-center getter returns, so
            // the native storage is updated in place.
            set { SetCenter(Win32.Dynamics.Design.Basic_Object_GetCenterRotation, value); }
        }

        /// <summary>オブジェクトの位置の中心を取得または設定します。</summary>
        public unsafe Vector CenterPosition
        {
            get { return GetCenter(Win32.Dynamics.Design.Basic_Object_GetCenterPosition); }
            set { SetCenter(Win32.Dynamics.Design.Basic_Object_GetCenterPosition, value); }
        }

        /// <summary>
        /// Native accessor that returns a pointer to three floats; the rotation and position
        /// centers both use it.
        /// </summary>
        private unsafe delegate float* CenterOf(Win32.Dynamics.Design.Basic* implBasic, void* hObject);

        private unsafe Vector GetCenter(CenterOf center)
        {
            if ((implBasic == null) || (hObject == null))
            {
                throw new InvalidOperationException();
            }
            float* v = center(implBasic, hObject);
            // W is 1 for these centers, unlike DegreeRotation, which uses 0.
            return new Vector(v[0], v[1], v[2], 1f);
        }

        private unsafe void SetCenter(CenterOf center, Vector value)
        {
            if ((implBasic == null) || (hObject == null))
            {
                throw new InvalidOperationException();
            }
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            // Only three components are written, so the vector's fourth component is not stored.
            value.CopyTo(center(implBasic, hObject), 3);
        }
    }

    public abstract partial class BoundingBox
    {
        /// <summary>
        /// A box of its own (Descend): the derived class gives it its native box.
        /// </summary>
        internal unsafe BoundingBox(int depth)
        {
            // Until the derived class sets the native box, Name and DegreeRotation throw.
            implBoundingBox = null;
            m_bInternalImpl = true;
            m_Depth = depth;
        }

        /// <summary>バウンディング ボックスの名前を取得します。</summary>
        public unsafe string Name
        {
            get
            {
                if (implBoundingBox == null)
                {
                    throw new InvalidOperationException();
                }
                // Builds a new managed string from the native box's character pointer on each
                // read.
                return new string(((std.bb*)implBoundingBox)->Ptr);
            }
        }

        /// <summary>回転を X、Y、Z 軸の角度(度)で取得します。</summary>
        public unsafe Vector DegreeRotation
        {
            get
            {
                if (implBoundingBox == null)
                {
                    throw new InvalidOperationException();
                }
                // Three floats on the stack receive the angles from native code; they do not
                // outlive this getter.
                float* v = stackalloc float[3];
                Module1.Shape_GetDegreeRotation(implBoundingBox, v);
                return new Vector(v[0], v[1], v[2], 0f);
            }
        }
    }

    public partial class Shape
    {
        // The native physics shape (a box, sphere or capsule) this shape puts on its object.
        private unsafe W32.Shape* m_pNativeShape;

        /// <summary>
        /// The native shape. Setting it puts the shape on the object OnAdded gave (replacing the
        /// one put there before); a null value puts on the shape NewShape made.
        /// </summary>
        internal unsafe W32.Shape* Win32Shape
        {
            get
            {
                return m_pNativeShape;
            }
            set
            {
                // A null value keeps the current native shape but still runs the re-add below, so
                // it reattaches the existing shape.
                if (value != null)
                {
                    m_pNativeShape = value;
                }
                if (implBasic != null && hObject != null && m_pNativeShape != null)
                {
                    // The earlier shape is removed first, so the object carries at most one shape
                    // from this Shape.
                    if (hShape != null)
                    {
                        MixWin32.Dynamics.Design.Basic_Object_RemoveShape(implBasic, hObject, hShape);
                    }
                    // Rotation and position are copied onto the stack because the native call
                    // takes float arrays.
                    float* rot = stackalloc float[3] { m_Rot.X, m_Rot.Y, m_Rot.Z };
                    float* pos = stackalloc float[3] { m_Pos.X, m_Pos.Y, m_Pos.Z };
                    hShape = MixWin32.Dynamics.Design.Basic_Object_AddShape(implBasic, hObject, m_pNativeShape, rot, pos);
                }
            }
        }

        /// <summary>
        /// A native shape of this shape's own kind that fills the half extents: a box of them, a
        /// sphere of the largest, or a capsule along the longest axis whose radius is the larger
        /// of the other two and whose length is the rest of the longest extent.
        /// </summary>
        protected unsafe void NewShape(Vector halfExtents)
        {
            if (halfExtents == null)
            {
                throw new ArgumentNullException("halfExtents");
            }
            float x = halfExtents.X, y = halfExtents.Y, z = halfExtents.Z;
            float largest = System.Math.Max(x, System.Math.Max(y, z));
            if (this is SphereShape)
            {
                // Example: half extents (1, 3, 2) give a sphere built from 3.
                NewShape(W32.SphereShape.CreateSphereShape(largest));
            }
            else if (this is CapsuleShape)
            {
                // Ties favour Y, then X, then Z. Example: (1, 3, 2) gives largest 3 on Y, radius
                // max(1, 2) = 2 and length 2 * (3 - 2) = 2; (2, 2, 1) picks Y with radius 2 and
                // length 0.
                W32.AXIS axis = largest == y ? W32.AXIS.AXIS_Y : largest == x ? W32.AXIS.AXIS_X : W32.AXIS.AXIS_Z;
                float radius = axis == W32.AXIS.AXIS_X ? System.Math.Max(y, z) : axis == W32.AXIS.AXIS_Y ? System.Math.Max(x, z) : System.Math.Max(x, y);
                NewShape(W32.CapsuleShape.CreateW32CapsuleShape(axis, radius, 2f * (largest - radius)));
            }
            else
            {
                // The box takes the half extents exactly as given.
                NewShape(W32.BoxShape.CreateBoxShape(x, y, z));
            }
        }

        /// <summary>
        /// Takes the native shape as its own (freeing the one it had), on the object as well when
        /// it is added to one.
        /// </summary>
        protected unsafe void NewShape(void* shape)
        {
            W32.Shape* previous = m_pNativeShape;
            m_pNativeShape = (W32.Shape*)shape;
            // A shape already on an object is swapped there at once; otherwise the pointer is only
            // kept until Win32Shape is next set.
            if (hShape != null)
            {
                Win32Shape = m_pNativeShape;
            }
            // The old shape is freed only after the new one has replaced it on the object; passing
            // the same pointer again does not free it, since it is still in use.
            if (previous != null && previous != m_pNativeShape)
            {
                Module1.delete(previous);
            }
        }

        /// <summary>回転(度)を取得または設定します。</summary>
        public Vector Rotation
        {
            get { return new Vector(m_Rot); }
            // Each change is pushed to the native shape's pose at once.
            set { m_Rot = new Vector(value); UpdatePose(); }
        }

        /// <summary>位置を取得または設定します。</summary>
        public Vector Position
        {
            get { return new Vector(m_Pos); }
            set { m_Pos = new Vector(value); UpdatePose(); }
        }

        /// <summary>回転を BoundingBox の回転に戻します。</summary>
        public void ResetRotation()
        {
            // DegreeRotation throws while the bounding box has no native box.
            m_Rot = m_BoundingBox.DegreeRotation;
            UpdatePose();
        }

        /// <summary>位置を BoundingBox の位置に戻します。</summary>
        public void ResetPosition()
        {
            m_Pos = m_BoundingBox.Position;
            UpdatePose();
        }

        private unsafe void UpdatePose()
        {
            // Before the shape is on an object there is nothing to pose; the stored values are
            // used when Win32Shape adds it.
            if (hShape != null)
            {
                float* rot = stackalloc float[3] { m_Rot.X, m_Rot.Y, m_Rot.Z };
                float* pos = stackalloc float[3] { m_Pos.X, m_Pos.Y, m_Pos.Z };
                MixWin32.Dynamics.Design.Basic_Object_SetShapePose(hShape, rot, pos);
            }
        }

        // What the native shape holds.
        internal unsafe Vector ShapeHalfExtents { get { return new Vector(Native.halfExtents.x, Native.halfExtents.y, Native.halfExtents.z); } }
        /// <summary>
        /// These read the native shape's fields directly, so they throw while no native shape
        /// exists.
        /// </summary>
        internal unsafe float ShapeRadius { get { return Native.radius; } }
        internal unsafe float ShapeLength { get { return Native.length; } }
        internal unsafe W32.AXIS ShapeAxis { get { return Native.axis; } }

        /// <summary>
        /// Returns a reference into the native shape so its fields are read in place; throws if no
        /// native shape has been made yet.
        /// </summary>
        private unsafe ref W32.Shape Native
        {
            get
            {
                if (m_pNativeShape == null)
                {
                    throw new InvalidOperationException();
                }
                return ref *m_pNativeShape;
            }
        }
    }

    public partial class CapsuleShape
    {
        /// <summary>軸を取得します。</summary>
        public Axis Axis { get { return ToCLRAxis(ShapeAxis); } }

        /// <summary>長さを取得します。</summary>
        public float Length { get { return ShapeLength; } }

        /// <summary>半径を取得します。</summary>
        public float Radius { get { return ShapeRadius; } }
    }

    public partial class Terrain
    {
        /// <summary>
        /// Flags values, so modes can be combined; for example, Load | Part is 3.
        /// </summary>
        [Flags]
        public enum ImportMode
        {
            Load = 1,
            Part = 2,
            Create = 4,
        }

        /// <summary>
        /// マップコリジョンをインポートします(Initialize の後)。パーツはファイルのマテリアルです。
        /// </summary>
        public unsafe void Import(string filePath, int serializeCapacity)
        {
            if (this.implTerrain == null)
            {
                throw new InvalidOperationException();
            }
            if (filePath == null)
            {
                throw new ArgumentNullException("filePath");
            }
            // Import is allowed only while the terrain's status is Importing.
            if (this.Status != TerrainStatus.Importing)
            {
                throw new Exception("初期化されていません");
            }
            if (!Module1.Terrain_Import(this.implTerrain, filePath))
            {
                throw new Exception("マップコリジョンのインポートに失敗しました : " + filePath);
            }
            // The path is kept only after the native import succeeds.
            this.m_FilePath = filePath;
        }

        /// <summary>
        /// マップコリジョンを読み込み、パーツを作成します。
        /// </summary>
        public void Import(string filePath, ImportMode mode)
        {
            // Delegates to the other overload with a serialize capacity of 1.
            this.Import(filePath, 1);
        }
    }

    public partial class TerrainPart
    {
        internal unsafe TerrainPart(Mix.Tool.Win32.Dynamics.Design.Terrain* _implTerrain, int index, char* pName, D3DXVECTOR4* color, char* pImageFilePath)
        {
            this.implTerrain = _implTerrain;
            this.m_Index = index;
            this.m_Name = new string(pName);
            this.m_Color = new Vector(color->x, color->y, color->z, color->w);
            string imageFilePath = new string(pImageFilePath);
            try
            {
                // An empty path means the part has no image.
                this.m_Image = imageFilePath.Length != 0 ? Image.FromFile(imageFilePath) : null;
            }
            catch (Exception e) when (e is OutOfMemoryException || e is System.IO.IOException || e is ArgumentException)
            {
                // A missing file, an unreadable image or a bad path leaves the part without an
                // image instead of failing construction.
                this.m_Image = null;
            }
        }

        // The part's collision takes the material's friction, restitution, identifier and
        // attributes (all 0 without a material).
        private unsafe void PhysicsMaterial_ValueChanged(object sender, EventArgs e)
        {
            // Without a native terrain, the change is ignored.
            if (this.implTerrain != null)
            {
                PhysicsMaterial material = this.m_PhysicsMaterial;
                // All four values are sent on every change, whichever one changed; m_Index picks
                // the native part.
                Module1.Terrain_SetPartMaterial(this.implTerrain, this.m_Index,
                    material != null ? material.Friction : 0f, material != null ? material.Restitution : 0f,
                    material != null ? material.Identifier.Value : 0, material != null ? material.Attributes.Value : 0);
            }
        }
    }
}
