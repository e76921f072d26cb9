/*
 * Gives Material one private static wrapper per engine call, each passing the native material
 * pointer m and any argument straight to the matching Module1 function and returning its result
 * unchanged. Impl hands that pointer to the rest of the assembly. The wrappers are grouped by
 * sub-property: general state, texture mapping, shadow mapping, diffuse, specular, emissive and
 * bump. A managed pair's name is not always the name of the engine function it calls. None of the
 * wrappers checks m, so every caller must pass a pointer to a live native material.
 */
using Mix.Tool.Win32.Graphics;

namespace Mix.Tool.Graphics
{
    /// <summary>
    /// The native calls of Material and its sub-properties, each joined to the engine function
    /// that does its work (Module1.MaterialChannels Material_*, the Module1.MaterialProperties
    /// accessors, and the few accessors Module1.Model adds). BothLighting, ZWrite, Backculling and
    /// SoftEdgeEnabled are the flags at +128, +129, +130 and +120 of the native material.
    /// </summary>
    public partial class Material
    {
        /// <summary>
        /// Returns the pointer held in impl as it is, with no null check; being internal, it lets
        /// the rest of the assembly pass the native material to engine calls while code outside the
        /// assembly cannot reach it.
        /// </summary>
        internal unsafe Win32.Graphics.Material* Impl { get { return impl; } }

        /// <summary>
        /// The setters take a char* that must stay valid at least until the call returns; when it
        /// comes from a managed string, that means pinning it, for example with a fixed block.
        /// </summary>
        private static unsafe void MixLib_SetMaterialName(Win32.Graphics.Material* m, char* pName) { Module1.Material_SetName(m, pName); }
        private static unsafe void MixLib_SetMaterialSaveFilePath(Win32.Graphics.Material* m, char* pFilePath) { Module1.Material_SetSaveFilePath(m, pFilePath); }
        /// <summary>
        /// The three text getters hand back the engine's char* without copying it here, so turning
        /// it into a string, for example with new string(p), is the caller's job.
        /// </summary>
        private static unsafe char* MixLib_GetMaterialDefaultName(Win32.Graphics.Material* m) { return Module1.Material_GetDefaultName(m); }
        private static unsafe char* MixLib_GetMaterialName(Win32.Graphics.Material* m) { return Module1.Material_GetName(m); }
        private static unsafe char* MixLib_GetMaterialSaveFilePath(Win32.Graphics.Material* m) { return Module1.Material_GetSaveFilePath(m); }
        /// <summary>
        /// AutoUpdate is a read and write pair, while IsDefault and IsActive below are read-only
        /// among these wrappers.
        /// </summary>
        private static unsafe bool MixLib_GetMaterialAutoUpdate(Win32.Graphics.Material* m) { return Module1.Material_GetAutoUpdate(m); }
        private static unsafe void MixLib_SetMaterialAutoUpdate(Win32.Graphics.Material* m, bool value) { Module1.Material_SetAutoUpdate(m, value); }
        private static unsafe bool MixLib_GetMaterialIsDefault(Win32.Graphics.Material* m) { return Module1.Material_IsDefault(m); }
        private static unsafe bool MixLib_GetMaterialIsActive(Win32.Graphics.Material* m) { return Module1.Material_IsActive(m); }
        /// <summary>
        /// The notify argument is passed on unchanged and nothing is added around the call, so what
        /// true and false do is decided inside Material_Update.
        /// </summary>
        private static unsafe void MixLib_UpdateMaterial(Win32.Graphics.Material* m, bool notify) { Module1.Material_Update(m, notify); }
        /// <summary>
        /// Activate takes nothing beyond m and returns nothing, so a caller that needs the
        /// resulting state reads it back through the IsActive wrapper above.
        /// </summary>
        private static unsafe void MixLib_ActivateMaterial(Win32.Graphics.Material* m) { Module1.Material_Activate(m); }
        /// <summary>
        /// The shader type crosses over as the engine's own SHADER_TYPE value, with no conversion
        /// or range check in either direction.
        /// </summary>
        private static unsafe SHADER_TYPE MixLib_GetMaterialShaderType(Win32.Graphics.Material* m) { return Module1.Material_GetShaderType(m); }
        private static unsafe void MixLib_SetMaterialShaderType(Win32.Graphics.Material* m, SHADER_TYPE type) { Module1.Material_SetShaderType(m, type); }
        /// <summary>
        /// The colour getters return a D3DXVECTOR4 pointer whose four floats line up with Vector's
        /// X, Y, Z and W; Vector.CopyTo writes all four with its default count of 4, and with a
        /// count of 3 it leaves the fourth alone.
        /// </summary>
        private static unsafe D3DXVECTOR4* MixLib_GetMaterialAmbientColor(Win32.Graphics.Material* m) { return Module1.Material_GetAmbientColor(m); }
        /// <summary>
        /// The bool pairs for BothLighting, ZWrite, BackCulling and SoftEdge go through engine
        /// accessors rather than through the flag bytes, so this code depends only on the accessor
        /// names, not on where the flags sit.
        /// </summary>
        private static unsafe bool MixLib_GetMaterialBothLighting(Win32.Graphics.Material* m) { return Module1.Material_GetBothLighting(m); }
        private static unsafe void MixLib_SetMaterialBothLighting(Win32.Graphics.Material* m, bool value) { Module1.Material_SetBothLighting(m, value); }
        /// <summary>
        /// Blend mode and the transparency method below are engine enums, BLEND_MODE and
        /// TRANSPARENCY_METHOD, passed without a range check.
        /// </summary>
        private static unsafe BLEND_MODE MixLib_GetMaterialBlendMode(Win32.Graphics.Material* m) { return Module1.Material_GetBlendMode(m); }
        private static unsafe void MixLib_SetMaterialBlendMode(Win32.Graphics.Material* m, BLEND_MODE mode) { Module1.Material_SetBlendMode(m, mode); }
        /// <summary>
        /// TransparencyEnabled calls Material_GetTransparency and Material_SetTransparency; the
        /// method pair that follows is a separate value, so setting this flag picks no method here.
        /// </summary>
        private static unsafe bool MixLib_GetMaterialTransparencyEnabled(Win32.Graphics.Material* m) { return Module1.Material_GetTransparency(m); }
        private static unsafe void MixLib_SetMaterialTransparencyEnabled(Win32.Graphics.Material* m, bool value) { Module1.Material_SetTransparency(m, value); }
        private static unsafe TRANSPARENCY_METHOD MixLib_GetMaterialTransparencyMethod(Win32.Graphics.Material* m) { return Module1.Material_GetTransparencyMethod(m); }
        private static unsafe void MixLib_SetMaterialTransparencyMethod(Win32.Graphics.Material* m, TRANSPARENCY_METHOD method) { Module1.Material_SetTransparencyMethod(m, method); }
        private static unsafe bool MixLib_GetMaterialZWrite(Win32.Graphics.Material* m) { return Module1.Material_GetZWrite(m); }
        private static unsafe void MixLib_SetMaterialZWrite(Win32.Graphics.Material* m, bool value) { Module1.Material_SetZWrite(m, value); }
        /// <summary>
        /// SoftEdgeEnabled calls the SoftEdge accessors and the Tickness pair calls the thickness
        /// accessors; the float goes through unclamped.
        /// </summary>
        private static unsafe bool MixLib_GetMaterialSoftEdgeEnabled(Win32.Graphics.Material* m) { return Module1.Material_GetSoftEdge(m); }
        private static unsafe void MixLib_SetMaterialSoftEdgeEnabled(Win32.Graphics.Material* m, bool value) { Module1.Material_SetSoftEdge(m, value); }
        private static unsafe float MixLib_GetMaterialSoftEdgeTickness(Win32.Graphics.Material* m) { return Module1.Material_GetSoftEdgeThickness(m); }
        private static unsafe void MixLib_SetMaterialSoftEdgeTickness(Win32.Graphics.Material* m, float value) { Module1.Material_SetSoftEdgeThickness(m, value); }
        private static unsafe bool MixLib_GetMaterialBackCulling(Win32.Graphics.Material* m) { return Module1.Material_GetBackCulling(m); }
        private static unsafe void MixLib_SetMaterialBackCulling(Win32.Graphics.Material* m, bool value) { Module1.Material_SetBackCulling(m, value); }

        /// <summary>
        /// Texture mapping uses the Direct3D 9 enums _D3DTEXTUREFILTERTYPE and _D3DTEXTUREADDRESS
        /// directly, so the values are the Direct3D filter and address constants and are not
        /// translated on the way through.
        /// </summary>
        private static unsafe _D3DTEXTUREFILTERTYPE MixLib_GetTextureMappingFilterType(Win32.Graphics.Material* m) { return Module1.Material_GetTextureFilter(m); }
        private static unsafe void MixLib_SetTextureMappingFilterType(Win32.Graphics.Material* m, _D3DTEXTUREFILTERTYPE type) { Module1.Material_SetTextureFilter(m, type); }
        private static unsafe _D3DTEXTUREADDRESS MixLib_GetTextureMappingAddressType(Win32.Graphics.Material* m) { return Module1.Material_GetTextureAddress(m); }
        private static unsafe void MixLib_SetTextureMappingAddressType(Win32.Graphics.Material* m, _D3DTEXTUREADDRESS type) { Module1.Material_SetTextureAddress(m, type); }

        /// <summary>
        /// Receive and cast are two independent bools, each with its own engine getter and setter;
        /// setting one wrapper does not touch the other.
        /// </summary>
        private static unsafe bool MixLib_GetShadowMappingReceive(Win32.Graphics.Material* m) { return Module1.Material_GetShadowReceive(m); }
        private static unsafe void MixLib_SetShadowMappingReceive(Win32.Graphics.Material* m, bool value) { Module1.Material_SetShadowReceive(m, value); }
        private static unsafe bool MixLib_GetShadowMappingCast(Win32.Graphics.Material* m) { return Module1.Material_GetShadowCast(m); }
        private static unsafe void MixLib_SetShadowMappingCast(Win32.Graphics.Material* m, bool value) { Module1.Material_SetShadowCast(m, value); }

        /// <summary>
        /// Diffuse type is the engine's DIFFUSE_TYPE; the diffuse colour is a getter returning a
        /// D3DXVECTOR4 pointer, the same as the ambient colour.
        /// </summary>
        private static unsafe DIFFUSE_TYPE MixLib_GetDiffusePropertyType(Win32.Graphics.Material* m) { return Module1.Material_GetDiffuseType(m); }
        private static unsafe void MixLib_SetDiffusePropertyType(Win32.Graphics.Material* m, DIFFUSE_TYPE type) { Module1.Material_SetDiffuseType(m, type); }
        private static unsafe D3DXVECTOR4* MixLib_GetDiffusePropertyColor(Win32.Graphics.Material* m) { return Module1.Material_GetDiffuseColor(m); }
        /// <summary>
        /// The diffuse, specular, emissive and bump file-name getters all call
        /// Material_GetTextureFileName and differ only in the number passed as its second argument:
        /// 160 here, and 244, 316 and 344 below. Each getter must keep its own number.
        /// </summary>
        private static unsafe char* MixLib_GetDiffusePropertyTextureFileName(Win32.Graphics.Material* m) { return Module1.Material_GetTextureFileName(m, 160); }
        /// <summary>
        /// Each Load texture call has two overloads: one passes only m, the other also a char* file
        /// name that must stay valid for the call. Both return the engine's bool, and since nothing
        /// here throws, a false result is the caller's to handle.
        /// </summary>
        private static unsafe bool MixLib_LoadDiffusePropertyTexture(Win32.Graphics.Material* m) { return Module1.Material_LoadDiffuseTexture(m); }
        private static unsafe bool MixLib_LoadDiffusePropertyTexture(Win32.Graphics.Material* m, char* pFileName) { return Module1.Material_LoadDiffuseTexture(m, pFileName); }
        /// <summary>
        /// The Fresnel bool and its float ratio are separate pairs; the ratio is passed through
        /// even while the bool is false.
        /// </summary>
        private static unsafe bool MixLib_GetDiffusePropertyFresnel(Win32.Graphics.Material* m) { return Module1.Material_GetDiffuseFresnel(m); }
        private static unsafe void MixLib_SetDiffusePropertyFresnel(Win32.Graphics.Material* m, bool value) { Module1.Material_SetDiffuseFresnel(m, value); }
        private static unsafe float MixLib_GetDiffusePropertyFresnelRatio(Win32.Graphics.Material* m) { return Module1.Material_GetDiffuseFresnelRatio(m); }
        private static unsafe void MixLib_SetDiffusePropertyFresnelRatio(Win32.Graphics.Material* m, float value) { Module1.Material_SetDiffuseFresnelRatio(m, value); }
        /// <summary>
        /// RimLighting calls Material_GetDiffuseState and Material_SetDiffuseState, and its
        /// Hardness and Scale pairs call the diffuse hardness and scale accessors.
        /// </summary>
        private static unsafe bool MixLib_GetDiffusePropertyRimLighting(Win32.Graphics.Material* m) { return Module1.Material_GetDiffuseState(m); }
        private static unsafe void MixLib_SetDiffusePropertyRimLighting(Win32.Graphics.Material* m, bool value) { Module1.Material_SetDiffuseState(m, value); }
        private static unsafe float MixLib_GetDiffusePropertyRimLightingHardness(Win32.Graphics.Material* m) { return Module1.Material_GetDiffuseHardness(m); }
        private static unsafe void MixLib_SetDiffusePropertyRimLightingHardness(Win32.Graphics.Material* m, float value) { Module1.Material_SetDiffuseHardness(m, value); }
        private static unsafe float MixLib_GetDiffusePropertyRimLightingScale(Win32.Graphics.Material* m) { return Module1.Material_GetDiffuseScale(m); }
        private static unsafe void MixLib_SetDiffusePropertyRimLightingScale(Win32.Graphics.Material* m, float value) { Module1.Material_SetDiffuseScale(m, value); }

        /// <summary>
        /// Specular type is the engine's SPECULAR_TYPE; the colour and texture file name follow the
        /// diffuse pattern, the file name using 244.
        /// </summary>
        private static unsafe SPECULAR_TYPE MixLib_GetSpecularPropertyType(Win32.Graphics.Material* m) { return Module1.Material_GetSpecularType(m); }
        private static unsafe void MixLib_SetSpecularPropertyType(Win32.Graphics.Material* m, SPECULAR_TYPE type) { Module1.Material_SetSpecularType(m, type); }
        private static unsafe D3DXVECTOR4* MixLib_GetSpecularPropertyColor(Win32.Graphics.Material* m) { return Module1.Material_GetSpecularColor(m); }
        private static unsafe char* MixLib_GetSpecularPropertyTextureFileName(Win32.Graphics.Material* m) { return Module1.Material_GetTextureFileName(m, 244); }
        private static unsafe bool MixLib_LoadSpecularPropertyTexture(Win32.Graphics.Material* m) { return Module1.Material_LoadSpecularTexture(m); }
        private static unsafe bool MixLib_LoadSpecularPropertyTexture(Win32.Graphics.Material* m, char* pFileName) { return Module1.Material_LoadSpecularTexture(m, pFileName); }
        private static unsafe float MixLib_GetSpecularPropertyHardness(Win32.Graphics.Material* m) { return Module1.Material_GetSpecularHardness(m); }
        private static unsafe void MixLib_SetSpecularPropertyHardness(Win32.Graphics.Material* m, float value) { Module1.Material_SetSpecularHardness(m, value); }
        private static unsafe float MixLib_GetSpecularPropertyScale(Win32.Graphics.Material* m) { return Module1.Material_GetSpecularScale(m); }
        private static unsafe void MixLib_SetSpecularPropertyScale(Win32.Graphics.Material* m, float value) { Module1.Material_SetSpecularScale(m, value); }
        /// <summary>
        /// The CookTorrance pairs call Material_GetSpecularFresnel and
        /// Material_GetSpecularRoughness with their setters, so only the managed names carry
        /// CookTorrance.
        /// </summary>
        private static unsafe float MixLib_GetSpecularPropertyCookTorranceFresnel(Win32.Graphics.Material* m) { return Module1.Material_GetSpecularFresnel(m); }
        private static unsafe void MixLib_SetSpecularPropertyCookTorranceFresnel(Win32.Graphics.Material* m, float value) { Module1.Material_SetSpecularFresnel(m, value); }
        private static unsafe float MixLib_GetSpecularPropertyCookTorranceRoughness(Win32.Graphics.Material* m) { return Module1.Material_GetSpecularRoughness(m); }
        private static unsafe void MixLib_SetSpecularPropertyCookTorranceRoughness(Win32.Graphics.Material* m, float value) { Module1.Material_SetSpecularRoughness(m, value); }
        /// <summary>
        /// Reflection sits in the specular group here: a REFLECT_TYPE plus five float pairs for
        /// scale, intensity, bias, exposure and ratio, all passed without range checks.
        /// </summary>
        private static unsafe REFLECT_TYPE MixLib_GetSpecularPropertyReflectType(Win32.Graphics.Material* m) { return Module1.Material_GetReflectType(m); }
        private static unsafe void MixLib_SetSpecularPropertyReflectType(Win32.Graphics.Material* m, REFLECT_TYPE type) { Module1.Material_SetReflectType(m, type); }
        private static unsafe float MixLib_GetSpecularPropertyReflectScale(Win32.Graphics.Material* m) { return Module1.Material_GetReflectScale(m); }
        private static unsafe void MixLib_SetSpecularPropertyReflectScale(Win32.Graphics.Material* m, float value) { Module1.Material_SetReflectScale(m, value); }
        private static unsafe float MixLib_GetSpecularPropertyReflectIntensity(Win32.Graphics.Material* m) { return Module1.Material_GetReflectIntensity(m); }
        private static unsafe void MixLib_SetSpecularPropertyReflectIntensity(Win32.Graphics.Material* m, float value) { Module1.Material_SetReflectIntensity(m, value); }
        private static unsafe float MixLib_GetSpecularPropertyReflectBias(Win32.Graphics.Material* m) { return Module1.Material_GetReflectBias(m); }
        private static unsafe void MixLib_SetSpecularPropertyReflectBias(Win32.Graphics.Material* m, float value) { Module1.Material_SetReflectBias(m, value); }
        /// <summary>
        /// The Exprosure pair calls Material_GetReflectExposure and Material_SetReflectExposure,
        /// and ReflectBumpRatio below calls the ReflectRatio accessors.
        /// </summary>
        private static unsafe float MixLib_GetSpecularPropertyReflectExprosure(Win32.Graphics.Material* m) { return Module1.Material_GetReflectExposure(m); }
        private static unsafe void MixLib_SetSpecularPropertyReflectExprosure(Win32.Graphics.Material* m, float value) { Module1.Material_SetReflectExposure(m, value); }
        private static unsafe float MixLib_GetSpecularPropertyReflectBumpRatio(Win32.Graphics.Material* m) { return Module1.Material_GetReflectRatio(m); }
        private static unsafe void MixLib_SetSpecularPropertyReflectBumpRatio(Win32.Graphics.Material* m, float value) { Module1.Material_SetReflectRatio(m, value); }

        /// <summary>
        /// Emissive has a colour getter, the texture file name with 316, the two Load overloads and
        /// a float scale pair, and no type enum of its own.
        /// </summary>
        private static unsafe D3DXVECTOR4* MixLib_GetEmissivePropertyColor(Win32.Graphics.Material* m) { return Module1.Material_GetEmissiveColor(m); }
        private static unsafe char* MixLib_GetEmissivePropertyTextureFileName(Win32.Graphics.Material* m) { return Module1.Material_GetTextureFileName(m, 316); }
        private static unsafe bool MixLib_LoadEmissivePropertyTexture(Win32.Graphics.Material* m) { return Module1.Material_LoadEmissiveTexture(m); }
        private static unsafe bool MixLib_LoadEmissivePropertyTexture(Win32.Graphics.Material* m, char* pFileName) { return Module1.Material_LoadEmissiveTexture(m, pFileName); }
        private static unsafe float MixLib_GetEmissivePropertyScale(Win32.Graphics.Material* m) { return Module1.Material_GetEmissiveScale(m); }
        private static unsafe void MixLib_SetEmissivePropertyScale(Win32.Graphics.Material* m, float value) { Module1.Material_SetEmissiveScale(m, value); }

        private static unsafe char* MixLib_GetBumpPropertyTextureFileName(Win32.Graphics.Material* m) { return Module1.Material_GetTextureFileName(m, 344); }
        private static unsafe bool MixLib_LoadBumpPropertyTexture(Win32.Graphics.Material* m) { return Module1.Material_LoadBumpTexture(m); }
        private static unsafe bool MixLib_LoadBumpPropertyTexture(Win32.Graphics.Material* m, char* pFileName) { return Module1.Material_LoadBumpTexture(m, pFileName); }
        /// <summary>
        /// The ParallaxEnabled pair carries a BUMP_TYPE value, not a bool, through
        /// Material_GetBumpType and Material_SetBumpType.
        /// </summary>
        private static unsafe BUMP_TYPE MixLib_GetBumpPropertyParallaxEnabled(Win32.Graphics.Material* m) { return Module1.Material_GetBumpType(m); }
        private static unsafe void MixLib_SetBumpPropertyParallaxEnabled(Win32.Graphics.Material* m, BUMP_TYPE type) { Module1.Material_SetBumpType(m, type); }
        /// <summary>
        /// HeightScale calls the bump scale accessors and SampleCount the bump sample accessors;
        /// the count is an int passed unchecked, so zero or negative values reach the engine as
        /// they are.
        /// </summary>
        private static unsafe float MixLib_GetBumpPropertyParallaxHeightScale(Win32.Graphics.Material* m) { return Module1.Material_GetBumpScale(m); }
        private static unsafe void MixLib_SetBumpPropertyParallaxHeightScale(Win32.Graphics.Material* m, float value) { Module1.Material_SetBumpScale(m, value); }
        private static unsafe int MixLib_GetBumpPropertyParallaxSampleCount(Win32.Graphics.Material* m) { return Module1.Material_GetBumpSample(m); }
        private static unsafe void MixLib_SetBumpPropertyParallaxSampleCount(Win32.Graphics.Material* m, int value) { Module1.Material_SetBumpSample(m, value); }
        /// <summary>
        /// Wave type and direction are the engine's WAVE_TYPE and WAVE_DIR; velocity, UV offset and
        /// gap are float pairs.
        /// </summary>
        private static unsafe WAVE_TYPE MixLib_GetBumpPropertyWaveType(Win32.Graphics.Material* m) { return Module1.Material_GetWaveType(m); }
        private static unsafe void MixLib_SetBumpPropertyWaveType(Win32.Graphics.Material* m, WAVE_TYPE type) { Module1.Material_SetWaveType(m, type); }
        private static unsafe WAVE_DIR MixLib_GetBumpPropertyWaveDir(Win32.Graphics.Material* m) { return Module1.Material_GetWaveDir(m); }
        private static unsafe void MixLib_SetBumpPropertyWaveDir(Win32.Graphics.Material* m, WAVE_DIR dir) { Module1.Material_SetWaveDir(m, dir); }
        private static unsafe float MixLib_GetBumpPropertyWaveVelocity(Win32.Graphics.Material* m) { return Module1.Material_GetWaveVelocity(m); }
        private static unsafe void MixLib_SetBumpPropertyWaveVelocity(Win32.Graphics.Material* m, float value) { Module1.Material_SetWaveVelocity(m, value); }
        private static unsafe float MixLib_GetBumpPropertyWaveUVOffset(Win32.Graphics.Material* m) { return Module1.Material_GetWaveOffset(m); }
        private static unsafe void MixLib_SetBumpPropertyWaveUVOffset(Win32.Graphics.Material* m, float value) { Module1.Material_SetWaveOffset(m, value); }
        private static unsafe float MixLib_GetBumpPropertyWaveGap(Win32.Graphics.Material* m) { return Module1.Material_GetWaveGap(m); }
        private static unsafe void MixLib_SetBumpPropertyWaveGap(Win32.Graphics.Material* m, float value) { Module1.Material_SetWaveGap(m, value); }
        /// <summary>
        /// WaveRefraction calls the WaveRatio accessors, and WaveInvert below calls
        /// Material_GetWaveState and Material_SetWaveState.
        /// </summary>
        private static unsafe float MixLib_GetBumpPropertyWaveRefraction(Win32.Graphics.Material* m) { return Module1.Material_GetWaveRatio(m); }
        private static unsafe void MixLib_SetBumpPropertyWaveRefraction(Win32.Graphics.Material* m, float value) { Module1.Material_SetWaveRatio(m, value); }
        private static unsafe bool MixLib_GetBumpPropertyWaveInvert(Win32.Graphics.Material* m) { return Module1.Material_GetWaveState(m); }
        private static unsafe void MixLib_SetBumpPropertyWaveInvert(Win32.Graphics.Material* m, bool value) { Module1.Material_SetWaveState(m, value); }
    }
}
