/*
 * Drives three shared controls through their real windows: the yes/no/cancel MessageDialog, the
 * expanding ColorPicker and the DirectoryBrowseDialog. Modal dialogs are answered through
 * WithModals, whose callbacks act on the dialogs the given action opens. The picker's private red
 * text box and its protected mouse handlers are reached by reflection.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Mix.Tool.Tests.Dialogs;

namespace Mix.Tool.Tests
{
  public class ControlsTests : WithTempFolder
  {
    [Fact]
    public void MessageDialogYesNoCancelShowsItsButtonsAndReturnsTheDefault()
    {
      string[] labels = null;
      DialogResult r = DialogResult.None;
      WithModals(() => r = MessageDialog.ShowYNC("保存しますか？", "確認", MessageDialogIcon.Warning), f =>
      {
        // Buttons are read left to right with repeated labels collapsed. The focused button is
        // then clicked, so the result shows which button starts with the focus.
        labels = f.Controls.OfType<Button>().OrderBy(b => b.Left).Select(b => b.Text).Distinct().ToArray();
        ((Button)f.ActiveControl).PerformClick();
      });
      Assert.Equal(new[] { "はい(&Y)", "いいえ(&N)", "キャンセル" }, labels);
      Assert.Equal(DialogResult.Cancel, r);
    }

    // A click opens the picker (drawn with its alpha tile); focus moving into its own red box keeps
    // it open, so a typed channel sets the colour; once the mouse has left and it has collapsed,
    // the disabled box no longer holds the focus (Mono would still hand it the keys).
    [Fact]
    public void ColorPickerOpensOnAClickAndTakesATypedChannel()
    {
      using (var form = new Form())
      using (var picker = new ColorPicker { EditAlphaEnabled = true, EditAlphaReflection = true, Size = new Size(300, 20) })
      using (var bmp = new Bitmap(300, 120))
      {
        form.Controls.Add(picker);
        form.Show();
        // The red channel box stays disabled while the picker is collapsed at its 20-pixel height.
        var red = (TextBox)typeof(ColorPicker).GetField("redTextBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(picker);
        Assert.False(red.Enabled);
        // Invokes a protected handler on the picker with empty event arguments, in place of real
        // mouse input.
        void Raise(string name) => typeof(ColorPicker).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(picker, new object[] { EventArgs.Empty });
        Raise("OnMouseEnter");
        Raise("OnClick");
        picker.Focus();
        // DoEvents lets the queued focus and layout messages run before the picker is drawn.
        Application.DoEvents();
        picker.DrawToBitmap(bmp, new Rectangle(0, 0, 300, 120));
        red.Focus();
        Application.DoEvents();
        // Setting the text is enough for the value to reach EditColor; no key press or commit step
        // follows.
        red.Text = "200";
        Assert.True(red.Enabled);
        Assert.True(picker.Height > 20);
        Assert.Equal(200, picker.EditColor.R);
        // The cursor is moved below the expanded picker, so it is really outside when the leave
        // handler runs.
        Cursor.Position = picker.PointToScreen(new Point(0, picker.Height + 10));
        Raise("OnMouseLeave");
        Assert.Equal(20, picker.Height);
        Assert.False(red.Focused);
      }
    }

    [Fact]
    public void DirectoryBrowseDialogStartsAtTheNearestExistingFolderAndGivesItRelativeToTheRoot()
    {
      // Only sub exists; sub/missing does not.
      Directory.CreateDirectory(FilePath("sub"));
      using (var dlg = new DirectoryBrowseDialog())
      {
        dlg.Root = DirectoryBrowseDialog.RootType.ProjectDirectory;
        dlg.RootDirectoryName = dir;
        dlg.DirectoryName = Path.Combine(dir, "sub", "missing");
        DialogResult r = DialogResult.None;
        // Accepting at once returns the starting folder, which is the nearest existing ancestor of
        // the one asked for.
        WithModals(() => r = dlg.ShowDialog(), f => f.AcceptButton.PerformClick());
        Assert.Equal(DialogResult.OK, r);
        Assert.Equal(FilePath("sub"), dlg.DirectoryName);
        // ShortDirectoryName is given relative to RootDirectoryName, which is dir here.
        Assert.Equal("sub", dlg.ShortDirectoryName);
      }
    }
  }
}
