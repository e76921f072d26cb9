/*
 * Drives the Font Editor's MainForm as a user would, reading and setting its private controls by
 * field name through reflection and clicking its menu items and buttons. File, confirmation and
 * error dialogs are answered through WithModals with the Pick and Press callbacks. The tests cover
 * the project file's save, new and open cycle, the trailing asterisk in the title as the
 * unsaved-changes mark, and the background output run, whose binary .fnt file is read back field
 * by field. Each test gets a fresh form, shown in the constructor and disposed with the temporary
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Mix.Tool.FontEditor;
using Xunit;
using static Mix.Tool.Tests.Dialogs;

namespace Mix.Tool.Tests
{
  public class FontEditorTests : WithTempFolder
  {
    private readonly MainForm form;

    public FontEditorTests()
    {
      form = new MainForm();
      form.Show();
      Application.DoEvents();
    }

    public override void Dispose()
    {
      form.Dispose();
      base.Dispose();
    }

    /// <summary>
    /// Reads a private field of the form by name. A wrong name fails with a null reference, because
    /// GetField returns null.
    /// </summary>
    private T Get<T>(string name) => (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    private void Click(string item) => Get<ToolStripItem>(item).PerformClick();
    /// <summary>
    /// The title ends in a space and an asterisk while there are unsaved changes.
    /// </summary>
    private bool Dirty => form.Text.EndsWith(" *");

    /// <summary>Types the file names into a file dialog and accepts it.</summary>
    private static Action<Form> Pick(params string[] paths) => f =>
    {
      // The editable combo box is the file name box. One path goes in bare; several are quoted and
      // separated by spaces, as a multi-select file dialog reads them.
      f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text =
        paths.Length == 1 ? paths[0] : string.Join(" ", paths.Select(p => "\"" + p + "\""));
      ((Button)f.AcceptButton).PerformClick();
    };

    private static Action<Form> Press(string text) => f => f.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();

    /// <summary>
    /// Moves every saved setting off its default (style index 1, size 24, weight 700, bordering on
    /// at width 3), adds two text files through the Add menu's file dialog and sets the output
    /// path.
    /// </summary>
    private void SetUpProject(string a, string b)
    {
      Get<ComboBox>("cbFontStyle").SelectedIndex = 1;
      Get<NumericUpDown>("nudFontSize").Value = 24;
      Get<NumericUpDown>("nudFontWeight").Value = 700;
      Get<CheckBox>("cbBordering").Checked = true;
      Get<NumericUpDown>("nudBordering").Value = 3;
      WithModals(() => Click("textListMenuItem_Add"), Pick(a, b));
      Get<TextBox>("tbFontFilePath").Text = FilePath("out.fnt");
    }

    [Fact]
    public void ProjectIsSavedNewedAndReopenedClean()
    {
      string a = WriteFile("a.txt", "AB"), b = WriteFile("b.txt", "C"), project = FilePath("p.xml");
      SetUpProject(a, b);
      Assert.True(Dirty);
      // With no project file yet, Save opens a save dialog, which Pick answers.
      WithModals(() => Click("mainMenuItem_Save"), Pick(project));
      Assert.False(Dirty);
      var doc = new XmlDocument();
      doc.Load(project);
      Assert.Equal("1.0.0.0", doc.DocumentElement.GetAttribute("version"));
      // The settings are written as child elements in this order, with one text element for each
      // text file.
      Assert.Equal(new[] { "style", "size", "weight", "effects", "borderSize", "text", "text", "outputFileName" },
        doc.DocumentElement.ChildNodes.Cast<XmlElement>().Select(e => e.Name));
      Assert.Equal("Border", doc.SelectSingleNode("/mfp/effects/@value").Value);

      // The project was just saved, so New asks nothing and resets to the defaults.
      WithModals(() => Click("mainMenuItem_New"));
      Assert.Equal(16, Get<NumericUpDown>("nudFontSize").Value);
      Assert.Equal(1, Get<NumericUpDown>("nudBordering").Value);
      Assert.Empty(Get<ListBox>("lbFontText").Items);

      WithModals(() => Click("mainMenuItem_Open"), Pick(project));
      Assert.Equal(1, Get<ComboBox>("cbFontStyle").SelectedIndex);
      Assert.Equal(24, Get<NumericUpDown>("nudFontSize").Value);
      Assert.Equal(700, Get<NumericUpDown>("nudFontWeight").Value);
      Assert.True(Get<CheckBox>("cbBordering").Checked);
      Assert.Equal(3, Get<NumericUpDown>("nudBordering").Value);
      Assert.Equal(new[] { a, b }, Get<ListBox>("lbFontText").Items.Cast<string>());
      Assert.Equal(FilePath("out.fnt"), Get<TextBox>("tbFontFilePath").Text);
      // The title shows only the file name, without the asterisk.
      Assert.Equal("Font Editor - p.xml", form.Text);
    }

    [Fact]
    public void OpeningABadFileReportsItAndChangesNothing()
    {
      string project = FilePath("p.xml");
      Get<NumericUpDown>("nudFontSize").Value = 24;
      WithModals(() => Click("mainMenuItem_SaveAs"), Pick(project));
      // The bad file sets a valid size of 30 before a color element. The size staying at 24 below
      // shows that nothing from the file is applied.
      string bad = WriteFile("bad.xml", "<mfp version=\"1.0.0.0\"><size value=\"30\"/><color value=\"red\"/></mfp>");
      string message = null;
      // The error box's text is taken from its first label, or from its title if it has no label,
      // before OK is pressed.
      WithModals(() => Click("mainMenuItem_Open"), Pick(bad), f => { message = f.Controls.OfType<Label>().FirstOrDefault()?.Text ?? f.Text; Press("OK")(f); });
      Assert.NotNull(message);
      Assert.Equal(24, Get<NumericUpDown>("nudFontSize").Value);
      Assert.Equal("Font Editor - p.xml", form.Text);
    }

    [Fact]
    public void EachSettingIsDirtyUntilPutBackAndNewAsksFirst()
    {
      var size = Get<NumericUpDown>("nudFontSize");
      var weight = Get<NumericUpDown>("nudFontWeight");
      var bordering = Get<CheckBox>("cbBordering");
      var border = Get<NumericUpDown>("nudBordering");
      // Dirty compares each setting with its clean value rather than flagging any change. Size
      // goes to 20 and back to 16, and only the weight still at 500 keeps the title marked.
      size.Value = 20;
      weight.Value = 500;
      size.Value = 16;
      Assert.True(Dirty);
      weight.Value = 400;
      Assert.False(Dirty);
      bordering.Checked = true;
      // With bordering switched off again, a width of 5 still differs from its clean value of 1
      // and keeps the form dirty.
      border.Value = 5;
      bordering.Checked = false;
      Assert.True(Dirty);
      border.Value = 1;
      Assert.False(Dirty);

      size.Value = 32;
      // With changes pending, New asks first: Cancel keeps the edit, and No discards it and
      // resets.
      WithModals(() => Click("mainMenuItem_New"), Press("キャンセル"));
      Assert.Equal(32, size.Value);
      WithModals(() => Click("mainMenuItem_New"), Press("いいえ(&N)"));
      Assert.Equal(16, size.Value);
      Assert.False(Dirty);
    }

    /// <summary>
    /// Clicks output, then pumps messages until the button is enabled again or 60 seconds pass,
    /// recording each new progress bar value. The disabled button, and the style box enabled
    /// afterwards, show the controls are locked only during the run. LastOrDefault gives 0 on an
    /// empty list, so a bar still at 0 adds nothing.
    /// </summary>
    private void Output(Action<List<int>> check)
    {
      var progress = new List<int>();
      var bar = Get<ProgressBar>("pbFontOutput");
      var button = Get<Button>("btFontOutput");
      button.PerformClick();
      Assert.False(button.Enabled);
      var sw = Stopwatch.StartNew();
      while (!button.Enabled && sw.Elapsed.TotalSeconds < 60)
      {
        Application.DoEvents();
        if (progress.LastOrDefault() != bar.Value) progress.Add(bar.Value);
      }
      Assert.True(button.Enabled);
      Assert.True(Get<ComboBox>("cbFontStyle").Enabled);
      check(progress);
    }

    [Fact]
    public void OutputWritesTheCharactersOfTheTextsAsGlyphImages()
    {
      // The texts repeat B and hold a line break. Only the four distinct characters become glyphs,
      // in code order, and CR and LF are left out.
      SetUpProject(WriteFile("a.txt", "BA\r\nB"), WriteFile("b.txt", "Cあ"));
      Output(progress => Assert.Equal(100, progress.Last()));
      Assert.Contains(Get<ListBox>("lbFontLog").Items.Cast<string>(), l => l.StartsWith("出力完了"));

      using (var r = new BinaryReader(File.OpenRead(FilePath("out.fnt"))))
      {
        // The header is the MFNT tag, version 1, the style name as a length-prefixed string, then
        // the four settings as ints and the glyph count.
        Assert.Equal("MFNT", Encoding.ASCII.GetString(r.ReadBytes(4)));
        Assert.Equal(1, r.ReadInt32());
        Assert.Equal(Get<ComboBox>("cbFontStyle").Text, r.ReadString());
        Assert.Equal(new[] { 24, 700, 2, 3 }, new[] { r.ReadInt32(), r.ReadInt32(), r.ReadInt32(), r.ReadInt32() });
        Assert.Equal(4, r.ReadInt32());
        foreach (int code in new[] { 'A', 'B', 'C', 'あ' })
        {
          Assert.Equal(code, r.ReadInt32());
          int w = r.ReadInt32(), h = r.ReadInt32();
          // With size 24 and border 3, each glyph is expected to be wider than 6 and at least 24 +
          // 6 = 30 tall.
          Assert.True(w > 6 && h >= 24 + 6, $"{w}x{h}");
          // Each pixel takes four bytes, with its alpha at offset 3.
          byte[] px = r.ReadBytes(w * h * 4);
          Assert.Equal(w * h * 4, px.Length);
          // white fill and black border, on a clear background
          Assert.Contains(Enumerable.Range(0, w * h), i => px[i * 4 + 3] == 255 && px[i * 4] == 255);
          Assert.Contains(Enumerable.Range(0, w * h), i => px[i * 4 + 3] == 255 && px[i * 4] == 0);
          Assert.Equal(0, px[3]);
        }
        // No bytes follow the last glyph.
        Assert.Equal(r.BaseStream.Length, r.BaseStream.Position);
      }
    }

    [Fact]
    public void OutputWithAMissingTextReportsTheErrorAndUnlocks()
    {
      // The only text file does not exist, so the output run must fail.
      Get<ListBox>("lbFontText").Items.Add(FilePath("missing.txt"));
      Get<TextBox>("tbFontFilePath").Text = FilePath("out.fnt");
      Output(progress => Assert.NotEqual(100, progress.LastOrDefault()));
      Assert.StartsWith("出力失敗", Get<ListBox>("lbFontLog").Items.Cast<string>().Last());
      // A failed run leaves no output file.
      Assert.False(File.Exists(FilePath("out.fnt")));
    }
  }
}
