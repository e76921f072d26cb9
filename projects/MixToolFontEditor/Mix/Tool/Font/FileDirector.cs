/*
 * Tracks which file the editor holds and whether it has unsaved edits, and runs the new, open,
 * save and close flows through dialogs. The real work goes to the New, Open and Save callbacks;
 * each returns false on failure, and the file name and the dirty flag change only when the
 * callback succeeded. AskSave is the gate that every flow which would drop the current contents
 * passes first. Setting Update refreshes the owner's title.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Mix.Tool.Font
{
    /// <summary>
    /// プロジェクトファイルの管理(新規、開く、保存、名前を付けて保存、閉じる)。
    /// 変更がある(Update)ときは、新規、開く、閉じるの前に保存するかを尋ねる。
    /// 現在のファイル名は所有フォームのタイトルに表示する。
    /// </summary>
    public class FileDirector
    {
        // デリゲート
        public delegate bool DelegateNew();
        public delegate bool DelegateOpen(string fileName);
        public delegate bool DelegateSave(string fileName);

        // 所有フォーム
        private Form owner;

        // 所有フォームの元のタイトル
        private string title;

        // 現在のファイル名(新規で未保存の時は null)
        private string fileName = null;

        // 更新フラグ
        private bool update = false;

        // コンストラクタ
        public FileDirector(Form owner)
        {
            this.owner = owner;
            // The title as it is at construction is kept as the base, so each refresh rebuilds the
            // title instead of appending to it.
            this.title = owner.Text;
        } // FileDirector

        // 新規作成
        public DelegateNew New { get; set; }

        // 読み込み
        public DelegateOpen Open { get; set; }

        // 保存
        public DelegateSave Save { get; set; }

        // 新規ファイルの名前
        public string NewName { get; set; } = "";

        // ファイルダイアログのフィルタ
        public string Filter { get; set; } = "";

        // 更新フラグ
        public bool Update
        {
            // Write-only; the flag is read only inside this class. Every set, even to the same
            // value, rewrites the title.
            set { this.update = value; this.UpdateTitle(); }
        } // Update

        // 新規
        public void DoNew()
        {
            // Short-circuits: New is not called when the user cancels the save prompt or the save
            // fails.
            if (this.AskSave() && this.New())
            {
                this.fileName = null;
                this.Update = false;
            }
        } // DoNew

        // 開く
        public void DoOpen()
        {
            if (!this.AskSave()) return;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = this.Filter;
                if (dialog.ShowDialog(this.owner) != DialogResult.OK) return;
                if (this.Open(dialog.FileName))
                {
                    this.fileName = dialog.FileName;
                    this.Update = false;
                }
                else
                {
                    MessageDialog.ShowOK("ファイルを開けませんでした。\n" + dialog.FileName,
                        this.title, MessageDialogIcon.Error);
                }
            } // using
        } // DoOpen

        // 保存
        public bool DoSave()
        {
            // A document that was never saved has no name, so saving falls through to the Save As
            // dialog.
            if (this.fileName == null) return this.DoSaveAs();
            return this.SaveTo(this.fileName);
        } // DoSave

        // 名前を付けて保存
        public bool DoSaveAs()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = this.Filter;
                dialog.FileName = (this.fileName != null) ? this.fileName : this.NewName;
                if (dialog.ShowDialog(this.owner) != DialogResult.OK) return false;
                return this.SaveTo(dialog.FileName);
            } // using
        } // DoSaveAs

        // 閉じる(閉じてよければ true)
        public bool DoClose()
        {
            return this.AskSave();
        } // DoClose

        // 保存して、成功すれば現在のファイルにする
        private bool SaveTo(string fileName)
        {
            // Save is called without a null check, like New and Open, so all three must be
            // assigned before the Do methods run.
            if (this.Save(fileName))
            {
                this.fileName = fileName;
                this.Update = false;
                return true;
            }
            MessageDialog.ShowOK("ファイルを保存できませんでした。\n" + fileName,
                this.title, MessageDialogIcon.Error);
            return false;
        } // SaveTo

        // 変更があれば保存するかを尋ねる(続けてよければ true)
        private bool AskSave()
        {
            if (!this.update) return true;
            DialogResult result = MessageDialog.ShowYNC(
                this.DisplayName + " への変更を保存しますか？", this.title, MessageDialogIcon.Warning);
            // Yes saves and continues only if the save worked (a cancelled Save As dialog also
            // gives false); No continues without saving; Cancel stops the caller.
            if (result == DialogResult.Yes) return this.DoSave();
            return result == DialogResult.No;
        } // AskSave

        // 表示用のファイル名
        private string DisplayName
        {
            get { return (this.fileName != null) ? Path.GetFileName(this.fileName) : this.NewName; }
        } // DisplayName

        // タイトルの更新
        private void UpdateTitle()
        {
            // Gives "base - name *" while there are unsaved edits and "base - name" after a save,
            // where name is NewName until a file is named.
            this.owner.Text = this.title + " - " + this.DisplayName + (this.update ? " *" : "");
        } // UpdateTitle
    } // FileDirector
} // Mix.Tool.Font
