/*
 * Builds a small fixed-size dialog in code that shows the program name and the assembly version
 * set by the attribute below.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

// バージョン情報に表示するバージョン
[assembly: AssemblyVersion("1.0.0.0")]

namespace Mix.Tool.FontEditor
{
    /// <summary>
    /// バージョン情報
    /// </summary>
    public class AboutForm : Form
    {
        // コンストラクタ
        public AboutForm()
        {
            Label label = new Label();
            Button ok = new Button();
            label.AutoSize = true;
            label.Location = new Point(16, 16);
            label.Text = "Font Editor\nバージョン " + Assembly.GetExecutingAssembly().GetName().Version;
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(112, 64);
            ok.Size = new Size(75, 24);
            ok.Text = "OK";
            // The OK button is both the accept and the cancel button, so Enter and Esc both close
            // the dialog with OK.
            this.AcceptButton = ok;
            this.CancelButton = ok;
            this.ClientSize = new Size(200, 100);
            this.Controls.Add(label);
            this.Controls.Add(ok);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "Font Editor のバージョン情報";
        } // AboutForm
    } // AboutForm
} // Mix.Tool.FontEditor
