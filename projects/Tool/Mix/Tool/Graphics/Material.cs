using System;
using System.Linq;
using Mix.Tool.Win32;
using Mix.Tool.Win32.Graphics;
using Mix.Tool.Math;
using System.Runtime.InteropServices;

namespace Mix.Tool.Graphics
{
    /// <summary>
    /// Represents material.
    /// </summary>
    public partial class Material : IDisposable
    {
        #region Private Fields

        /// <summary>
        /// Raw pointer to the native material, passed in by code in this assembly. The constructor
        /// hands a copy of it to all six sub-property objects. This class never frees it, so the
        /// native material has to outlive every wrapper that is still in use.
        /// </summary>
        private unsafe Win32.Graphics.Material* impl;
        private TextureMappingProperty m_TextureMappingProp;
        private ShadowMappingProperty m_ShadowMappingProp;
        private DiffuseProperty m_DiffuseProp;
        private SpecularProperty m_SpecularProp;
        private EmissiveProperty m_EmissiveProp;
        private BumpProperty m_BumpProp;

        #endregion

        #region Internals

        /// <summary>
        /// Only code in this assembly can wrap a native pointer. The pointer is stored as given,
        /// with no null check.
        /// </summary>
        internal unsafe Material(Win32.Graphics.Material* _impl)
        {
            impl = _impl;
            // Each sub-property object is built once and keeps its own copy of the pointer. The
            // getters below always return these same instances. Every read and write goes straight
            // to native state, so a change made through a sub-property shows up at once through
            // the Material as well.
            m_TextureMappingProp = new TextureMappingProperty(impl);
            m_ShadowMappingProp  = new ShadowMappingProperty(impl);
            m_DiffuseProp        = new DiffuseProperty(impl);
            m_SpecularProp       = new SpecularProperty(impl);
            m_EmissiveProp       = new EmissiveProperty(impl);
            m_BumpProp           = new BumpProperty(impl);
        }

        #endregion

        #region Material Independent Properties

        /// <returns>default file name</returns>
        public unsafe string DefaultName { get { return new string(MixLib_GetMaterialDefaultName(impl)); } }

        ///<returns>file name</returns>
        public unsafe string Name
        {
            get { return new string(MixLib_GetMaterialName(impl)); }
            // Made unique among the materials of its slot; an empty name is ignored.
            set { fixed (char* pName = value) { MixLib_SetMaterialName(impl, pName); } }
        }

        /// <returns>saving path</returns>
        public unsafe string SaveFilePath
        {
            get { return new string(MixLib_GetMaterialSaveFilePath(impl)); }
            set { fixed (char* pFilePath = value ?? "") { MixLib_SetMaterialSaveFilePath(impl, pFilePath); } }
        }

        /// <summary>
        /// Specifies whether this material is updated when a texture is updated.
        /// </summary>
        /// <returns> true if enabled </returns>
        public unsafe bool AutoUpdate
        { 
            get  { return MixLib_GetMaterialAutoUpdate(impl); }
            set { MixLib_SetMaterialAutoUpdate(impl, value); }
        }

        /// <returns> true if this is default material </returns>
        public unsafe bool IsDefault { get { return MixLib_GetMaterialIsDefault(impl); } }

        /// <returns> true if this is active material </returns>
        public unsafe bool IsActive { get { return MixLib_GetMaterialIsActive(impl); } }

        #endregion

        #region Methods

        /// <summary> Updates a material that is active </summary>
        /// <remarks> Apply setting values immediately. </remarks>
        public unsafe void Update()
        {
            // Passes true to the native update. Per the summary, this applies the settings at
            // once, whereas Activate defers them until a frame is rendered.
            MixLib_UpdateMaterial(impl, true);
        }

        /// <summary> Make material to active </summary>
        /// <remarks> Apply setting values when rendering a frame. </remarks>
        public unsafe void Activate()
        {
            // Only makes this material the active one. Its values are applied when a frame is
            // rendered.
            MixLib_ActivateMaterial(impl);
        }

        #endregion

        #region Shader Type

        /// <summary> Shader types. </summary>
        /// <returns> Normal, Water or Shadeless </returns>
        /// <remarks>
        /// <list type="definition">
        ///     <item>
        ///         <description> Normal </description>
        ///         <desciption> Normal shading. Use Diffuse, Specular, Emissive and Bump properties. </desciption>
        ///     </item>
        ///     <item>
        ///         <description> Water </description>
        ///         <desciption> Use this when you render a wwater surface </desciption>
        ///     </item>
        ///     <item>
        ///         <description> Shadeless </description>
        ///         <description> Don't work shading. No lighting. </description>
        ///     </item>
        /// </list>
        /// </remarks>
        /// <example>
        /// <code>
        /// material.ShaderType = Graphics.ShaderTypes.Normal;
        /// </code>
        /// </example>
        public unsafe Graphics.ShaderTypes ShaderType
        {
            get
            {
                // Creating an enum with new gives its zero value. That value is returned as it is
                // when the native value matches none of the three cases below.
                ShaderTypes ret = new ShaderTypes();
                
                SHADER_TYPE shader = MixLib_GetMaterialShaderType(impl);
                switch (shader)
                {
                case SHADER_TYPE.NORMAL:
                    ret = ShaderTypes.Normal;
                    break;
                case SHADER_TYPE.WATER:
                    ret = ShaderTypes.Water;
                    break;
                case SHADER_TYPE.SHADELESS:
                    ret = ShaderTypes.Shadeless;
                    break;
                }

                return ret;
            }
            set
            {
                // Starts at the zero value of SHADER_TYPE. A ShaderTypes value outside the three
                // cases is not rejected; it reaches the native side as that zero value.
                SHADER_TYPE shader = new SHADER_TYPE();
                switch (value)
                {
                case ShaderTypes.Normal:
                    shader = SHADER_TYPE.NORMAL;
                    break;
                case ShaderTypes.Water:
                    shader = SHADER_TYPE.WATER;
                    break;
                case ShaderTypes.Shadeless:
                    shader = SHADER_TYPE.SHADELESS;
                    break;
                }

                MixLib_SetMaterialShaderType(impl, shader);
            }
        }

        #endregion

        #region Ambient Color

        /// <summary> Specifies ambient color. </summary>
        public unsafe Vector AmbientColor
        {
            get  
            {
                // The four components are copied into a new Vector when this is read, so the
                // returned value does not follow later native changes. There is no setter, so the
                // ambient color can only be read through this class.
                D3DXVECTOR4* color = MixLib_GetMaterialAmbientColor(impl);
                return new Vector(color->x, color->y, color->z, color->w);
            }
            set { value.CopyTo((float*)MixLib_GetMaterialAmbientColor(impl)); }
        }

        #endregion

        #region Lighting

        /// <summary>
        /// If true, calculates lightings from both front and back sides.
        /// </summary>
        public unsafe bool BothLighting 
        {
            get { return MixLib_GetMaterialBothLighting(impl); }
            set { MixLib_SetMaterialBothLighting(impl, value); }
        }

        #endregion

        #region Blend

        /// <summary>
        /// Specifies the mode of display and background color mixing.
        /// </summary>
        /// <returns>Copy, Normal, Add, Sub, Mul or Screen</returns>
        public unsafe BlendModes BlendMode
        {
            get
            {
                // Any native blend mode not matched below is returned as the zero value of
                // BlendModes.
                BlendModes ret = new BlendModes();

                BLEND_MODE mode = MixLib_GetMaterialBlendMode(impl);
                switch (mode)
                {
                case BLEND_MODE.COPY:
                    ret = BlendModes.Copy;
                    break;
                case BLEND_MODE.NORMAL:
                    ret = BlendModes.Normal;
                    break;
                case BLEND_MODE.ADD:
                    ret = BlendModes.Add;
                    break;
                case BLEND_MODE.SUB:
                    ret = BlendModes.Sub;
                    break;
                case BLEND_MODE.MUL:
                    ret = BlendModes.Mul;
                    break;
                case BLEND_MODE.SCREEN:
                    ret = BlendModes.Screen;
                    break;
                }

                return ret;
            }
            set
            {
                // An unmatched BlendModes value is sent to the native side as the zero value of
                // BLEND_MODE.
                BLEND_MODE mode = new BLEND_MODE();
                switch (value)
                {
                case BlendModes.Copy:
                    mode = BLEND_MODE.COPY;
                    break;
                case BlendModes.Normal:
                    mode = BLEND_MODE.NORMAL;
                    break;
                case BlendModes.Add:
                    mode = BLEND_MODE.ADD;
                    break;
                case BlendModes.Sub:
                    mode = BLEND_MODE.SUB;
                    break;
                case BlendModes.Mul:
                    mode = BLEND_MODE.MUL;
                    break;
                case BlendModes.Screen:
                    mode = BLEND_MODE.SCREEN;
                    break;
                }

                MixLib_SetMaterialBlendMode(impl, mode);
            }
        }

        #endregion

        #region Transparency

        /// <summary>
        /// Specifies whether material is transparented.
        /// </summary>
        /// <returns>true if endabled.</returns>
        public unsafe bool TransparencyEnabled
        {
            get { return MixLib_GetMaterialTransparencyEnabled(impl); }
            set { MixLib_SetMaterialTransparencyEnabled(impl, value); }
        }

        /// <summary>
        /// Specifies the method to make transparency.
        /// </summary>
        /// <returns>Lump, Individual</returns>
        public unsafe TransparencyMethods TransparencyMethod
        {
            get
            {
                // A native method other than LUMP or INDIVIDUAL reads back as the zero value of
                // TransparencyMethods.
                TransparencyMethods ret = new TransparencyMethods();
               
                TRANSPARENCY_METHOD method = MixLib_GetMaterialTransparencyMethod(impl);
                switch (method)
                {
                case TRANSPARENCY_METHOD.LUMP:
                    ret = TransparencyMethods.Lump;
                    break;
                case TRANSPARENCY_METHOD.INDIVIDUAL:
                    ret = TransparencyMethods.Individual;
                    break;
                }

                return ret;
            }
            set
            {
                // An unmatched value is written as the zero value of TRANSPARENCY_METHOD.
                TRANSPARENCY_METHOD method = new TRANSPARENCY_METHOD();
                switch (value)
                {
                case TransparencyMethods.Lump:
                    method = TRANSPARENCY_METHOD.LUMP;
                    break;
                case TransparencyMethods.Individual:
                    method = TRANSPARENCY_METHOD.INDIVIDUAL;
                    break;
                }

                MixLib_SetMaterialTransparencyMethod(impl, method);
            }
        }

        #endregion

        #region Z Write

        /// <summary> Specifies wheter the material writes Z buffer value. </summary>
        /// <returns> true if any writes</returns>
        public unsafe bool ZWrite
        {
            get { return MixLib_GetMaterialZWrite(impl); }
            set { MixLib_SetMaterialZWrite(impl, value); }
        }

        #endregion

        #region Soft Edge

        /// <summary>
        /// Specifies whether the soft edge is enabled.
        /// </summary>
        /// <returns>true if enabled</returns>
        public unsafe bool SoftEdgeEnabled
        {
            get { return MixLib_GetMaterialSoftEdgeEnabled(impl); }
            set { MixLib_SetMaterialSoftEdgeEnabled(impl, value); }
        }

        /// <summary>
        /// Specifies the soft edge tickness. 
        /// </summary>
        /// <remarks>
        /// <para>
        /// 0 less than tickness value.
        /// </para>
        /// <list type="definition">
        ///     <item>
        ///         <description>1</description>
        ///         <description>1 pixel width (redundant)</description>
        ///     </item>
        ///     <item>
        ///         <description>2</description>
        ///         <description>4 pixels width (recommended) </description>
        ///     </item>
        /// </list>
        /// <para>
        /// You can use greter or equal than 0.2.
        /// </para>
        /// </remarks>
        public unsafe float SoftEdgeTickness
        {
            get { return MixLib_GetMaterialSoftEdgeTickness(impl); }
            // The value goes to the native side unchecked. The range given in the remarks is not
            // enforced here.
            set { MixLib_SetMaterialSoftEdgeTickness(impl, value); }
        }

        #endregion

        #region Back culling

        /// <summary> Specifies whether the renderer culls the back polygon surface. </summary>
        /// <returns> true if culls </returns>
        public unsafe bool Backculling
        {
            get { return MixLib_GetMaterialBackCulling(impl); }
            set { MixLib_SetMaterialBackCulling(impl, value); }
        }
        #endregion

        #region Sub Properties

        /// <summary> Gets texture mapping property. </summary>
        public TextureMappingProperty TextureMapping { get { return m_TextureMappingProp; } }

        /// <summary> Gets shadow mapping property. </summary>
        public ShadowMappingProperty ShadowMapping { get { return m_ShadowMappingProp; } }

        /// <summary> Gets diffuse property. </summary>
        public DiffuseProperty Diffuse { get { return m_DiffuseProp; } }

        /// <summary> Gets specular property. </summary>
        public SpecularProperty Specular { get { return m_SpecularProp; } }

        /// <summary> Gets emissive property. </summary>
        public EmissiveProperty Emissive { get { return m_EmissiveProp; } }

        /// <summary> Gets bump property. </summary>
        public BumpProperty Bump { get { return m_BumpProp; } }

        #endregion

        #region Inner classes - TextureMapping

        /// <summary> Represents texture mapping property. </summary>
        public class TextureMappingProperty : IDisposable
        {
            /// <summary>
            /// A copy of the owning Material's pointer. This class never frees it.
            /// </summary>
            private unsafe Win32.Graphics.Material* impl;

            /// <summary> Specifies filter methods when mapping texture. </summary>
            /// <returns> Point, Linear or Anisotoropic </returns>
            /// <remarks>
            /// Choose the method by the retio between the initial size and the zooming size.
            /// You can set the Mag, Min and Mip filter properties individually using <see cref="Mix.Tool.Graphics.Renderer">Renderer</see> methods.
            /// </remarks>
            public unsafe TextureFilterTypes FilterType
            {
                get
                {
                    TextureFilterTypes ret = new TextureFilterTypes();

                    _D3DTEXTUREFILTERTYPE type = MixLib_GetTextureMappingFilterType(impl);
                    // Direct3D 9 filter types other than point, linear and anisotropic, such as
                    // none or the pyramidal and Gaussian quad filters, have no case here. They
                    // read back as the zero value of TextureFilterTypes.
                    switch (type)
                    {
                    case _D3DTEXTUREFILTERTYPE.D3DTEXF_POINT:
                        ret = TextureFilterTypes.Point;
                        break;
                    case _D3DTEXTUREFILTERTYPE.D3DTEXF_LINEAR:
                        ret = TextureFilterTypes.Linear;
                        break;
                    case _D3DTEXTUREFILTERTYPE.D3DTEXF_ANISOTROPIC:
                        ret = TextureFilterTypes.Anisotropic;
                        break;
                    }

                    return ret;
                }
                set
                {
                    // An unmatched TextureFilterTypes value is written as the zero value of
                    // _D3DTEXTUREFILTERTYPE.
                    _D3DTEXTUREFILTERTYPE type = new _D3DTEXTUREFILTERTYPE();
                    switch (value)
                    {
                    case TextureFilterTypes.Point:
                        type = _D3DTEXTUREFILTERTYPE.D3DTEXF_POINT;
                        break;
                    case TextureFilterTypes.Linear:
                        type = _D3DTEXTUREFILTERTYPE.D3DTEXF_LINEAR;
                        break;
                    case TextureFilterTypes.Anisotropic:
                        type = _D3DTEXTUREFILTERTYPE.D3DTEXF_ANISOTROPIC;
                        break;
                    }

                    MixLib_SetTextureMappingFilterType(impl, type);
                }
            }

            /// <summary> Specifies address mode to address texture. </summary>
            /// <returns> Wrap or Clamp </returns>
            public unsafe TextureAddressTypes AddressType
            {
                get 
                {
                    TextureAddressTypes ret = new TextureAddressTypes();

                    _D3DTEXTUREADDRESS type = MixLib_GetTextureMappingAddressType(impl);
                    // Direct3D 9 also defines mirror, border and mirror-once address modes. They
                    // have no case here and read back as the zero value of TextureAddressTypes.
                    switch(type)
                    {
                    case _D3DTEXTUREADDRESS.D3DTADDRESS_WRAP:
                        ret = TextureAddressTypes.Wrap;
                        break;
                    case _D3DTEXTUREADDRESS.D3DTADDRESS_CLAMP:
                        ret = TextureAddressTypes.Clamp;
                        break;
                    }

                    return ret;
                }
                set
                {
                    // An unmatched value is written as the zero value of _D3DTEXTUREADDRESS.
                    _D3DTEXTUREADDRESS type = new _D3DTEXTUREADDRESS();
                    switch (value)
                    {
                    case TextureAddressTypes.Wrap:
                        type = _D3DTEXTUREADDRESS.D3DTADDRESS_WRAP;
                        break;
                    case TextureAddressTypes.Clamp:
                        type = _D3DTEXTUREADDRESS.D3DTADDRESS_CLAMP;
                        break;
                    }

                    MixLib_SetTextureMappingAddressType(impl, type);
                }
            }

            #region Internal
            
            internal unsafe TextureMappingProperty(Win32.Graphics.Material* _impl)
            {
                impl = _impl;
            }

            #endregion

            #region Dispose

            /// <summary>
            /// Clears only this object's copy of the pointer. The owning Material and the other
            /// sub-properties keep theirs and go on working.
            /// </summary>
            private unsafe void __Dispose()
            {
                impl = null;
            }


            /// <summary> Dispose all of the resources </summary>
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bManagedSource)
            {
                // Dispose(false) does nothing, so the pointer is cleared only through the public
                // Dispose.
                if (bManagedSource) __Dispose();
            }

            /// <summary> Releases the resources of this object. </summary>
            public void Dispose()
            {
                Dispose(true);
                // This class declares no finalizer, so this call affects only a derived class that
                // adds one.
                GC.SuppressFinalize(this);
            }

            #endregion
        }

        #endregion

        #region Inner classes - ShadowMapping

        /// <summary> Represents shadow mapping property. </summary>
        public class ShadowMappingProperty : IDisposable
        {
            private unsafe Win32.Graphics.Material* impl;

            #region Internal
            internal unsafe ShadowMappingProperty(Win32.Graphics.Material* _impl)
            {
                impl = _impl;
            }
            #endregion

            /// <summary> Specifies whether the material is rendered transparentory at shadow area. </summary>
            /// <returns> true if enabled. </returns>
            /// <remarks> One of a technique to make self shadings. </remarks>
            public unsafe bool Receive
            { 
                get { return MixLib_GetShadowMappingReceive(impl); }
                set { MixLib_SetShadowMappingReceive(impl, value); }
            }

            /// <summary> Specifies whether the shadow intensifies by mixing material color. </summary>
            /// <returns> true if enabled. </returns>
            /// <remarks> One of a technique to make self shadings. </remarks>
            public unsafe bool Cast 
            {
                get { return MixLib_GetShadowMappingCast(impl); }
                set { MixLib_SetShadowMappingCast(impl, value); }
            }

            #region Dispose

            private unsafe void __Dispose()
            {
                impl = null;
            }


            /// <summary> Dispose all of the resources </summary>
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bManagedSource)
            {
                if (bManagedSource) __Dispose();
            }

            /// <summary> Releases the resources of this object. </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            #endregion
        }
        #endregion

        #region Inner classes - Diffuse

        /// <summary> Represents diffuse property. </summary>
        public class DiffuseProperty : IDisposable
        {
            private unsafe Win32.Graphics.Material* impl;

            #region Diffuse Type
            
            /// <summary> Specifies diffuse shadings types. </summary>
            /// <returns> Lambert or HalfLambert </returns>
            /// <remarks>
            /// <list type="definition">
            ///     <item>
            ///         <description>Lambert</description>
            ///         <description> Normal Lambert shading. Follows light directions affect. </description>
            ///     </item>
            ///     <item>
            ///         <description>HalfLambert</description>
            ///         <description> Transformed shading. Diffuse retio is directly proportional to dot(normal, lightdir). </description>
            ///     </item>
            /// </list>
            /// </remarks>
            public unsafe DiffuseTypes Type
            {
                get 
                {
                    // A native type other than NORMAL or HALF_LAMBERT reads back as the zero value
                    // of DiffuseTypes.
                    DiffuseTypes ret = new DiffuseTypes();

                    DIFFUSE_TYPE type = MixLib_GetDiffusePropertyType(impl);
                    switch (type)
                    {
                    // The native enum calls plain Lambert shading NORMAL. The two enums use
                    // different names for the same mode.
                    case DIFFUSE_TYPE.NORMAL:
                        ret = DiffuseTypes.Lambert;
                        break;
                    case DIFFUSE_TYPE.HALF_LAMBERT:
                        ret = DiffuseTypes.HalfLambert;
                        break;
                    }

                    return ret;
                }
                set 
                {
                    // An unmatched DiffuseTypes value is written as the zero value of
                    // DIFFUSE_TYPE.
                    DIFFUSE_TYPE type = new DIFFUSE_TYPE();
                    switch (value)
                    {
                    case DiffuseTypes.Lambert:
                        type = DIFFUSE_TYPE.NORMAL;
                        break;
                    case DiffuseTypes.HalfLambert:
                        type = DIFFUSE_TYPE.HALF_LAMBERT;
                        break;
                    }

                    MixLib_SetDiffusePropertyType(impl, type);
                }
            }

            #endregion

            #region Diffuse Color

            /// <summary> Specifies diffuse color. </summary>
            public unsafe Vector Color
            {
                get
                { 
                    // Copied at read time into a new Vector. This property has no setter.
                    D3DXVECTOR4* color = MixLib_GetDiffusePropertyColor(impl);
                    return new Vector(color->x, color->y, color->z, color->w);
                }
                set { value.CopyTo((float*)MixLib_GetDiffusePropertyColor(impl)); }
            }

            #endregion

            #region Texture
            /// <summary> Specifies diffuse texture path. </summary>
            public unsafe string TextureFileName
            { 
                // A new string is built on every read. To compare or reuse the path, cache the
                // result rather than reading it again.
                get { return new string(MixLib_GetDiffusePropertyTextureFileName(impl)); } 
            }

            /// <summary> Load diffuse texture </summary>
            public unsafe void LoadTexture()
            {
                MixLib_LoadDiffusePropertyTexture(impl);
            }

            /// <summary>
            /// Sets the texture file name and loads it. False when the file cannot be loaded.
            /// </summary>
            public unsafe bool LoadTexture(string filePath)
            {
                fixed (char* pFileName = filePath ?? "") { return MixLib_LoadDiffusePropertyTexture(impl, pFileName); }
            }
            #endregion

            #region Fresnel Coupling 
            /// <summary> Specifies whether calculates a coupling between the surface normal and fresnel coupling rate. </summary>
            /// <returns> true if enabled </returns>
            public unsafe bool Fresnel 
            {
                get { return MixLib_GetDiffusePropertyFresnel(impl); }
                set { MixLib_SetDiffusePropertyFresnel(impl, value); }
            }

            /// <summary> Specifies the fresnel coupling ratio. </summary>
            public unsafe float FresnelRatio
            {
                get { return MixLib_GetDiffusePropertyFresnelRatio(impl); }
                set { MixLib_SetDiffusePropertyFresnelRatio(impl, value); }
            }
            #endregion

            #region Rim Lighting

            /// <summary> Specifies whether mixes emissive color as bottom color near the boundary. </summary>
            /// <returns> true if enabled </returns>
            public unsafe bool RimLighting 
            {
                get { return MixLib_GetDiffusePropertyRimLighting(impl); }
                set { MixLib_SetDiffusePropertyRimLighting(impl, value); }
            }

            /// <summary>
            /// Specifies rim lighting hardness.
            /// </summary>
            public unsafe float RimLightingHardness
            {
                get { return MixLib_GetDiffusePropertyRimLightingHardness(impl); }
                set { MixLib_SetDiffusePropertyRimLightingHardness(impl, value); }
            }

            /// <summary>
            /// Specifies rim lighting scale
            /// </summary>
            public unsafe float RimLightingScale
            {
                get { return MixLib_GetDiffusePropertyRimLightingScale(impl); }
                set { MixLib_SetDiffusePropertyRimLightingScale(impl, value); }
            }

            #endregion

            #region Internal
            internal unsafe DiffuseProperty(Win32.Graphics.Material* _impl)
            {
                impl = _impl;
            }
            #endregion

            #region Dispose

            private unsafe void __Dispose()
            {
                impl = null;
            }


            /// <summary> Dispose all of the resources </summary>
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bManagedSource)
            {
                if (bManagedSource) __Dispose();
            }

            /// <summary> Releases the resources of this object. </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            #endregion
        }

        #endregion

        #region Inner classes - Specular

        /// <summary> Represents specular property. </summary>
        public class SpecularProperty : IDisposable
        {
            private unsafe Win32.Graphics.Material* impl;

            #region Specular Type

            /// <summary> Represents specular shading type. </summary>
            /// <returns> None, Phong, BlinnPhong, or CookTorrance </returns>
            public unsafe SpecularTypes Type 
            {
                get 
                {
                    // A native type outside the four cases reads back as the zero value of
                    // SpecularTypes.
                    SpecularTypes ret = new SpecularTypes();

                    SPECULAR_TYPE type = MixLib_GetSpecularPropertyType(impl);
                    switch (type)
                    {
                    case SPECULAR_TYPE.NONE:
                        ret = SpecularTypes.None;
                        break;
                    case SPECULAR_TYPE.PHONG:
                        ret = SpecularTypes.Phong;
                        break;
                    case SPECULAR_TYPE.BLINN_PHONG:
                        ret = SpecularTypes.BlinnPhong;
                        break;
                    case SPECULAR_TYPE.COOK_TORRANCE:
                        ret = SpecularTypes.CookTorrance;
                        break;
                    }

                    return ret;
                }
                set 
                {
                    // An unmatched value is written as the zero value of SPECULAR_TYPE.
                    SPECULAR_TYPE type = new SPECULAR_TYPE();
                    switch (value)
                    {
                    case SpecularTypes.None:
                        type = SPECULAR_TYPE.NONE;
                        break;
                    case SpecularTypes.Phong:
                        type = SPECULAR_TYPE.PHONG;
                        break;
                    case SpecularTypes.BlinnPhong:
                        type = SPECULAR_TYPE.BLINN_PHONG;
                        break;
                    case SpecularTypes.CookTorrance:
                        type = SPECULAR_TYPE.COOK_TORRANCE;
                        break;
                    }

                    MixLib_SetSpecularPropertyType(impl, type);
                }
            }

            #endregion

            #region Specular Color
            /// <summary> Specifies specular color. </summary>
            public unsafe Vector Color
            { 
                get
                {
                    // Copied at read time into a new Vector. This property has no setter.
                    D3DXVECTOR4* color = MixLib_GetSpecularPropertyColor(impl);
                    return new Vector(color->x, color->y, color->z, color->w);
                }
                set { value.CopyTo((float*)MixLib_GetSpecularPropertyColor(impl)); }
            }

            #endregion

            #region Texture
            /// <summary> Specifies specular texture path. </summary>
            public unsafe string TextureFileName 
            { 
                get { return new string(MixLib_GetSpecularPropertyTextureFileName(impl)); } 
            }

            /// <summary> Load specular texture. </summary>
            public unsafe void LoadTexture() 
            {
                MixLib_LoadSpecularPropertyTexture(impl);
            }

            /// <summary>
            /// Sets the texture file name and loads it. False when the file cannot be loaded.
            /// </summary>
            public unsafe bool LoadTexture(string filePath)
            {
                fixed (char* pFileName = filePath ?? "") { return MixLib_LoadSpecularPropertyTexture(impl, pFileName); }
            }
            #endregion

            #region Hardness
            /// <summary> Specifies specular hardness. Phong and BlinnPhong only. </summary>
            public unsafe float Hardness 
            {
                get { return MixLib_GetSpecularPropertyHardness(impl); }
                // Stored whatever Type is set to. Nothing here checks that Phong or BlinnPhong is
                // selected.
                set { MixLib_SetSpecularPropertyHardness(impl, value); }
            }

            #endregion

            #region Scale
            /// <summary> Specifies specular scale. Phong and BlinnPhong only. </summary>
            public unsafe float Scale 
            {
                // Stored whatever Type is set to.
                get { return MixLib_GetSpecularPropertyScale(impl); }
                set { MixLib_SetSpecularPropertyScale(impl, value); }
            }
            #endregion

            #region Cook Torrance Fresnel
            /// <summary> Specifies CookTorrance fresnel ratio. CookTorrance only. </summary>
            public unsafe float CookTorranceFresnel 
            { 
                get { return MixLib_GetSpecularPropertyCookTorranceFresnel(impl); } 
                // Stored whatever Type is set to. Nothing here checks that CookTorrance is
                // selected.
                set { MixLib_SetSpecularPropertyCookTorranceFresnel(impl, value); }
            }
            #endregion

            #region Cook Torrance Roughness
            /// <summary> Specifies CookTorrance roughness ratio. </summary>
            public unsafe float CookTorranceRoughness 
            { 
                get { return MixLib_GetSpecularPropertyCookTorranceRoughness(impl); } 
                set { MixLib_SetSpecularPropertyCookTorranceRoughness(impl, value); }
            }
            #endregion

            #region Reflect Type

            /// <summary> Specifies reflect types. </summary>
            /// <returns> None, Normal or Fresnel </returns>
            public unsafe ReflectTypes ReflectType 
            {
                get
                {
                    // A native type outside the three cases reads back as the zero value of
                    // ReflectTypes.
                    ReflectTypes ret = new ReflectTypes();

                    REFLECT_TYPE type = MixLib_GetSpecularPropertyReflectType(impl);
                    switch (type)
                    {
                    case REFLECT_TYPE.NONE:
                        ret = ReflectTypes.None;
                        break;
                    case REFLECT_TYPE.NORMAL:
                        ret = ReflectTypes.Normal;
                        break;
                    case REFLECT_TYPE.FRESNEL:
                        ret = ReflectTypes.Fresnel;
                        break;
                    }

                    return ret;
                }
                set
                {
                    // An unmatched value is written as the zero value of REFLECT_TYPE.
                    REFLECT_TYPE type = new REFLECT_TYPE();
                    switch (value)
                    {
                    case ReflectTypes.None:
                        type = REFLECT_TYPE.NONE;
                        break;
                    case ReflectTypes.Normal:
                        type = REFLECT_TYPE.NORMAL;
                        break;
                    case ReflectTypes.Fresnel:
                        type = REFLECT_TYPE.FRESNEL;
                        break;
                    }

                    MixLib_SetSpecularPropertyReflectType(impl, type);
                }
            }

            #endregion

            #region Reflect Scale

            /// <summary> Specifies reflect scale. </summary>
            public unsafe float ReflectScale 
            { 
                get { return MixLib_GetSpecularPropertyReflectScale(impl); } 
                set { MixLib_SetSpecularPropertyReflectScale(impl, value); }
            }

            #endregion

            #region Reflect Intensity
            /// <summary> Specifies reflect intensity. Fresnel only. </summary>
            public unsafe float ReflectIntensity
            { 
                get { return MixLib_GetSpecularPropertyReflectIntensity(impl); } 
                // Stored whatever ReflectType is set to. Nothing here checks that Fresnel is
                // selected.
                set { MixLib_SetSpecularPropertyReflectIntensity(impl, value); }
            }
            #endregion
                
            #region Reflect Bias
            /// <summary> Specifies reflect bias. Fresnel only. </summary>
            public unsafe float ReflectBias 
            {
                get { return MixLib_GetSpecularPropertyReflectBias(impl); }
                set { MixLib_SetSpecularPropertyReflectBias(impl, value); }
            }
            #endregion
                
            #region Reflect Exprosure
            /// <summary> Specifies reflect exprosure. Fresnel only. </summary>
            public unsafe float ReflectExprosure 
            {
                get { return MixLib_GetSpecularPropertyReflectExprosure(impl); }
                set { MixLib_SetSpecularPropertyReflectExprosure(impl, value); }
            }

            #endregion

            #region Reflect Bump Ratio
            /// <summary> Specifies reflect ratio with bump texture. Fresnel only. </summary>
            public unsafe float ReflectBumpRatio 
            {
                get { return MixLib_GetSpecularPropertyReflectBumpRatio(impl); }
                set { MixLib_SetSpecularPropertyReflectBumpRatio(impl, value); }
            }
            #endregion

            #region Internal

            internal unsafe SpecularProperty(Win32.Graphics.Material* _impl)
            {
                impl = _impl;
            }

            #endregion

            #region Dispose

            private unsafe void __Dispose()
            {
                impl = null;
            }


            /// <summary> Dispose all of the resources </summary>
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bManagedSource)
            {
                if (bManagedSource) __Dispose();
            }

            /// <summary> Releases the resources of this object. </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            #endregion
        }

        #endregion

        #region Inner classes - Emissive

        /// <summary> Represents emissive property. </summary>
        public class EmissiveProperty : IDisposable
        {
            private unsafe Win32.Graphics.Material* impl;

            #region Emissive Color
            /// <summary> Specifies emissive color. </summary>
            public unsafe Vector Color
            {
                get 
                {
                    // Copied at read time into a new Vector. This property has no setter.
                    D3DXVECTOR4* color = MixLib_GetEmissivePropertyColor(impl);
                    return new Vector(color->x, color->y, color->z, color->w);
                }
                set { value.CopyTo((float*)MixLib_GetEmissivePropertyColor(impl)); }
            }

            #endregion

            #region Texture
            /// <summary> Specifies emissive texture path. </summary>
            public unsafe string TextureFileName
            { 
                get { return new string(MixLib_GetEmissivePropertyTextureFileName(impl)); } 
            }
            
            /// <summary> Load emissive texture. </summary>
            public unsafe void LoadTexture()
            {
                MixLib_LoadEmissivePropertyTexture(impl);
            }

            /// <summary>
            /// Sets the texture file name and loads it. False when the file cannot be loaded.
            /// </summary>
            public unsafe bool LoadTexture(string filePath)
            {
                fixed (char* pFileName = filePath ?? "") { return MixLib_LoadEmissivePropertyTexture(impl, pFileName); }
            }
            #endregion

            #region Scale
            /// <summary> Specifies emissive scale</summary>
            public unsafe float Scale 
            { 
                get { return MixLib_GetEmissivePropertyScale(impl); } 
                set { MixLib_SetEmissivePropertyScale(impl, value); }
            }

            #endregion

            #region Internal

            internal unsafe EmissiveProperty(Win32.Graphics.Material* _impl)
            {
                impl = _impl;
            }

            #endregion

            #region Dispose

            private unsafe void __Dispose()
            {
                impl = null;
            }


            /// <summary> Dispose all of the resources </summary>
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bManagedSource)
            {
                if (bManagedSource) __Dispose();
            }

            /// <summary> Releases the resources of this object. </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            #endregion
        }

        #endregion

        #region Inner classes - Bump

        /// <summary> Represents bump property. </summary>
        public class BumpProperty : IDisposable
        {
            private unsafe Win32.Graphics.Material* impl;

            #region Texture

            /// <summary> Specifies bump texture path. </summary>
            public unsafe string TextureFileName 
            { 
                get { return new string(MixLib_GetBumpPropertyTextureFileName(impl)); } 
            }

            /// <summary> Loads bump texture. </summary>
            public unsafe void LoadTexture() 
            {
                MixLib_LoadBumpPropertyTexture(impl);
            }

            /// <summary>
            /// Sets the texture file name and loads it. False when the file cannot be loaded.
            /// </summary>
            public unsafe bool LoadTexture(string filePath)
            {
                fixed (char* pFileName = filePath ?? "") { return MixLib_LoadBumpPropertyTexture(impl, pFileName); }
            }
            #endregion

            #region Parallax Enabled
            /// <summary> Specifies whether the materail does parallax bump mapping. </summary>
            public unsafe bool ParallaxEnabled 
            { 
                // Only BUMP_TYPE.PARALLAX reads as true. Any other native bump type reads as
                // false.
                get { return (MixLib_GetBumpPropertyParallaxEnabled(impl) == BUMP_TYPE.PARALLAX ? true : false); } 
                set 
                {
                    // Writing false always stores BUMP_TYPE.NORMAL, which also replaces any other
                    // bump type the native side held.
                    BUMP_TYPE type = (value == true ? BUMP_TYPE.PARALLAX : BUMP_TYPE.NORMAL); 
                    MixLib_SetBumpPropertyParallaxEnabled(impl, type);
                }
            }
            #endregion

            #region Parallax Height Scale
            /// <summary> Specifies parallax height scale. </summary>
            public unsafe float ParallaxHeightScale
            {
                get { return MixLib_GetBumpPropertyParallaxHeightScale(impl); }
                set { MixLib_SetBumpPropertyParallaxHeightScale(impl, value); }
            }
            #endregion

            #region Parallax Sample Count
            /// <summary> Specifies sample count of parallax mapping 3 to 8. </summary>
            public unsafe int ParallaxSample 
            { 
                get { return MixLib_GetBumpPropertyParallaxSampleCount(impl); } 
                // The 3 to 8 range in the summary is not enforced here. Any int is passed through.
                set { MixLib_SetBumpPropertyParallaxSampleCount(impl, value); }
            }

            #endregion

            #region Wave Type
            /// <summary> Specifies wave types. Ignored outside SHADER_TYPE::WATER shader. </summary>
            /// <returns> Normal or Refract. </returns>
            public unsafe WaveTypes WaveType 
            {
                get
                {
                    // A native type other than NORMAL or REFRACT reads back as the zero value of
                    // WaveTypes.
                    WaveTypes ret = new WaveTypes();

                    WAVE_TYPE type = MixLib_GetBumpPropertyWaveType(impl);
                    switch (type)
                    {
                    case WAVE_TYPE.NORMAL:
                        ret = WaveTypes.Normal;
                        break;
                    case WAVE_TYPE.REFRACT:
                        ret = WaveTypes.Refract;
                        break;
                    }

                    return ret;
                }
                set 
                {
                    // An unmatched value is written as the zero value of WAVE_TYPE.
                    WAVE_TYPE type = new WAVE_TYPE();
                    switch(value)
                    {
                    case WaveTypes.Normal:
                        type = WAVE_TYPE.NORMAL;
                        break;
                    case WaveTypes.Refract:
                        type = WAVE_TYPE.REFRACT;
                        break;
                    }

                    // Stored whatever ShaderType the owning material has.
                    MixLib_SetBumpPropertyWaveType(impl, type);
                }
            }
            #endregion

            #region Wave Direction

            /// <summary> Specifies wave direction. Ignored outside SHADER_TYPE::WATER shader. </summary>
            /// <returns> -u, u, -v, or v</returns>
            public unsafe WaveDirs WaveDir 
            {
                get
                {
                    // A native direction outside the four cases reads back as the zero value of
                    // WaveDirs.
                    WaveDirs ret = new WaveDirs();

                    WAVE_DIR dir = MixLib_GetBumpPropertyWaveDir(impl);
                    switch (dir)
                    {
                    case WAVE_DIR.NEGATIVE_U:
                        ret = WaveDirs.NegativeU;
                        break;
                    case WAVE_DIR.POSITIVE_U:
                        ret = WaveDirs.PositiveU;
                        break;
                    case WAVE_DIR.NEGATIVE_V:
                        ret = WaveDirs.NegativeV;
                        break;
                    case WAVE_DIR.POSITIVE_V:
                        ret = WaveDirs.PositiveV;
                        break;
                    }

                    return ret;
                }
                set
                {
                    // An unmatched value is written as the zero value of WAVE_DIR.
                    WAVE_DIR dir = new WAVE_DIR();
                    switch (value)
                    {
                    case WaveDirs.NegativeU:
                        dir = WAVE_DIR.NEGATIVE_U;
                        break;
                    case WaveDirs.PositiveU:
                        dir = WAVE_DIR.POSITIVE_U;
                        break;
                    case WaveDirs.NegativeV:
                        dir = WAVE_DIR.NEGATIVE_V;
                        break;
                    case WaveDirs.PositiveV:
                        dir = WAVE_DIR.POSITIVE_V;
                        break;
                    }

                    // Stored whatever ShaderType the owning material has.
                    MixLib_SetBumpPropertyWaveDir(impl, dir);
                }
            }

            #endregion

            #region Wave Velocity
            
            /// <summary> Specifies wave velocity. </summary>
            public unsafe float WaveVelocity 
            { 
                get { return MixLib_GetBumpPropertyWaveVelocity(impl); } 
                set { MixLib_SetBumpPropertyWaveVelocity(impl, value); }
            }

            #endregion

            #region Wave UV Offset
            /// <summary> Specifies wave u/v offset. </summary>
            public unsafe float WaveUVOffset 
            { 
                get { return MixLib_GetBumpPropertyWaveUVOffset(impl); } 
                set { MixLib_SetBumpPropertyWaveUVOffset(impl, value); }
            }
            #endregion

            #region Wave Gap
            /// <summary> Specifies wave gap. </summary>
            public unsafe float WaveGap 
            { 
                get { return MixLib_GetBumpPropertyWaveGap(impl); } 
                set { MixLib_SetBumpPropertyWaveGap(impl, value); }
            }
            #endregion

            #region Wave Refraction
            /// <summary> Specifies wave refraction ratio. </summary>
            public unsafe float WaveRefraction 
            { 
                get { return MixLib_GetBumpPropertyWaveRefraction(impl); } 
                set { MixLib_SetBumpPropertyWaveRefraction(impl, value); }
            }
            #endregion

            #region Wave Invert
            /// <summary> If true, invert wave velocity. </summary>
            public unsafe bool WaveInvert 
            { 
                get { return MixLib_GetBumpPropertyWaveInvert(impl); } 
                set { MixLib_SetBumpPropertyWaveInvert(impl, value); }
            }

            #endregion

            #region Internal

            internal unsafe BumpProperty(Win32.Graphics.Material* _impl)
            {
                impl = _impl;
            }

            #endregion

            #region Dispose

            private unsafe void __Dispose()
            {
                impl = null;
            }


            /// <summary> Dispose all of the resources </summary>
            protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bManagedSource)
            {
                if (bManagedSource) __Dispose();
            }

            /// <summary> Releases the resources of this object. </summary>
            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            #endregion
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the six sub-property objects in the reverse of their construction order, then
        /// clears this wrapper's own pointer. Nothing here frees the native material. Every step
        /// only drops a pointer, so calling Dispose a second time does no further work.
        /// </summary>
        private unsafe void __Dispose()
        {
            // Each step is guarded by a null check, even though the constructor always assigns all
            // six fields. The fields are not reset, so the sub-property getters go on returning
            // the disposed objects, whose own pointers are now null.
            IDisposable bp = m_BumpProp;
            if (bp != null) bp.Dispose();

            IDisposable ep = m_EmissiveProp;
            if (ep != null) ep.Dispose();

            IDisposable sp = m_SpecularProp;
            if (sp != null) sp.Dispose();

            IDisposable dp = m_DiffuseProp;
            if (dp != null) dp.Dispose();

            IDisposable shp = m_ShadowMappingProp;
            if (shp != null) shp.Dispose();

            IDisposable tp = m_TextureMappingProp;
            if (tp != null) tp.Dispose();

            // Cleared last, so each sub-property is disposed while this object still holds the
            // pointer. After this, every member of this class passes null to its native call.
            impl = null;
        }


        /// <summary> Dispose all of the resources </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bManagedSource)
        {
            // Dispose(false) does nothing, so the sub-properties and the pointer are cleared only
            // through the public Dispose.
            if (bManagedSource) __Dispose();
        }

        /// <summary> Releases the resources of this object. </summary>
        public void Dispose()
        {
            Dispose(true);
            // This class declares no finalizer, so this call affects only a derived class that
            // adds one.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
