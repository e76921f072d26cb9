/*
 * Drives a Windows Forms editor for font build settings: style, size, weight, italic and border
 * effects, a list of text files and an output path. Control handlers push each change into a
 * Viewer that draws the preview panel, and record in fontUpdateFlags which settings differ from
 * the last loaded or saved project, reporting any difference through fileDirector.Update. Projects
 * are read and written as an XML mfp document by the OnNew, OnOpen and OnSave callbacks handed to
 * FileDirector. Output runs a Creator on a worker thread whose log, progress and state callbacks
 * are marshalled back to the UI thread, while SetOutputting locks the main inputs and the close
 * command until the state leaves Progress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Mix.Tool.Font;
using System.Xml;

namespace Mix.Tool.FontEditor
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// FontUpdateFlags
        /// </summary>
        [FlagsAttribute]
        enum FontUpdateFlags : uint
        {
            /// <summary>
            /// Each setting owns one bit (Style 1, Size 2, Weight 4, Effects 8, BorderSize 16,
            /// TextList 32, OutputFileName 64), so any mix of differing settings fits in one value;
            /// a changed size and output path, for example, give 2 | 64 = 66, and the project
            /// counts as changed whenever the whole value is non-zero.
            /// </summary>
            Style = 1 << 0,
            Size = 1 << 1,
            Weight = 1 << 2,
            Effects = 1 << 3,
            BorderSize = 1 << 4,
            TextList = 1 << 5,
            OutputFileName = 1 << 6,
        } // FontUpdateFlags

        // SystemMenuのクローズボタン固有ID
        private const uint SC_CLOSE = 0xF060;

        // SystemMenuの有効状態
        private const uint MF_ENABLED = 0;

        // SystemMenuの無効状態
        private const uint MF_GRAYED = 1;

        // mfpのバージョン
        private const string MFP_VERSION = "1.0.0.0";

        // FileDirectorのインスタンス
        private FileDirector fileDirector = null;

        // viewerのインスタンス
        private Viewer viewer = null;

        // スタイル
        private string fontStyle;

        // サイズ
        private int fontSize;

        // 太さ
        private int fontWeight;

        // 効果
        private Effects fontEffcts;

        // 縁取りの大きさ
        private int fontBorderSize;

        // フォントファイルのパス
        private string fontFilePath;

        // 更新フラグ
        private FontUpdateFlags fontUpdateFlags;

        // 出力中か否か
        private bool outputting = false;

        // テキストリストのリスト
        private List<string> fontTextList = new List<string>();

        // 左横の幅比
        private float horizRatio = 0.0f;

        // 左下の高さ比
        private float vertRatio = 0.0f;

        // システムメニューの取得
        [DllImport("user32.dll", EntryPoint = "GetSystemMenu")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        // システムメニュー項目の有効状態の設定
        [DllImport("user32.dll", EntryPoint = "EnableMenuItem")]
        private static extern bool EnableMenuItem(IntPtr hMenu, uint enableItemID, uint enable);

        // コンストラクタ
        public MainForm()
        {
            // 初期化 [Designer generated code]
            this.InitializeComponent();

            // フォントスタイルの初期化
            using (StyleCollection c = new StyleCollection(this.Handle))
            {
                // StyleCollection is built from the form's window handle and enumerated once; its
                // entries fill the style combo in enumeration order, and it is disposed when the
                // using block ends.
                foreach (string style in c)
                {
                    this.cbFontStyle.Items.Add(style);
                }
                // Selecting index 0 raises cbFontStyle_SelectedIndexChanged, but viewer and
                // fileDirector are both still null here, so the handler neither touches a preview
                // nor changes the flags.
                this.cbFontStyle.SelectedIndex = 0;
            } // using

            // ファイルディレクターの初期化
            this.fileDirector = new FileDirector(this);
            // The New, Open and Save callbacks are set before DoNew, the first call into
            // fileDirector, so the director can reach this form's project logic from that call
            // onward.
            this.fileDirector.New = this.OnNew;
            this.fileDirector.Open = this.OnOpen;
            this.fileDirector.Save = this.OnSave;
            this.fileDirector.NewName = "新規プロジェクト.xml";
            this.fileDirector.Filter = "プロジェクトファイル|*.xml";
            // DoNew runs while viewer is still null, so any control changes it causes reach only
            // the fields and flags, not the preview; the viewer is brought in line below.
            this.fileDirector.DoNew();

            // プレビューの初期化
            this.viewer = new Viewer(this.panelPreview.Handle);
            // The viewer gets a style only when at least one style was enumerated; size and weight
            // are copied as ints from the spin boxes as they stand after DoNew.
            if (this.cbFontStyle.Items.Count > 0)
            {
                this.viewer.Style = this.cbFontStyle.Text;
                this.viewer.Size = Convert.ToInt32(this.nudFontSize.Value);
                this.viewer.Weight = Convert.ToInt32(this.nudFontWeight.Value);
            }
            // With SmallChange and LargeChange both 1, each arrow click, page click and wheel step
            // moves one unit, and since a scroll bar's reachable top is Maximum - LargeChange + 1,
            // the bar can reach viewer.ScrollMaximum itself.
            this.vsbPreview.SmallChange = 1;
            this.vsbPreview.LargeChange = 1;
            this.vsbPreview.Minimum = 0;
            this.vsbPreview.Maximum = this.viewer.ScrollMaximum;
            this.vsbPreview.Value = this.viewer.ScrollValue;
            // Wheel events reach the panel only while it has focus, which panelPreview_MouseEnter
            // gives it.
            this.panelPreview.MouseWheel += panelPreview_MouseWheel;

            
            // Ratios are taken from the initial layout. Until this runs they are 0, and
            // MainForm_SizeChanged leaves the panels as laid out (the form's autoscaling resizes it
            // before this point).
            this.UpdateHorizRatio();
            this.UpdateVertRatio();
            // This is the first point where effects can reach a live viewer; any checkbox events
            // raised earlier found viewer null and did nothing.
            this.UpdateEffects();
        } // MainForm

        // [Overrides]

        // 出力中はクローズを無効化
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, UnmanagedCode = true)]
        protected override void WndProc(ref Message m)
        {
            // Every message goes to Logger.WndProc first, including any that are then dropped
            // below.
            Logger.WndProc(m);
            if (this.outputting)
            {
                // 0x112 is WM_SYSCOMMAND; a system command whose WParam equals SC_CLOSE is dropped
                // by returning without calling the base class, so the window stays open while
                // outputting is true.
                if (m.Msg == 0x112)
                {
                    if (m.WParam.ToInt32() == SC_CLOSE) // クローズ禁止
                    {
                        return;
                    }
                }
            }
            // Every other message, and every message when not outputting, gets the default
            // handling.
            base.WndProc(ref m);
        } // WndProc

        // Commands(MainMenu)

        // プロジェクト新規
        private bool OnNew()
        {
            // [メンバの初期化]
            this.fontStyle = (string)this.cbFontStyle.Items[0];
            this.fontSize = Creator.DefSize;
            this.fontWeight = Creator.DefWeight;
            this.fontEffcts = Effects.None;
            this.fontBorderSize = 1;
            this.fontTextList.Clear();
            this.fontFilePath = "";
            // The baseline fields are set before any control, so each change handler fired by the
            // assignments below compares the new control value with the new baseline and leaves
            // its bit cleared; with fontUpdateFlags zeroed the project starts out unchanged.
            this.fontUpdateFlags = 0;
            // [フォント設定]
            this.cbFontStyle.SelectedIndex = 0;
            this.nudFontSize.Value = this.fontSize;
            this.nudFontWeight.Value = this.fontWeight;
            this.cbFontItalic.Checked = false;
            this.cbBordering.Checked = false;
            this.nudBordering.Value = this.fontBorderSize;
            // The border size box is usable only while bordering is checked; UpdateEffects keeps
            // the same rule on later toggles.
            this.nudBordering.Enabled = this.cbBordering.Checked;
            // [テキストリスト]
            this.lbFontText.Items.Clear();
            // [ファイルパス]
            this.tbFontFilePath.Text = "";
            // [出力]
            this.lbFontLog.Items.Clear();
            this.pbFontOutput.Value = 0;
            // Output starts disabled; setting an already empty path raises no TextChanged, so the
            // button is reset here directly.
            this.btFontOutput.Enabled = false;
            return true;
        } // OnNew

        // プロジェクト読込
        private bool OnOpen(string fileName)
        {
            // Values are parsed into locals that start at the same defaults as OnNew, so an
            // element missing from the file keeps its default and a failed load leaves the current
            // fields and controls untouched.
            string fontStyle = (string)this.cbFontStyle.Items[0];
            int fontSize = Creator.DefSize;
            int fontWeight = Creator.DefWeight;
            Effects fontEffcts = Effects.None;
            int fontBorderSize = 1;
            List<string> fontTextList = new List<string>();
            string fontFilePath = "";
            XmlDocument dom;
            try
            {
                // XML文書の読み込みとDOMの構築
                dom = new XmlDocument();
                // With XmlResolver null, Load does not fetch external resources such as DTDs the
                // document refers to.
                dom.XmlResolver = null;
                dom.Load(fileName);
                // MFP要素の取得
                XmlElement elemMFP = dom.DocumentElement;
                // The root must be named mfp and carry a version attribute equal to MFP_VERSION;
                // another root name or version throws, and a missing attribute gives null whose
                // Value read also throws, all into the catch below.
                if (elemMFP.Name == "mfp")
                {
                    // バージョン属性の取得
                    XmlAttribute attrVersion = elemMFP.Attributes["version"];
                    if (attrVersion.Value != MFP_VERSION)
                    {
                        throw new Exception();
                    }
                }
                else
                {
                    throw new Exception();
                }

                // 各種要素の取得
                foreach (XmlElement elem in elemMFP.ChildNodes)
                {
                    // Each child must be an element with a value attribute, or reading Value
                    // throws. Children are handled in file order, so a later single setting
                    // overrides an earlier one, while every text element is appended.
                    string value = elem.Attributes["value"].Value;
                    if (elem.Name == "style")
                    {
                        fontStyle = value;
                    }
                    else if (elem.Name == "size")
                    {
                        // int.Parse throws on non-numeric text, which fails the whole load.
                        fontSize = int.Parse(value);
                    }
                    else if (elem.Name == "weight")
                    {
                        fontWeight = int.Parse(value);
                    }
                    else if (elem.Name == "effects")
                    {
                        // Enum.Parse accepts the text OnSave writes with Effects.ToString, whether
                        // that is names separated by commas or a plain number.
                        fontEffcts = (Effects)Enum.Parse(typeof(Effects), value);
                    }
                    else if (elem.Name == "borderSize")
                    {
                        fontBorderSize = int.Parse(value);
                    }
                    else if (elem.Name == "text")
                    {
                        fontTextList.Add(value);
                    }
                    else if (elem.Name == "outputFileName")
                    {
                        fontFilePath = value;
                    }
                    else
                    {
                        // Any element name outside these seven fails the load.
                        throw new Exception();
                    }
                }
            }
            catch (Exception)
            {
                // Every exception in the parse, including the explicit ones above, ends here
                // before anything is assigned to fields or controls.
                return false;
            }

            // [ファイルから読み込んだ値を適用]
            this.fontStyle = fontStyle;
            this.fontSize = fontSize;
            this.fontWeight = fontWeight;
            this.fontEffcts = fontEffcts;
            this.fontBorderSize = fontBorderSize;
            this.fontTextList.Clear();
            foreach (string text in fontTextList)
            {
                this.fontTextList.Add(text);
            }
            this.fontFilePath = fontFilePath;
            // The baseline fields are replaced before the controls, so the handlers raised below
            // compare each control with the loaded value and clear the bits of settings that match
            // it.
            this.fontUpdateFlags = 0;
            // [フォント設定]
            this.cbFontStyle.SelectedItem = this.fontStyle;
            this.nudFontSize.Value = this.fontSize;
            this.nudFontWeight.Value = this.fontWeight;
            // Each checkbox takes its bit from the loaded effects; its CheckedChanged runs
            // UpdateEffects, which rebuilds the effects from both boxes.
            this.cbFontItalic.Checked = (this.fontEffcts & Effects.Italic) == Effects.Italic;
            this.cbBordering.Checked = (this.fontEffcts & Effects.Border) == Effects.Border;
            this.nudBordering.Value = this.fontBorderSize;
            this.nudBordering.Enabled = this.cbBordering.Checked;
            // [テキストリスト]
            this.lbFontText.Items.Clear();
            // The list box is rebuilt from the copied list, so both hold the same entries in the
            // same order and CheckTextList returns false until a file is added or removed.
            foreach (string text in this.fontTextList)
            {
                this.lbFontText.Items.Add(text);
            }
            // [ファイルパス]
            this.tbFontFilePath.Text = this.fontFilePath;

            // The log, progress bar and output button are not reset by an open; the button follows
            // the path text through outputFileNameCtrl_TextChanged when that text changes.
            return true;
        } // OnOpen

        // プロジェクト保存
        private bool OnSave(string fileName)
        {
            // Effects come from the two checkboxes rather than fontEffcts, because that field
            // holds the saved baseline, not the current setting; both boxes checked give Italic |
            // Border.
            Effects fontEffcts = Effects.None;
            if (this.cbFontItalic.Checked) fontEffcts |= Effects.Italic;
            if (this.cbBordering.Checked) fontEffcts |= Effects.Border;
            XmlDocument dom;
            try
            {
                // XML文書の構築
                dom = new XmlDocument();
                // The document mirrors what OnOpen reads: an mfp root with a version attribute,
                // then one child element per setting, each holding its text in a value attribute.
                XmlElement elemMFP = dom.CreateElement("mfp");
                XmlAttribute attr = dom.CreateAttribute("version");
                attr.Value = MFP_VERSION;
                elemMFP.Attributes.Append(attr);
                dom.AppendChild(elemMFP);

                // スタイル記録
                XmlElement e = dom.CreateElement("style");
                attr = dom.CreateAttribute("value");
                attr.Value = (string)this.cbFontStyle.SelectedItem;
                e.Attributes.Append(attr);
                elemMFP.AppendChild(e);

                // サイズ記録
                e = dom.CreateElement("size");
                attr = dom.CreateAttribute("value");
                // With no decimal places set, the spin boxes hold whole numbers, so ToString
                // writes text such as 16 that int.Parse reads back.
                attr.Value = this.nudFontSize.Value.ToString();
                e.Attributes.Append(attr);
                elemMFP.AppendChild(e);

                // 太さ記録
                e = dom.CreateElement("weight");
                attr = dom.CreateAttribute("value");
                attr.Value = this.nudFontWeight.Value.ToString();
                e.Attributes.Append(attr);
                elemMFP.AppendChild(e);

                // 効果記録
                e = dom.CreateElement("effects");
                attr = dom.CreateAttribute("value");
                attr.Value = fontEffcts.ToString();
                e.Attributes.Append(attr);
                elemMFP.AppendChild(e);

                // 縁取りのサイズ記録
                e = dom.CreateElement("borderSize");
                attr = dom.CreateAttribute("value");
                attr.Value = this.nudBordering.Value.ToString();
                e.Attributes.Append(attr);
                elemMFP.AppendChild(e);

                // テキストリスト記録
                foreach (string t in this.lbFontText.Items)
                {
                    // One text element is written per list entry in list order, so OnOpen restores
                    // the same order.
                    e = dom.CreateElement("text");
                    attr = dom.CreateAttribute("value");
                    attr.Value = t;
                    e.Attributes.Append(attr);
                    elemMFP.AppendChild(e);
                }

                // 出力ファイル名記録
                e = dom.CreateElement("outputFileName");
                attr = dom.CreateAttribute("value");
                // The path is written even when empty, and OnOpen reads it back as an empty
                // string.
                attr.Value = this.tbFontFilePath.Text;
                e.Attributes.Append(attr);
                elemMFP.AppendChild(e);

                // XML文書の保存
                dom.Save(fileName);
            }
            catch (Exception)
            {
                // On failure nothing below runs, so the baseline fields and flags keep their
                // earlier values and the project still counts as changed.
                return false;
            }

            // ファイルに保存したメンバの状態
            this.fontStyle = this.cbFontStyle.SelectedItem.ToString();
            this.fontSize = Convert.ToInt32(this.nudFontSize.Value);
            this.fontWeight = Convert.ToInt32(this.nudFontWeight.Value);
            this.fontEffcts = fontEffcts;
            this.fontBorderSize = Convert.ToInt32(this.nudBordering.Value);
            this.fontTextList.Clear();
            foreach (string t in this.lbFontText.Items)
            {
                this.fontTextList.Add(t);
            }
            this.fontFilePath = this.tbFontFilePath.Text;
            this.fontUpdateFlags = 0;
            this.fileDirector.Update = false;
            return true;
        } // OnSave

        // Event handlers(MainForm)

        // リサイズ時
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            if (this.horizRatio == 0.0f) return; // 比率の初期化前
            // Both panels are rescaled from the form's outer size by the stored ratios; a ratio of
            // 0.4 with the form grown to 1000 wide gives a left panel 400 wide, the float being
            // truncated by the int cast.
            float horiz = (float)this.Size.Width * this.horizRatio;
            float vert = (float)this.Size.Height * this.vertRatio;
            this.panelLeft.Size = new Size((int)horiz, this.panelLeft.Size.Height);
            // Only panelConfigure's height is set; panelOutput below splitterV is docked to fill
            // and takes the rest.
            this.panelConfigure.Size = new Size(this.panelConfigure.Size.Width, (int)vert);
        } // MainForm_SizeChanged

        // 終了時
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // DoClose decides whether the form may close; only then is the viewer disposed and
            // nulled, which makes each later handler that checks viewer skip its preview work.
            if (this.fileDirector.DoClose())
            {
                // リソースの開放
                if (this.viewer != null)
                {
                    this.viewer.Dispose();
                    this.viewer = null;
                }
            } // このフォームを閉じる
            else
            {
                // Cancelling keeps the form and its viewer alive.
                e.Cancel = true;
            } // このフォームを閉じない
        } // MainForm_FormClosing

        // Event handlers(MainMenu)

        // 新しいプロジェクト
        private void mainMenuItem_New_Click(object sender, EventArgs e)
        {
            this.fileDirector.DoNew();
        } // mainMenuItem_New_Click

        // プロジェクトを開く
        private void mainMenuItem_Open_Click(object sender, EventArgs e)
        {
            this.fileDirector.DoOpen();
        } // mainMenuItem_Open_Click

        // プロジェクトを保存
        private void mainMenuItem_Save_Click(object sender, EventArgs e)
        {
            this.fileDirector.DoSave();
        } // mainMenuItem_Save_Click

        // 名前を付けて保存
        private void mainMenuItem_SaveAs_Click(object sender, EventArgs e)
        {
            this.fileDirector.DoSaveAs();
        } // mainMenuItem_SaveAs_Click

        // 終了
        private void mainMenuItem_Exit_Click(object sender, EventArgs e)
        {
            // 出力中は終了しない
            if (this.outputting) return;
            // Close raises FormClosing, so the fileDirector.DoClose check still applies.
            this.Close();
        } // mainMenuItem_Exit_Click

        // バージョン情報
        private void mainMenuItem_Version_Click(object sender, EventArgs e)
        {
            // The about box is modal, centred on this form and disposed when the using block ends.
            using (AboutForm f = new AboutForm())
            {
                f.StartPosition = FormStartPosition.CenterParent;
                f.ShowDialog();
            } // using
        } // mainMenuItem_Version_Click

        // 横分割移動時
        private void splitterH_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Each drag stores a new ratio from the panel's current size, so later window resizes
            // keep the proportion the user chose.
            this.UpdateHorizRatio();
        } // splitterH_SplitterMoved

        // 縦分割移動時
        private void splitterV_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Same as the horizontal case, using panelConfigure's height over the form's height.
            this.UpdateVertRatio();
        } // splitterV_SplitterMoved

        // Event handlers(Configure)

        // コンフィグ : スタイル変更時
        private void cbFontStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The preview is skipped while viewer is null (during construction and after closing)
            // or when nothing is selected.
            if (this.viewer != null && this.cbFontStyle.SelectedIndex >= 0)
            {
                this.viewer.Style = this.cbFontStyle.SelectedItem.ToString();
                this.panelPreview.Invalidate();
            } // プレビューを更新
            // The Style bit is set while the selected text differs from the baseline style and
            // cleared once it matches again.
            this.UpdateFontUpdateFlags(FontUpdateFlags.Style, 
                (string)this.cbFontStyle.SelectedItem != this.fontStyle);
        } // cbFontStyle_SelectedIndexChanged

        // コンフィグ : サイズ変更時
        private void nudFontSize_ValueChanged(object sender, EventArgs e)
        {
            if (this.viewer != null)
            {
                this.viewer.Size = Convert.ToInt32(this.nudFontSize.Value);
                this.panelPreview.Invalidate();
            } // プレビューを更新
            // The int baseline is widened to decimal for the comparison, so 16 against 16 clears
            // the Size bit.
            this.UpdateFontUpdateFlags(FontUpdateFlags.Size,
                this.nudFontSize.Value != this.fontSize);
        } // nudFontSize_ValueChanged

        // コンフィグ : 太さ変更時
        private void nudFontWeight_ValueChanged(object sender, EventArgs e)
        {
            if (this.viewer != null)
            {
                this.viewer.Weight = Convert.ToInt32(this.nudFontWeight.Value);
                this.panelPreview.Invalidate();
            } // プレビューを更新
            // The Weight bit follows the same rule as size.
            this.UpdateFontUpdateFlags(FontUpdateFlags.Weight,
                this.nudFontWeight.Value != this.fontWeight);
        } // nudFontWeight_ValueChanged

        // コンフィグ : 斜体の有無切替時
        private void cbFontItalic_CheckedChanged(object sender, EventArgs e)
        {
            // Both checkboxes share UpdateEffects, which recomputes the effects from both boxes.
            this.UpdateEffects();
        } // cbFontItalic_CheckedChanged

        // コンフィグ : 縁取りの有無切替時
        private void cbBordering_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateEffects();
        } // cbBordering_CheckedChanged

        // コンフィグ : 縁取りサイズ変更時
        private void nudBordering_ValueChanged(object sender, EventArgs e)
        {
            // The BorderSize bit is updated only inside this block, so changes made while viewer
            // is null leave it untouched.
            if (this.viewer != null)
            {
                // [フォントを更新]
                NumericUpDown target = sender as NumericUpDown;
                this.viewer.BorderSize = Convert.ToInt32(target.Value);
                this.panelPreview.Invalidate();
                // The comparison reads back viewer.BorderSize, the value just assigned from the
                // spin box.
                this.UpdateFontUpdateFlags(FontUpdateFlags.BorderSize,
                    this.viewer.BorderSize != this.fontBorderSize);
            } // フォントの情報を更新
        } // nudBordering_ValueChanged

        // Event handlers(Text)

        // リスト : カーソクリック時
        private void textListCtrl_MouseDown(object sender, MouseEventArgs e)
        {
            // Menu items are set on the right-button press: Add is always allowed, Remove only
            // when something is selected.
            if (e.Button == MouseButtons.Right)
            {
                if (this.lbFontText.Items.Count > 0)
                {
                    // [項目が1以上存在する]
                    this.textListMenu.Items["textListMenuItem_Add"].Enabled = true;
                    // SelectedIndex is -1 when nothing is selected, which leaves Remove disabled.
                    this.textListMenu.Items["textListMenuItem_Remove"].Enabled =
                        this.lbFontText.SelectedIndex >= 0;
                } // 項目の追加と削除を許可
                else
                {
                    // [項目が1つも存在しない]
                    this.textListMenu.Items["textListMenuItem_Add"].Enabled = true;
                    this.textListMenu.Items["textListMenuItem_Remove"].Enabled = false;
                } // 項目の追加のみ許可
            } // 右クリック
        } // textListCtrl_MouseDown

        // リスト : 「追加」クリック時
        private void textListMenuItem_Add_Click(object sender, EventArgs e)
        {
            // The dialog result is not examined; chosen files are added in
            // openTextFileDialog_FileOk, which the dialog raises on acceptance.
            this.openTextFileDialog.ShowDialog();
        } // textListMenuItem_Add_Click

        // リスト : 「削除」クリック時
        private void textListMenuItem_Remove_Click(object sender, EventArgs e)
        {
            // [リストから選択範囲を削除]
            List<object> remove = new List<object>();
            // The selection is copied first so the loop does not enumerate a collection that the
            // removals change.
            foreach (object item in this.lbFontText.SelectedItems)
            {
                remove.Add(item);
            }
            foreach (object item in remove)
            {
                this.lbFontText.Items.Remove(item);
            }
            // The TextList bit is set only if the list now differs from the saved one; removing
            // just the files added since the last save clears it again.
            this.UpdateFontUpdateFlags(FontUpdateFlags.TextList, this.CheckTextList());
        } // textListMenuItem_Remove_Click

        // リスト : アクセプト時
        private void openTextFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            if (!e.Cancel)
            {
                // [テキストファイルの読み込みが続行可能な場合]
                foreach (string path in this.openTextFileDialog.FileNames)
                {
                    // [出力ファイル一覧に重複がない場合]
                    if (!this.lbFontText.Items.Contains(path))
                    {
                        // Paths already listed, by exact string match, are skipped, so choosing
                        // the same file twice adds it once.
                        this.lbFontText.Items.Add(path);
                    }
                }
                this.UpdateFontUpdateFlags(FontUpdateFlags.TextList, this.CheckTextList());
            }
        } // openTextFileDialog_FileOk

        // Event handlers(Output)

        // 出力 : パス変更時
        private void outputFileNameCtrl_TextChanged(object sender, EventArgs e)
        {
            // The output button is enabled only for a non-empty path.
            this.btFontOutput.Enabled = this.tbFontFilePath.Text.Length > 0;
            this.UpdateFontUpdateFlags(FontUpdateFlags.OutputFileName,
                this.tbFontFilePath.Text != this.fontFilePath);
        } // outputFileNameCtrl_TextChanged

        // 出力 : 「...」クリック時
        private void btFontFilePath_Click(object sender, EventArgs e)
        {
            this.outputFileDialog.ShowDialog();
        } // btFontFilePath_Click

        // ファイル名付けて保存 : アクセプト時
        private void outputFileDialog_FileOk(object sender, CancelEventArgs e)
        {
            if (!e.Cancel)
            {
                // When the path differs, setting the text raises outputFileNameCtrl_TextChanged,
                // which enables output and updates the OutputFileName bit.
                this.tbFontFilePath.Text = this.outputFileDialog.FileName;
            }
        } // outputFileDialog_FileOk

        // [メソッド]

        // スレッドメイン
        static void ThreadMain(object obj)
        {
            // Runs on the worker thread: the Creator does its work in Run and is disposed here, so
            // the UI thread must not use it after starting the thread.
            Creator font = obj as Creator;
            font.Run();
            font.Dispose();
        } // ThreadMain

        // 出力 : 「出力」クリック時
        private void btFontOutput_Click(object sender, EventArgs e)
        {
            // コンテキストを構築
            Creator font = new Creator();
            // A new Creator and thread are made per click, and settings are read from the controls
            // now rather than from the baseline fields, so unsaved changes are used.
            Effects effects = Effects.None;
            Thread t = new Thread(new ParameterizedThreadStart(ThreadMain));
            // Logger's static hooks and the Creator's callbacks point to this form's methods,
            // which marshal to the UI thread because they may be called from the worker.
            Logger.ProcClear = this.Logger_Clear;
            Logger.ProcPrint = this.Logger_Print;
            font.Progress = this.FontCreator_Progress;
            font.ChangeState = this.FontCreator_ChangeState;
            if (this.cbFontItalic.Checked) effects |= Effects.Italic;
            if (this.cbBordering.Checked) effects |= Effects.Border;
            font.Style = this.cbFontStyle.Text;
            font.Size = Convert.ToInt32(this.nudFontSize.Value);
            font.Weight = Convert.ToInt32(this.nudFontWeight.Value);
            font.Effects = effects;
            font.BorderSize = Convert.ToInt32(this.nudBordering.Value);
            foreach (object item in this.lbFontText.Items)
            {
                // Each list entry is passed as a path string, in list order.
                font.Texts.Add(item as string);
            }
            font.FilePath = this.tbFontFilePath.Text;

            // [スレッドを開始]
            this.SetOutputting(true);
            // Inputs are locked before the thread starts, so no locked setting can change while
            // the Creator runs; the thread receives the Creator as its object argument.
            t.Start(font);
        } // btFontOutput_Click

        // プレビュー : 再描画時
        private void panelPreview_Paint(object sender, PaintEventArgs e)
        {
            // レンダリング
            if (this.viewer != null)
            {
                // Drawing is done by the viewer, which was given the panel's handle, not through
                // the PaintEventArgs graphics.
                this.viewer.Draw();
            }
        } // panelPreview_Paint

        // プレビュー : サイズ変更時
        private void panelPreview_SizeChanged(object sender, EventArgs e)
        {
            if (this.viewer != null)
            {
                // After a resize the viewer recomputes its layout, the scroll bar takes its new
                // range and position, and panelPreview.Update paints any invalid area at once.
                this.viewer.Update();
                this.vsbPreview.Maximum = this.viewer.ScrollMaximum;
                this.vsbPreview.Value = this.viewer.ScrollValue;
                this.panelPreview.Update();
            }
        } // panelPreview_SizeChanged

        // プレビュー : マウス カーソル入時
        private void panelPreview_MouseEnter(object sender, EventArgs e)
        {
            // Focus is taken on hover so the panel receives the wheel events handled in
            // panelPreview_MouseWheel.
            this.panelPreview.Focus();
        } // panelPreview_MouseEnter

        // プレビュー : マウス ホイール回転時
        void panelPreview_MouseWheel(object sender, MouseEventArgs e)
        {
            // Each wheel event moves one step whatever its Delta size and is ignored at either
            // end; at Value 3 with Maximum 3 a downward turn does nothing. Setting Value raises
            // vsbPreview_ValueChanged.
            if (e.Delta < 0)
            {
                // [下方向]
                if (this.vsbPreview.Maximum > this.vsbPreview.Value)
                {
                    this.vsbPreview.Value += 1;
                }
            } // 下方向に回転
            else if (e.Delta > 0)
            {
                // [上方向]
                if (this.vsbPreview.Minimum < this.vsbPreview.Value)
                {
                    this.vsbPreview.Value -= 1;
                }
            } // 上方向に回転
        } // panelPreview_MouseWheel

        // プレビュー : スクロールバー変更
        private void vsbPreview_ValueChanged(object sender, EventArgs e)
        {
            if (this.viewer != null)
            {
                // The scroll position goes to the viewer and the panel is repainted.
                this.viewer.ScrollValue = this.vsbPreview.Value;
                this.panelPreview.Invalidate();
            }
        } // vsbPreview_ValueChanged

        // [Delegates(Logging)]

        // デリゲート
        private delegate void DelegateLogClear();
        /// <summary>
        /// These delegate types let Invoke call the same methods back on the UI thread with the
        /// same arguments.
        /// </summary>
        private delegate void DelegateLogPrint(Logger.Type type, string str);
        private delegate void DelegateFontCreatorProgress(int progress);
        private delegate void DelegateFontCreatorChangeState(
            Creator.State state);

        // ロギングクリア
        private void Logger_Clear()
        {
            if (this.lbFontLog.InvokeRequired)
            {
                // Invoke runs the method on the UI thread and blocks the calling thread until it
                // finishes; the second call finds InvokeRequired false and does the work.
                this.Invoke(new DelegateLogClear(this.Logger_Clear));
                return;
            }
            this.lbFontLog.Items.Clear();
        } // Logger_Clear

        // ロギング印刷
        private void Logger_Print(Logger.Type type, string str)
        {
            if (this.lbFontLog.InvokeRequired)
            {
                this.Invoke(new DelegateLogPrint(this.Logger_Print),
                    new object[]{type, str});
                return;
            }
            this.lbFontLog.Items.Add(str);
            // Selecting the last line keeps the newest log entry in view.
            this.lbFontLog.SelectedIndex = this.lbFontLog.Items.Count - 1;
        } // Logger_Print

        // ロギング進捗
        private void FontCreator_Progress(int progress)
        {
            // The check uses lbFontLog, which was created on the same UI thread as the progress
            // bar.
            if (this.lbFontLog.InvokeRequired)
            {
                this.Invoke(new DelegateFontCreatorProgress(this.FontCreator_Progress),
                    new object[] { progress });
                return;
            }
            // progress must lie in the bar's range, 0 to 100, since the designer leaves Minimum
            // and Maximum at their defaults.
            this.pbFontOutput.Value = progress;
        } // FontCreator_Progress

        // ロギング状態
        private void FontCreator_ChangeState(Creator.State state)
        {
            if (this.lbFontLog.InvokeRequired)
            {
                this.Invoke(new DelegateFontCreatorChangeState(this.FontCreator_ChangeState),
                    new object[] { state });
                return;
            }
            // Any state other than Progress is taken as the end of output, which unlocks the
            // inputs and the close command.
            if (state != Creator.State.Progress)
            {
                this.SetOutputting(false);
            }
        } // FontCreator_ChangeState

        // [その他]

        // テキストリストが変更したかの判定
        private bool CheckTextList()
        {
            // The comparison ignores order: equal counts plus each side containing every entry of
            // the other. Saved [a, b] against list [b, a] gives false; list [a] gives true at the
            // count check.
            if (this.lbFontText.Items.Count != this.fontTextList.Count)
            {
                return true;
            } // 項目数が異なる

            foreach (string text in this.lbFontText.Items)
            {
                if (!this.fontTextList.Contains(text))
                {
                    return true;
                } // ファイルに存在しない項目
            }

            foreach (string text in this.fontTextList)
            {
                if (!this.lbFontText.Items.Contains(text))
                {
                    return true;
                } // ファイルに存在しない項目
            }

            return false;
        } // CheckTextList

        // 出力中設定
        private void SetOutputting(bool enable)
        {
            if (enable)
            {
                // [出力中の時]
                this.cbFontStyle.Enabled = false;
                this.nudFontSize.Enabled = false;
                this.nudFontWeight.Enabled = false;
                this.lbFontText.Enabled = false;
                this.tbFontFilePath.Enabled = false;
                this.btFontFilePath.Enabled = false;
                this.btFontOutput.Enabled = false;
            } // 出力開始による各種設定 [出力中]
            else
            {
                // [出力中でない時]
                this.cbFontStyle.Enabled = true;
                this.nudFontSize.Enabled = true;
                this.nudFontWeight.Enabled = true;
                this.lbFontText.Enabled = true;
                this.tbFontFilePath.Enabled = true;
                this.btFontFilePath.Enabled = true;
                this.btFontOutput.Enabled = true;
            } // 出力終了による各種設定 [非出力]
            // The system menu's Close item is grayed during output too; it is found by its
            // SC_CLOSE command ID because the flag has no by-position bit.
            IntPtr hSys = GetSystemMenu(this.Handle, false);
            EnableMenuItem(hSys, SC_CLOSE, enable ? MF_GRAYED : MF_ENABLED);
            // outputting is set last; WndProc and mainMenuItem_Exit_Click read it to refuse
            // closing.
            this.outputting = enable;
        } // SetOutputting

        // フォント情報の更新フラグを更新
        private void UpdateFontUpdateFlags(FontUpdateFlags flag, bool set)
        {
            // Handlers fired before the constructor creates fileDirector, by InitializeComponent
            // or the style list, reach here and are ignored.
            if (this.fileDirector == null) return; // 未初期化のためスキップ
            if (set)
            {
                // Setting a set bit or clearing a clear one changes nothing; with flags 6 (Size |
                // Weight), clearing Size gives 6 ^ 2 = 4, and Update stays true because 4 is
                // non-zero.
                if ((this.fontUpdateFlags & flag) != flag)
                {
                    this.fontUpdateFlags |= flag;
                }
            } // フラグをオン
            else
            {
                if ((this.fontUpdateFlags & flag) == flag)
                {
                    this.fontUpdateFlags ^= flag;
                }
            } // フラグをオフ
            this.fileDirector.Update = this.fontUpdateFlags != 0;
        } // UpdateFontUpdateFlags

        // 横分割の比率を更新
        private void UpdateHorizRatio()
        {
            // Left panel width over the form's outer width; a 321 panel in an 800 form gives about
            // 0.40, and a non-zero value is what lets MainForm_SizeChanged rescale.
            this.horizRatio = (float)this.panelLeft.Size.Width / (float)this.Size.Width;
        } // UpdateHorizRatio

        // 縦分割の比率を更新
        private void UpdateVertRatio()
        {
            // Settings panel height over the form's outer height.
            this.vertRatio = (float)this.panelConfigure.Size.Height / (float)this.Size.Height;
        } // UpdateVertRatio

        // 効果を更新
        private void UpdateEffects()
        {
            // Skipped while viewer is null, so nudBordering.Enabled is then left as OnNew or
            // OnOpen set it.
            if (this.viewer != null)
            {
                // [効果適用]
                Effects effects = Effects.None;
                if (this.cbFontItalic.Checked) effects |= Effects.Italic;
                if (this.cbBordering.Checked)
                {
                    effects |= Effects.Border;
                    this.nudBordering.Enabled = true;
                }
                else
                {
                    this.nudBordering.Enabled = false;
                }
                // The Effects bit tracks whether the recomputed effects differ from the baseline;
                // Italic checked against a saved None sets it.
                this.viewer.Effects = effects;
                this.panelPreview.Invalidate();
                this.UpdateFontUpdateFlags(FontUpdateFlags.Effects, 
                    effects != this.fontEffcts);
            }
        } // UpdateEffects
    } // MainForm
} // Mix.Tool.FontEditor
