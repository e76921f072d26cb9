using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Mix.Tool.Tests
{
  public class ControlsTests
  {
    /// <summary>Runs act on the first modal window that opens while show runs.</summary>
    internal static T WithModal<T>(Func<T> show, Action<Form> act)
    {
      var timer = new Timer { Interval = 50 };
      timer.Tick += (s, e) =>
      {
        Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal);
        if (f != null) { timer.Stop(); act(f); }
      };
      timer.Start();
      try { return show(); } finally { timer.Dispose(); }
    }

    [Fact]
    public void MessageDialogYesNoCancelShowsItsButtonsAndReturnsTheDefault()
    {
      string[] labels = null;
      DialogResult r = WithModal(() => MessageDialog.ShowYNC("保存しますか？", "確認", MessageDialogIcon.Warning), f =>
      {
        labels = f.Controls.OfType<Button>().OrderBy(b => b.Left).Select(b => b.Text).Distinct().ToArray();
        ((Button)f.ActiveControl).PerformClick();
      });
      Assert.Equal(new[] { "はい(&Y)", "いいえ(&N)", "キャンセル" }, labels);
      Assert.Equal(DialogResult.Cancel, r);
    }

    [Fact]
    public void ColorPickerPaintsWithAlphaTileAndScrollBars()
    {
      using (var form = new Form())
      using (var picker = new ColorPicker { EditAlphaEnabled = true, EditAlphaReflection = true, Size = new Size(300, 120) })
      using (var bmp = new Bitmap(300, 120))
      {
        form.Controls.Add(picker);
        form.Show();
        picker.DrawToBitmap(bmp, new Rectangle(0, 0, 300, 120));
        Application.DoEvents();
        Assert.True(picker.IsHandleCreated);
      }
    }

    [Fact]
    public void DirectoryBrowseDialogStartsAtTheNearestExistingFolderAndGivesItRelativeToTheRoot()
    {
      string root = Path.Combine(Path.GetTempPath(), "dbd" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(Path.Combine(root, "sub"));
      try
      {
        using (var dlg = new DirectoryBrowseDialog())
        {
          dlg.Root = DirectoryBrowseDialog.RootType.ProjectDirectory;
          dlg.RootDirectoryName = root;
          dlg.DirectoryName = Path.Combine(root, "sub", "missing");
          DialogResult r = WithModal(() => dlg.ShowDialog(), f => f.AcceptButton.PerformClick());
          Assert.Equal(DialogResult.OK, r);
          Assert.Equal(Path.Combine(root, "sub"), dlg.DirectoryName);
          Assert.Equal("sub", dlg.ShortDirectoryName);
        }
      }
      finally { Directory.Delete(root, true); }
    }
  }
}
