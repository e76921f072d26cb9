/*
 * Tests MaterialEditorForm against the first material slot of a model imported through the engine
 * fixture. The editor is pointed at a slot and one of its materials through MaterialEditorSource,
 * and its controls write into that material. ObjectModel.SaveMaterials then writes the material to
 * the file named in the output box. One test reads the saved XML back; the other switches the
 * editor between two materials to check that the controls follow the source.
 */
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using Mix.Tool.Graphics;
using Mix.Tool.ModelEditor;
using Xunit;

namespace Mix.Tool.Tests
{
  // The material editor of the Model Editor over an imported model's slot, as the asset tree feeds it.
  public class MaterialTests : WithEngine
  {
    readonly ObjectModel model;
    readonly MaterialEditorForm editor;

    public MaterialTests()
    {
      // Each test imports its own model and builds an editor over the engine's graphics manager.
      // Dispose releases the editor before the model it shows.
      model = Import();
      editor = new MaterialEditorForm(engine.GraphicsManager);
    }

    public override void Dispose()
    {
      editor.Dispose();
      model.Dispose();
      base.Dispose();
    }

    T Get<T>(string name) where T : Control
    {
      // Find also searches nested controls, and the first match is taken. An unknown name throws
      // on the empty array.
      return (T)editor.Controls.Find(name, true)[0];
    }

    [Fact]
    public void EditorSettingsAreSavedToTheMaterialFile()
    {
      MaterialSlot slot = model.MaterialSlots[0];
      // A new material is added to the slot, so the edits never touch the imported one.
      Material wet = slot.Materials.Add();
      editor.Source = new MaterialEditorSource(slot, wet);
      Get<ComboBox>("cbBlendMode").SelectedValue = BlendModes.Screen;
      Get<CheckBox>("cbTransparency").Checked = true;
      Get<CheckBox>("cbZWrite").Checked = false;
      Get<ComboBox>("cbTexMappingAddressing").SelectedValue = TextureAddressTypes.Clamp;
      Get<CheckBox>("cbShadowCast").Checked = false;
      Get<ComboBox>("cbSpecularType").SelectedValue = SpecularTypes.BlinnPhong;
      Get<NumericUpDown>("nudEmissiveScale").Value = 2.5m;
      File.WriteAllBytes(FilePath("skin.png"), new byte[] { 0x89, 0x50, 0x4E, 0x47 });
      // The texture and save-as dialogs write their file names into these boxes.
      Get<TextBox>("tbDiffuseTex").Text = FilePath("skin.png");
      Get<TextBox>("tbOutput").Text = FilePath("wet.mtl");

      Assert.True(model.SaveMaterials());
      XElement saved = XDocument.Load(FilePath("wet.mtl")).Root;
      Assert.Equal(wet.Name, saved.Element("name").Value);
      // Enum settings are saved as numbers, and booleans as lowercase true or false.
      Assert.Equal("5", saved.Element("blendMode").Value);
      Assert.Equal("true", saved.Element("transparency").Value);
      Assert.Equal("false", saved.Element("zWrite").Value);
      Assert.Equal("false", saved.Element("shadowCast").Value);
      Assert.Equal("2.5", saved.Element("emissiveScale").Value);
      Assert.Equal(FilePath("skin.png"), saved.Element("diffuseTexture").Value);
      // The addressing and specular type are checked on the material object rather than in the
      // file.
      Assert.Equal(TextureAddressTypes.Clamp, wet.TextureMapping.AddressType);
      Assert.Equal(SpecularTypes.BlinnPhong, wet.Specular.Type);
    }

    [Fact]
    public void EditorShowsEachMaterialsReflectionAndEmissiveScale()
    {
      MaterialSlot slot = model.MaterialSlots[0];
      Material skin = slot.Materials[0];
      Material wet = slot.Materials.Add();
      wet.Specular.ReflectScale = 3f;
      wet.Emissive.Scale = 2.5f;
      editor.Source = new MaterialEditorSource(slot, wet);
      Assert.Equal(3m, Get<NumericUpDown>("nudReflectScale").Value);
      Assert.Equal(2.5m, Get<NumericUpDown>("nudEmissiveScale").Value);

      // Switching the source reloads the controls from the other material and leaves both
      // materials' own values as they were.
      editor.Source = new MaterialEditorSource(slot, skin);
      Assert.Equal((decimal)skin.Specular.ReflectScale, Get<NumericUpDown>("nudReflectScale").Value);
      Assert.Equal(1m, Get<NumericUpDown>("nudEmissiveScale").Value);
      Assert.Equal(1f, skin.Emissive.Scale);
      Assert.Equal(3f, wet.Specular.ReflectScale);
    }
  }
}
