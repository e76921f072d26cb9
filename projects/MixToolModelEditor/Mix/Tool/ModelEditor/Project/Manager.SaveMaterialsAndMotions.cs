/*
 * Builds the XML that a project file holds for an object model's material slots, root-motion
 * settings and motion controllers, with every element and attribute name read from
 * Properties.Resources so that changing a resource value changes the names written to the file.
 * Each static method takes the XmlDocument together with the element it should fill. It only
 * appends to that element through the document's DOM, and it keeps no state on the Manager
 * instance. Every node is created from the passed doc, and XmlNode.AppendChild rejects nodes that
 * belong to another document, so the parent element must come from that same doc. The per-material
 * and per-controller elements are built in a fixed order, and that order is the sibling order in
 * the saved XML.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace Mix.Tool.ModelEditor.Project
{
    public partial class Manager : IDisposable
    {
        #region METHODS Private/Restricted methods

        /// <summary>
        /// Writes one material slot as a child of elmRoot. The slot carries the default-name and
        /// name attributes and holds one material child per entry in materialSlot.Materials, kept
        /// in the collection's order. A slot with no materials still gets written as an element
        /// with just its two attributes. Each material element holds 4 attributes and 17 direct
        /// children: 11 single option elements, then 6 group elements (texture mapping, shadow
        /// mapping, diffuse, specular, emissive, bump). Those groups hold 2, 2, 8, 13, 3 and 11
        /// options, which makes 39 nested options per material.
        /// </summary>
        private static void SaveMaterialSlot(XmlDocument doc, XmlElement elmRoot, Graphics.MaterialSlot materialSlot)
        {
            // The slot element is attached to elmRoot before it is filled. That is harmless in the
            // DOM, because attributes and children added later still appear under the attached
            // node.
            XmlElement elmMaterialSlot = doc.CreateElement(Properties.Resources.XML_PRJ_MATERIALSLOT);
            elmRoot.AppendChild(elmMaterialSlot);

            #region Save material information

            // These locals are reused for every attribute and element. Each
            // CreateAttribute/CreateElement call makes a new node, so reassigning a variable never
            // changes a node that has already been appended.
            XmlAttribute xmlAttribute;
            XmlElement xmlElmMaterial, xmlElmMaterialOption, xmlElmParent;

            // The slot stores both a default name and a possibly renamed name. Both are written,
            // so the slot can be matched by its default name even after the user renames it.
            xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_DEFAULTNAME);
            xmlAttribute.Value = materialSlot.DefaultName;
            elmMaterialSlot.Attributes.Append(xmlAttribute);

            xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_NAME);
            xmlAttribute.Value = materialSlot.Name;
            elmMaterialSlot.Attributes.Append(xmlAttribute);

            // Each material is built as a detached element and attached to the slot only at the
            // end of the iteration. A material whose property access throws part-way therefore
            // never reaches the slot, although the slot itself is already in the tree.
            foreach (Graphics.Material mat in materialSlot.Materials)
            {
                // Material elements use the same default-name and name attribute pair as the slot.
                // The tag name is what tells them apart.
                xmlElmMaterial = doc.CreateElement(Properties.Resources.XML_PRJ_MATERIAL);

                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_DEFAULTNAME);
                xmlAttribute.Value = mat.DefaultName;
                xmlElmMaterial.Attributes.Append(xmlAttribute);

                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_NAME);
                xmlAttribute.Value = mat.Name;
                xmlElmMaterial.Attributes.Append(xmlAttribute);

                // The default and active flags are written as attributes on the material element
                // itself. All the other material settings are written as child elements below.
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_DEFAULT);
                xmlAttribute.Value = mat.IsDefault.ToString();
                xmlElmMaterial.Attributes.Append(xmlAttribute);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_ACTIVE);
                xmlAttribute.Value = mat.IsActive.ToString();
                xmlElmMaterial.Attributes.Append(xmlAttribute);

                // Every option uses the same shape: an element named for the setting, with a
                // single value attribute holding the text. A material with 17 settings therefore
                // produces 17 such elements rather than 17 attributes.
                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_SAVEFILEPATH);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.SaveFilePath;
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmMaterial.AppendChild(xmlElmMaterialOption);

                // Enum.GetName writes the enum constant's name, for example the name of the
                // selected shader type, rather than its numeric value. For a value that has no
                // named constant, GetName returns null instead of a number.
                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_SHADERTYPE);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = Enum.GetName(typeof(Graphics.ShaderTypes), mat.ShaderType);
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmMaterial.AppendChild(xmlElmMaterialOption);

                // The ambient colour is written with its type's ToString output. Whatever text
                // format that type produces is what ends up in the value attribute.
                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_AMBIENT_COLOR);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.AmbientColor.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmMaterial.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_BOTH_LIGHTING);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.BothLighting.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmMaterial.AppendChild(xmlElmMaterialOption);

                // The blend mode uses Enum.GetName, the same as the shader type, so it is stored
                // by constant name.
                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_BLENDMODE);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = Enum.GetName(typeof(Graphics.BlendModes), mat.BlendMode);
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmMaterial.AppendChild(xmlElmMaterialOption);

                // Transparency is written as two entries: an enable flag here and the method in
                // the next element. Both are always written, even when transparency is off.
                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_TRANSPARENCY);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.TransparencyEnabled.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmMaterial.AppendChild(xmlElmMaterialOption);

                // Unlike the shader type and blend mode, the transparency method goes through
                // ToString rather than Enum.GetName. For a defined enum value both give the
                // constant name.
                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_TRANSPARENCY_METHOD);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.TransparencyMethod.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmMaterial.AppendChild(xmlElmMaterialOption);

                // The remaining single options (z-write, soft edge, its thickness and
                // back-culling) are written flat under the material. They are not grouped.
                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_ZWRITE);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.ZWrite.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmMaterial.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_SOFTEDGE);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.SoftEdgeEnabled.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmMaterial.AppendChild(xmlElmMaterialOption);

                // The element name keeps the resource key's spelling and the property's spelling
                // as they are. Renaming either one changes the file format or the build.
                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_SOFTEDGE_TICKNESS);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.SoftEdgeTickness.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmMaterial.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_BACKCULLING);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Backculling.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmMaterial.AppendChild(xmlElmMaterialOption);

                //Texture Mapping options
                xmlElmParent = doc.CreateElement(Properties.Resources.XML_PRJ_TEXTUREMAPPING);
                // This group element is attached to the material before it is filled. Its two
                // options are added under xmlElmParent, not directly under the material.
                xmlElmMaterial.AppendChild(xmlElmParent);

                // The texture filter and address types use Enum.GetName, so both are stored as
                // constant names inside the texture-mapping group.
                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_FILTER);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = Enum.GetName(typeof(Graphics.TextureFilterTypes), mat.TextureMapping.FilterType);
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_ADDRESS);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = Enum.GetName(typeof(Graphics.TextureAddressTypes), mat.TextureMapping.AddressType);
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                //Shadow Mapping options
                xmlElmParent = doc.CreateElement(Properties.Resources.XML_PRJ_SHADOWMAPPING);
                // xmlElmParent is reassigned here to a new group. The texture-mapping element
                // appended above keeps its own children, and only the variable moves on.
                xmlElmMaterial.AppendChild(xmlElmParent);

                // Shadow receive and cast are written as two separate options inside the
                // shadow-mapping group.
                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_RECEIVE);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.ShadowMapping.Receive.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_CAST);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.ShadowMapping.Cast.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                //Diffuse options
                xmlElmParent = doc.CreateElement(Properties.Resources.XML_PRJ_DIFFUSE);
                // The diffuse group reuses the generic type, colour, texture-file-name and fresnel
                // element names that also appear under specular and emissive. The parent group
                // element is what decides which property a value belongs to.
                xmlElmMaterial.AppendChild(xmlElmParent);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_TYPE);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Diffuse.Type.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_COLOR);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Diffuse.Color.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                // The texture file name is a string, so it is assigned directly without ToString.
                // The same applies to the specular, emissive and bump texture names below.
                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_TEXTUREFILENAME);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Diffuse.TextureFileName;
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                // Under diffuse, the fresnel element holds Diffuse.Fresnel. Under specular, the
                // same element name holds CookTorranceFresnel.
                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_FRESNEL);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Diffuse.Fresnel.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_FRESNEL_INTENSITY);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Diffuse.FresnelRatio.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                // The three rim-lighting options (enable, hardness, scale) follow the fresnel
                // pair, so the diffuse group ends up with 8 options.
                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_RL);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Diffuse.RimLighting.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_RL_HARDNESS);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Diffuse.RimLightingHardness.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_RL_SCALE);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Diffuse.RimLightingScale.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                //Specular Option
                xmlElmParent = doc.CreateElement(Properties.Resources.XML_PRJ_SPECULAR);
                // The specular group is the largest, with 13 options: type, colour, texture,
                // hardness and scale, then the two Cook-Torrance values, then the six reflection
                // values.
                xmlElmMaterial.AppendChild(xmlElmParent);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_TYPE);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Specular.Type.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_COLOR);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Specular.Color.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_TEXTUREFILENAME);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Specular.TextureFileName;
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                // Hardness and scale are written here for specular. The scale element name appears
                // again under emissive with a different source property.
                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_HARDNESS);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Specular.Hardness.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_SCALE);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Specular.Scale.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                // This is the second use of the fresnel element name. Inside the specular group it
                // stores the Cook-Torrance fresnel value, not the diffuse fresnel.
                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_FRESNEL);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Specular.CookTorranceFresnel.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_ROUGHNESS);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Specular.CookTorranceRoughness.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                // The reflection type goes through ToString. Reflection scale, intensity, bias,
                // exposure and bump ratio follow in this fixed order.
                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_REFLECT_TYPE);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Specular.ReflectType.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_REFLECT_SCALE);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Specular.ReflectScale.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_REFLECT_INTENSITY);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Specular.ReflectIntensity.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_REFLECT_BIAS);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Specular.ReflectBias.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_REFLECT_EXP);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Specular.ReflectExprosure.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_REFLECT_BUMP_RATIO);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Specular.ReflectBumpRatio.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                //Emissive Option
                xmlElmParent = doc.CreateElement(Properties.Resources.XML_PRJ_EMISSIVE);
                // The emissive group has no type element, only colour, texture file name and
                // scale.
                xmlElmMaterial.AppendChild(xmlElmParent);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_COLOR);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Emissive.Color.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_TEXTUREFILENAME);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Emissive.TextureFileName;
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_SCALE);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Emissive.Scale.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                //Bump Option
                xmlElmParent = doc.CreateElement(Properties.Resources.XML_PRJ_BUMP);
                // The bump group holds the normal-map texture, the parallax settings and the wave
                // settings, 11 options in total.
                xmlElmMaterial.AppendChild(xmlElmParent);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_TEXTUREFILENAME);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Bump.TextureFileName;
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                // Parallax is written as an enable flag, a height scale and a sample value. All
                // three are written even when parallax is disabled.
                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_PARALLAXMAPPING);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Bump.ParallaxEnabled.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_PARALLAXMAPPING_HS);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Bump.ParallaxHeightScale.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_PARALLAXMAPPING_SAMPLE);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Bump.ParallaxSample.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                // The wave type and direction use Enum.GetName, so they are stored as constant
                // names. The wave settings after them use ToString.
                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_WAVE_TYPE);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = Enum.GetName(typeof(Graphics.WaveTypes), mat.Bump.WaveType);
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_WAVE_DIR);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = Enum.GetName(typeof(Graphics.WaveDirs), mat.Bump.WaveDir);
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                // Invert, velocity, UV offset, gap and refraction are the remaining wave options.
                // Each is a single element with a value attribute, like every other option.
                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_WAVE_INVERT);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Bump.WaveInvert.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_WAVE_VEL);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Bump.WaveVelocity.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_WAVE_UV);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Bump.WaveUVOffset.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_WAVE_GAP);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Bump.WaveGap.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                xmlElmMaterialOption = doc.CreateElement(Properties.Resources.XML_PRJ_WAVE_REFRACTION);
                xmlAttribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
                xmlAttribute.Value = mat.Bump.WaveRefraction.ToString();
                xmlElmMaterialOption.Attributes.Append(xmlAttribute);
                xmlElmParent.AppendChild(xmlElmMaterialOption);

                // The material is attached only after all 4 attributes, 11 options and 6 groups
                // are built. Material elements therefore appear under the slot in the same order
                // as materialSlot.Materials.
                elmMaterialSlot.AppendChild(xmlElmMaterial);
            }

            #endregion
        }

        /// <summary>
        /// Writes the model's root-transform settings as a single root-motion element under
        /// elmParent. It holds six children in fixed order: active, node name, horizontal
        /// translation, vertical translation, rotation axis and translation axis, each with a value
        /// attribute. The element is built detached and appended at the end, so it reaches the
        /// parent only when every property has been read.
        /// </summary>
        private static void SaveRootMotion(XmlDocument doc, XmlElement elmParent, Graphics.ObjectModel objModel)
        {
            XmlElement elmRootMotion = doc.CreateElement(Properties.Resources.XML_PRJ_ROOT_MOTION);
            // The active element name is the same resource that the material code uses as an
            // attribute name. Here it is an element carrying a value attribute.
            XmlElement elm = doc.CreateElement(Properties.Resources.XML_PRJ_ACTIVE);

            XmlAttribute attribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            attribute.Value = objModel.RootTransform.Active.ToString();
            elm.Attributes.Append(attribute);
            elmRootMotion.AppendChild(elm);

            elm = doc.CreateElement(Properties.Resources.XML_PRJ_NODE_NAME);
            attribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            // ToString is called on NodeName itself, so a NodeName of a reference type must not be
            // null, or this line throws NullReferenceException before anything is attached.
            attribute.Value = objModel.RootTransform.NodeName.ToString();
            elm.Attributes.Append(attribute);
            elmRootMotion.AppendChild(elm);

            // Horizontal and vertical translation are stored as separate elements, each written
            // from its own property's ToString.
            elm = doc.CreateElement(Properties.Resources.XML_PRJ_THORIZ);
            attribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            attribute.Value = objModel.RootTransform.TranslationHorizonal.ToString();
            elm.Attributes.Append(attribute);
            elmRootMotion.AppendChild(elm);

            elm = doc.CreateElement(Properties.Resources.XML_PRJ_TVERT);
            attribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            attribute.Value = objModel.RootTransform.TranslationVertical.ToString();
            elm.Attributes.Append(attribute);
            elmRootMotion.AppendChild(elm);

            // The rotation axis and translation axis come last. Both are written with ToString,
            // not Enum.GetName.
            elm = doc.CreateElement(Properties.Resources.XML_PRJ_RAXIS);
            attribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            attribute.Value = objModel.RootTransform.RotationAxis.ToString();
            elm.Attributes.Append(attribute);
            elmRootMotion.AppendChild(elm);

            elm = doc.CreateElement(Properties.Resources.XML_PRJ_TAXIS);
            attribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_VALUE);
            attribute.Value = objModel.RootTransform.TranslationAxis.ToString();
            elm.Attributes.Append(attribute);
            elmRootMotion.AppendChild(elm);

            // Appending here, after all six children exist, keeps a partially built root-motion
            // element out of the tree if reading any property throws.
            elmParent.AppendChild(elmRootMotion);
        }

        /// <summary>
        /// Writes one element per entry in objModel.MotionControllers, in collection order, and
        /// then, if it has motions, one element for the model's unassigned controller. Each element
        /// is filled by SaveMotionController. For example, with two controllers and an unassigned
        /// controller holding three motions, elmRoot gains three children: two controller elements,
        /// then the unassigned element last.
        /// </summary>
        private static void SaveMotionControllers(XmlDocument doc, XmlElement elmRoot, Graphics.ObjectModel objModel)
        {
            // The unassigned controller is read once up front. Its Motions collection is checked
            // after the loop, so it must not be null at that point.
            Graphics.MotionController ua = objModel.UnassignedMotionController;

            XmlElement elmMotionController;
            XmlAttribute attribute;
            foreach (Graphics.MotionController motionController in objModel.MotionControllers)
            {
                // The controller element is attached to elmRoot before its attributes and children
                // are added. A failure in SaveMotionController therefore leaves a partly filled
                // controller in the tree.
                elmMotionController = doc.CreateElement(Properties.Resources.XML_PRJ_MOTIONCTRL);
                elmRoot.AppendChild(elmMotionController);

                attribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_NAME);
                attribute.Value = motionController.Name;
                elmMotionController.Attributes.Append(attribute);

                // The priority is written with ToString as an attribute next to the name. Unlike
                // the material options, it is not a child element.
                attribute = doc.CreateAttribute(Properties.Resources.XML_PRJ_PRIORITY);
                attribute.Value = motionController.Priority.ToString();
                elmMotionController.Attributes.Append(attribute);

                // The same helper fills assigned and unassigned controllers. The only difference
                // is the wrapper element and its attributes.
                SaveMotionController(doc, elmMotionController, motionController);
            }

            // When the unassigned controller has zero motions, no element is written for it at
            // all, so an empty unassigned element never appears in the file.
            if (ua.Motions.Count > 0)
            {
                // The unassigned controller gets its own element name and carries no name or
                // priority attributes. This is what distinguishes it from the assigned controllers
                // written above.
                elmMotionController = doc.CreateElement(Properties.Resources.XML_PRJ_UAMOTIONS);
                elmRoot.AppendChild(elmMotionController);

                SaveMotionController(doc, elmMotionController, ua);
            }
        }
        #endregion
    }
}
