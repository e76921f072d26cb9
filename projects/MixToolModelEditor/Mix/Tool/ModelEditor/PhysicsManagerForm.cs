/*
 * Dockable window that edits the identifier and attribute collections of a physics data-source
 * file, each shown as a name/value table bound to a list owned by a Project.Dynamics object. The
 * constructor subscribes to the dynamics' ChangedState event, and EnabledControlles binds or
 * unbinds both grids from that state. On binding it adds an empty item to stand as a grid's new
 * row; on unbinding it strips all empty items. Both grids share generic handlers: value cells
 * accept only digits, CellValidating rejects duplicate names and out-of-range or duplicate values,
 * RowValidating rejects rows with an empty name or value, and CellEnter trims empty items. The two
 * file buttons pick a path and call Load, or call Save, and show any failure in a warning dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mix.Tool.ModelEditor.Properties;
using Mix.Tool.ModelEditor.Project;
using Mix.Tool.Utility;

namespace Mix.Tool.ModelEditor
{
    public class PhysicsManagerForm : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Column Name values, assigned to the grid columns in InitializeComponent, by which the
        /// validating handlers tell a name column from a value column.
        /// </summary>
        private const string GROUP_NAME_COLUMN_NAME = "columnGroupName";
        private const string GROUP_VALUE_COLUMN_NAME = "columnGroupValue";
        private const int GROUP_MIN = 1;
        private const int GROUP_MAX = 16;
        private const string IDENT_NAME_COLUMN_NAME = "columnIdentName";
        private const string IDENT_VALUE_COLUMN_NAME = "columnIdentValue";
        /// <summary>
        /// Inclusive bounds for an identifier value; the upper bound is the largest signed 16-bit
        /// integer, so 0 and 40000 are both rejected.
        /// </summary>
        private const int IDENT_MIN = 1;
        private const int IDENT_MAX = 32767;
        private const string ATTR_NAME_COLUMN_NAME = "columnAttrName";
        private const string ATTR_VALUE_COLUMN_NAME = "columnAttrValue";
        /// <summary>
        /// Inclusive bounds for an attribute value, so 33 is rejected while 1 and 32 pass.
        /// </summary>
        private const int ATTR_MIN = 1;
        private const int ATTR_MAX = 32;

        /// <summary>
        /// Held for the form's lifetime; its Identities and Attributes lists are the grids' data
        /// sources while bound, and this form adds and removes empty placeholder items in them
        /// directly.
        /// </summary>
        private Project.Dynamics dynamics;

        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tlpMain;
        private Mix.Tool.Partition partDS;
        private DataGridView dgvIdents;
        private DataGridView dgvAttrs;
        private Panel panelDS;
        private Button btDSFilePath;
        private TextBox tbDSFilePath;
        private Label lbDSFilePath;
        private Button btDSSave;
        private Mix.Tool.Partition partSeparate;
        private Label lbIdent;
        private Label lbAttr;
        private DataGridViewTextBoxColumn columnIdentName;
        private DataGridViewTextBoxColumn columnIdentValue;
        private DataGridViewTextBoxColumn columnAttrName;
        private DataGridViewTextBoxColumn columnAttrValue;

        ///-------------------------------------------------------------------
        ///<summary>フィジクス マネージャ フォーム コンストラクタ</summary>
        ///--/// <parms name="_dynamics">フィジクス</parms>
        ///--------------------------------------------------------------------
        public PhysicsManagerForm(Project.Dynamics _dynamics)
        {
            // Controls must exist before the path box is filled below; the grids are left unbound
            // here and are bound only when ChangedState reports true.
            InitializeComponent();

            dynamics = _dynamics;
            // Removed again in FormClosing with a newly built delegate, which still matches
            // because delegates to the same method on the same instance compare equal.
            dynamics.ChangedState += new Project.Dynamics.ChangedStateEventHandler(Physics_ChangedState);

            tbDSFilePath.Text = dynamics.FilePath;
        }

        #region イベントハンドラ
        ///-----------------------------------------------------------------
        ///<summary>フォーム FormClosing イベントハンドラ </summary>
        ///--------------------------------------------------------------------
        private void PhysicsManagerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The project's dynamics outlives this form, so its state and lists no longer reach it.
            dynamics.ChangedState -= new Project.Dynamics.ChangedStateEventHandler(Physics_ChangedState);
            // Unbinding also strips every item whose name and value are both empty from both
            // lists, so the placeholder rows added for the grids do not stay in the dynamics after
            // the form closes.
            EnabledControlles(false);
        }

        ///-----------------------------------------------------------------
        ///<summary>データソース ファイルパス ボタン クリック イベントハンドラ </summary>
        ///--/// <parms name = "sender" ></parms>
        ///--/// <parms name = "e" ></parms>
        ///--------------------------------------------------------------------
        private void btDSFilePath_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog whether or not a file is chosen.
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                // A previous path seeds the dialog's folder and file name; an empty path leaves
                // both blank.
                if (dynamics.FilePath.Length > 0)
                {
                    try
                    {
                        // ファイルが存在する場合はディレクトリ、ファイル名をセット
                        ofd.InitialDirectory = System.IO.Path.GetDirectoryName(dynamics.FilePath);
                    }
                    catch
                    {
                        // GetDirectoryName throws for a path it cannot parse, such as one with
                        // invalid characters; the path's root is tried instead.
                        ofd.InitialDirectory = System.IO.Path.GetPathRoot(dynamics.FilePath);
                    }
                    ofd.FileName = System.IO.Path.GetFileName(dynamics.FilePath);
                }
                else
                {
                    ofd.InitialDirectory = "";
                    ofd.FileName = "";
                }
                ofd.Title = Mix.Tool.ModelEditor.Properties.Resources.SPECIFIED_DATASRC;
                // Lets the user name a file that does not exist yet; whatever is picked is passed
                // to Load below.
                ofd.CheckFileExists = false;
                ofd.Filter = Mix.Tool.ModelEditor.Properties.Resources.FILE_FILTER_PDD;
                ofd.FilterIndex = 1;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // The path is stored before Load, so it stays set even when Load throws; the
                    // text box below is updated only on success and otherwise keeps showing the
                    // previous path.
                    dynamics.FilePath = ofd.FileName;

                    try
                    {
                        // The tables are unbound while Load empties and refills the lists, as Mono's
                        // grid fails on the first item added; Load's notification binds them again.
                        EnabledControlles(false);
                        dynamics.Load();

                        tbDSFilePath.Text = dynamics.FilePath;
                    }
                    catch (Exception ex)
                    {
                        // Load failures are shown rather than propagated; the message is the
                        // resource text followed by the exception's own message.
                        Mix.Tool.MessageDialog.ShowOK(
                            Mix.Tool.ModelEditor.Properties.Resources.PROJECT_DYNAMICS_LOAD_ERROR + ex.Message,
                            Mix.Tool.ModelEditor.Properties.Resources.TITLE,
                            Mix.Tool.MessageDialogIcon.Warning
                            );
                    }
                }
            }
        }

        ///-----------------------------------------------------------------
        ///<summary>データソース 保存 ボタン クリック イベントハンドラ </summary>
        ///--/// <parms name = "sender" ></parms>
        ///--/// <parms name = "e" ></parms>
        ///--------------------------------------------------------------------
        private void btDSSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from saving is caught and shown as a warning, and the form stays
                // open.
                dynamics.Save();
            }
            catch (Exception ex)
            {
                Mix.Tool.MessageDialog.ShowOK(
                    Mix.Tool.ModelEditor.Properties.Resources.PROJECT_DYNAMICS_SAVE_ERROR + ex.Message, 
                    Mix.Tool.ModelEditor.Properties.Resources.TITLE,
                    Mix.Tool.MessageDialogIcon.Warning
                    );
            }
        }
        #endregion

        #region 識別子コレクションイベントハンドラ
        ///-----------------------------------------------------------------
        ///<summary>識別子コレクション EditingControlShowing イベントハンドラ </summary>
        ///--/// <parms name = "sender" ></parms>
        ///--/// <parms name = "e" ></parms>
        ///--------------------------------------------------------------------
        private void dgvIdents_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only the value column of this grid gets the digit-only key filter.
            dgvEditingControlShowing(sender, e, IDENT_VALUE_COLUMN_NAME);
        }

        ///-----------------------------------------------------------------
        ///<summary>識別子コレクション CellValidating イベントハンドラ </summary>
        ///--/// <parms name = "sender" ></parms>
        ///--/// <parms name = "e" ></parms>
        ///--------------------------------------------------------------------
        private void dgvIdents_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Edits in the grid's new row, null values and focus moves to controls that don't
            // validate are not checked.
            if (dgvCellCheckable(sender, e) == false)
            {
                return;
            }

            DataGridView targetDGV = (DataGridView)sender;

            // Dispatch is by column Name, set from the constants in InitializeComponent; a column
            // with any other name is not checked.
            switch (targetDGV.Columns[e.ColumnIndex].Name)
            {
                case IDENT_NAME_COLUMN_NAME:
                    dgvCheckName(sender, e);
                    break;
                case IDENT_VALUE_COLUMN_NAME:
                    dgvCheckValue(sender, e, IDENT_MIN, IDENT_MAX);
                    break;
            }
        }

        ///-----------------------------------------------------------------
        ///<summary>識別子コレクション RowValidating イベントハンドラ </summary>
        ///--/// <parms name = "sender" ></parms>
        ///--/// <parms name = "e" ></parms>
        ///--------------------------------------------------------------------
        private void dgvIdents_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Rejects leaving a row whose name or value is still empty.
            dgvRowValidating(sender, e, IDENT_NAME_COLUMN_NAME, IDENT_VALUE_COLUMN_NAME);
        }

        ///-----------------------------------------------------------------
        ///<summary>識別子コレクション CellEndEdit イベントハンドラ </summary>
        ///--/// <parms name = "sender" ></parms>
        ///--/// <parms name = "e" ></parms>
        ///--------------------------------------------------------------------
        private void dgvIdents_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Clears the row error left by a rejected edit.
            dgvCellEndEdit(sender, e);
        }

        ///-----------------------------------------------------------------
        ///<summary>識別子コレクション UserDeletingRow イベントハンドラ </summary>
        ///--/// <parms name = "sender" ></parms>
        ///--/// <parms name = "e" ></parms>
        ///--------------------------------------------------------------------
        private void dgvIdents_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // The collection's display name fills the deletion prompt.
            dgvUserDeletingRow(sender, e, Mix.Tool.ModelEditor.Properties.Resources.IDENT_COLLECTION);
        }

        ///-----------------------------------------------------------------
        ///<summary>識別子コレクション DataError イベントハンドラ </summary>
        ///--/// <parms name = "sender" ></parms>
        ///--/// <parms name = "e" ></parms>
        ///--------------------------------------------------------------------
        private void dgvIdents_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // The collection's display name tags the logged warning.
            dgvDataError(sender, e, Mix.Tool.ModelEditor.Properties.Resources.IDENT_COLLECTION);
        }
        #endregion

        #region 属性コレクションイベントハンドラ
        ///-----------------------------------------------------------------
        ///<summary>属性コレクション EditingControlShowing イベントハンドラ </summary>
        ///--/// <parms name = "sender" ></parms>
        ///--/// <parms name = "e" ></parms>
        ///--------------------------------------------------------------------
        private void dgvAttrs_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            dgvEditingControlShowing(sender, e, ATTR_VALUE_COLUMN_NAME);
        }

        ///-----------------------------------------------------------------
        ///<summary>属性コレクション CellValidating イベントハンドラ </summary>
        ///--/// <parms name = "sender" ></parms>
        ///--/// <parms name = "e" ></parms>
        ///--------------------------------------------------------------------
        private void dgvAttrs_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Same flow as the identifier table, with the attribute range 1 to 32.
            if (dgvCellCheckable(sender, e) == false)
            {
                return;
            }

            DataGridView targetDGV = (DataGridView)sender;

            switch (targetDGV.Columns[e.ColumnIndex].Name)
            {
                case ATTR_NAME_COLUMN_NAME:
                    dgvCheckName(sender, e);
                    break;
                case ATTR_VALUE_COLUMN_NAME:
                    dgvCheckValue(sender, e, ATTR_MIN, ATTR_MAX);
                    break;
            }
        }

        ///-----------------------------------------------------------------
        ///<summary>属性コレクション RowValidating イベントハンドラ </summary>
        ///--/// <parms name = "sender" ></parms>
        ///--/// <parms name = "e" ></parms>
        ///--------------------------------------------------------------------
        private void dgvAttrs_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            dgvRowValidating(sender, e, ATTR_NAME_COLUMN_NAME, ATTR_VALUE_COLUMN_NAME);
        }

        ///-----------------------------------------------------------------
        ///<summary>属性コレクション CellEndEdit イベントハンドラ </summary>
        ///--/// <parms name = "sender" ></parms>
        ///--/// <parms name = "e" ></parms>
        ///--------------------------------------------------------------------
        private void dgvAttrs_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            dgvCellEndEdit(sender, e);
        }

        ///-----------------------------------------------------------------
        ///<summary>属性コレクション UserDeletingRow イベントハンドラ </summary>
        ///--/// <parms name = "sender" ></parms>
        ///--/// <parms name = "e" ></parms>
        ///--------------------------------------------------------------------
        private void dgvAttrs_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            dgvUserDeletingRow(sender, e, Mix.Tool.ModelEditor.Properties.Resources.ATTR_COLLECTION);
        }

        ///-----------------------------------------------------------------
        ///<summary>属性コレクション DataError イベントハンドラ </summary>
        ///--/// <parms name = "sender" ></parms>
        ///--/// <parms name = "e" ></parms>
        ///--------------------------------------------------------------------
        private void dgvAttrs_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            dgvDataError(sender, e, Mix.Tool.ModelEditor.Properties.Resources.ATTR_COLLECTION);
        }
        #endregion

        #region DataGridView汎用
        ///-----------------------------------------------------------------
        /// <summary>
        /// 表示時に呼ばれます
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        ///-------------------------------------------------------------------
        private void dgvEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e, String columnName)
        {
            // テキストかどうか
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                // Both grids route here, so sender is always a grid; the grid reuses one editing
                // text box across its cells, which is why the filter is removed before it may be
                // added back.
                DataGridView dgv = sender as DataGridView;

                // 値のチェックする
                DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;

                // 二重登録を防ぐために一回削除
                tb.KeyPress -= dgvTextBoxEditCtrl_KeyPress;

                // 値のチェックを行う列か確認
                if (dgv.CurrentCell.OwningColumn.Name.Equals(columnName) == true)
                {
                    // A name cell edited after a value cell thus loses the filter, since the
                    // removal above ran and this add is skipped.
                    tb.KeyPress += dgvTextBoxEditCtrl_KeyPress;
                }
            }
        }

        ///-----------------------------------------------------------------
        /// <summary>
        /// 検証中に呼ばれます。
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        /// <returns>検証を行う場合true、行わない場合はfalse</returns>
        ///-------------------------------------------------------------------
        private Boolean dgvCellCheckable(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The first test skips checks when the form itself is active with CausesValidation
            // off, when no control is active, or when the active control has CausesValidation off,
            // as with a button set not to validate.
            DataGridView dgv = (DataGridView)sender;

            // 検証を行わない状態かどうか
            if ((CausesValidation == false && ActiveControl == this)
                || (ActiveControl == null || ActiveControl.CausesValidation == false))
            {
                return (false);
            }

            // 新規行かどうか
            if (e.RowIndex == dgv.NewRowIndex)
            {
                // The grid's own new row is left alone until the user commits it.
                return (false);
            }

            // 値が null かどうか
            if (e.FormattedValue == null)
            {
                return (false);
            }

            // Reached only for a committed row with a non-null value, so callers may call ToString
            // on FormattedValue.
            return (true);
        }

        ///-----------------------------------------------------------------
        /// <summary>
        /// 検証中に呼ばれます。（名前）
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        ///-------------------------------------------------------------------
        private void dgvCheckName(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Scans every row, skipping the edited one so keeping its own name is not a duplicate.
            // Example: rows named "a" and "b"; typing "a" into the second row matches the first
            // and is rejected.
            DataGridView dgv = (DataGridView)sender;

            // 対象の行と列を取得
            DataGridViewRow targetRow = dgv.Rows[e.RowIndex];
            DataGridViewCell targetCell = targetRow.Cells[e.ColumnIndex];

            // 文字列が既に存在しているかを検索
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (row != targetRow)
                {
                    // 名前が一致するかを確認
                    Object targetName = row.Cells[e.ColumnIndex].Value;

                    if (targetName != null && targetName.Equals(e.FormattedValue))
                    {
                        targetRow.ErrorText = String.Format(Mix.Tool.ModelEditor.Properties.Resources.ERROR_OVERLAP_NAME, e.FormattedValue.ToString());
                        // CancelEdit puts the cell's previous value back into the editor and
                        // e.Cancel keeps the cell current, so the row shows its error mark until
                        // CellEndEdit clears it.
                        dgv.CancelEdit();
                        e.Cancel = true;
                        break;
                    }
                }
            }
        }

        ///-----------------------------------------------------------------
        /// <summary>
        /// 検証中に呼ばれます。（値）
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        /// <param name="minValue">最小値</param>
        /// <param name="maxValue">最大値</param>
        ///-------------------------------------------------------------------
        private void dgvCheckValue(object sender, DataGridViewCellValidatingEventArgs e, Int32 minValue, Int32 maxValue)
        {
            // Parses the typed text as Int32, so empty text or a number beyond Int32 fails and
            // gets the numeric-only message. Example for identifiers: "40000" parses but exceeds
            // 32767 and gets the range message; "12" passes and is then checked against the other
            // rows.
            DataGridView dgv = (DataGridView)sender;

            // 対象の行と列を取得
            DataGridViewRow targetRow = dgv.Rows[e.RowIndex];
            DataGridViewCell targetCell = targetRow.Cells[e.ColumnIndex];

            // 数値かどうかを確認
            Int32 number = 0;
            if (Int32.TryParse(e.FormattedValue.ToString(), out number) == true)
            {
                // 数値の範囲チェック
                if (number < minValue || number > maxValue)
                {
                    DataGridViewRow row = dgv.Rows[e.RowIndex];
                    // The message names the bounds passed in, for example 1 and 32 for attributes.
                    row.ErrorText = "値は " + minValue + "～" + maxValue + " の間である必要があります";
                    dgv.CancelEdit();
                    e.Cancel = true;
                    return;
                }

                // 文字列が既に存在しているかを検索
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    // Other rows' stored values are compared with Equals against the formatted
                    // text; the edited row is skipped as in the name check.
                    if (row != targetRow)
                    {
                        Object targetName = row.Cells[e.ColumnIndex].Value;

                        if (targetName != null && targetName.Equals(e.FormattedValue))
                        {
                            targetRow.ErrorText = String.Format(Mix.Tool.ModelEditor.Properties.Resources.ERROR_OVERLAP_NUMBER, e.FormattedValue.ToString());
                            dgv.CancelEdit();
                            e.Cancel = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                DataGridViewRow row = dgv.Rows[e.RowIndex];
                row.ErrorText = "入力は数値( " + minValue + "～" + maxValue + " )のみになります";
                dgv.CancelEdit();
                e.Cancel = true;
            }
        }

        ///-----------------------------------------------------------------
        ///<summary>RowValidatingイベントハンドラ </summary>
        ///--/// <parms name="sender">送信者</parms>
        ///--/// <parms name="e">イベント引数</parms>
        ///--/// <parms name="nameColumnName">Nameのカラム名</parms>
        ///--/// <parms name="valueColumnName">Valueのカラム名</parms>
        ///-------------------------------------------------------------------
        private void dgvRowValidating(object sender, DataGridViewCellCancelEventArgs e, String nameColumnName, String valueColumnName)
        {
            // Runs when leaving a row, so it also catches cells never entered, which
            // CellValidating never sees.
            DataGridView dgv = (DataGridView)sender;

            // 検証を行わない状態かどうか
            if ((CausesValidation == false && ActiveControl == this)
                || (ActiveControl == null || ActiveControl.CausesValidation == false))
            {
                return;
            }

            // 新規行かどうか
            if (e.RowIndex == dgv.NewRowIndex)
            {
                // The grid's own new row is not checked.
                return;
            }

            // 列全体をチェックする
            for (int index = 0; index < dgv.Columns.Count; ++index)
            {
                DataGridViewColumn targetColumn = dgv.Columns[index];
                // Every column is visited in order, so a row with both cells empty ends with the
                // value column's message in ErrorText, written last over the name column's
                // message.
                DataGridViewRow targetRow = dgv.Rows[e.RowIndex];
                DataGridViewCell targetCell = targetRow.Cells[index];
                // A null cell counts as empty text.
                String value = (targetCell.Value == null) ? "" : targetCell.Value.ToString();

                if (targetColumn.Name == nameColumnName)
                {
                    if (value.Length == 0)
                    {
                        targetRow.ErrorText = Mix.Tool.ModelEditor.Properties.Resources.ERROR_OVERLAP_NAME;
                        e.Cancel = true;
                    }
                }
                else if (targetColumn.Name == valueColumnName)
                {
                    if (value.Length == 0)
                    {
                        targetRow.ErrorText = Mix.Tool.ModelEditor.Properties.Resources.ERROR_OVERLAP_NUMBER;
                        e.Cancel = true;
                    }
                }
            }
        }

        ///-----------------------------------------------------------------
        ///<summary>CellEndEditイベントハンドラ </summary>
        ///--/// <parms name="sender">送信者</parms>
        ///--/// <parms name="e">イベント引数</parms>
        ///-------------------------------------------------------------------
        private void dgvCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The row error set by any check is cleared once the edit finally ends, accepted or
            // cancelled.
            DataGridView dgv = (DataGridView)sender;
            dgv.Rows[e.RowIndex].ErrorText = String.Empty;
        }

        ///-----------------------------------------------------------------
        ///<summary>CellEnterイベントハンドラ </summary>
        ///--/// <parms name="sender">送信者</parms>
        ///--/// <parms name="e">イベント引数</parms>
        ///-------------------------------------------------------------------
        private void dgvCellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Shared by both grids through CellEnter; keeps the bound list in step with the grid's
            // new row as the current cell moves, using items whose name and value are both empty
            // as placeholders.
            DataGridView dgv = (DataGridView)sender;
            // Only a BindingItemCollection<int> source is handled, so an unbound grid returns at
            // once.
            BindingItemCollection<int> items = dgv.DataSource as BindingItemCollection<int>;

            // The grid's own new row has no item yet.
            if (items == null || e.RowIndex == items.Count)
            {
                return;
            }

            if (e.RowIndex == dgv.NewRowIndex && items[e.RowIndex].Name.Length == 0 && items[e.RowIndex].Value.Length == 0)
            {
                // Mono's grid takes an empty item at its end for its new row: leaving the row, it
                // adds yet another item; ending an edit in it, it moves on to a new row and takes the
                // item back while its current cell still points into it. An empty item after it makes
                // it an ordinary row.
                items.Add(new BindingItem<int>());
            }
            else
            {
                // Items left empty below the entered row are dropped; the last item is the new row.
                for (int index = items.Count - 2; index > e.RowIndex; --index)
                {
                    // Walking backward from the second-to-last item keeps the indexes still to be
                    // visited valid after RemoveAt. Example: five items and row 1 entered; indexes
                    // 3 then 2 are removed if empty, while items 0, 1 and 4 stay.
                    if (items[index].Name.Length == 0 && items[index].Value.Length == 0)
                    {
                        items.RemoveAt(index);
                    }
                }
            }
        }

        ///-----------------------------------------------------------------
        ///<summary>UserDeletingRowイベントハンドラ </summary>
        ///--/// <parms name="sender">送信者</parms>
        ///--/// <parms name="e">イベント引数</parms>
        ///-------------------------------------------------------------------
        private void dgvUserDeletingRow(object sender, DataGridViewRowCancelEventArgs e, String title)
        {
            // Column 0 is the name column in both grids, so the prompt names the item; a null cell
            // shows as empty.
            Object obj = e.Row.Cells[0].Value;
            String name = (obj == null) ? "" : obj.ToString();

            if (Mix.Tool.MessageDialog.ShowYN(String.Format(Mix.Tool.ModelEditor.Properties.Resources.WARNING_DGV_USER_DEL_ROW, title, name),
                Mix.Tool.ModelEditor.Properties.Resources.TITLE,
                Mix.Tool.MessageDialogIcon.Question) == DialogResult.No)
            {
                // Answering No keeps the row and its item.
                e.Cancel = true;
            }
        }

        ///-----------------------------------------------------------------
        ///<summary>DataErrorイベントハンドラ </summary>
        ///--/// <parms name="sender">送信者</parms>
        ///--/// <parms name="e">イベント引数</parms>
        ///<param name="title">タイトル</param>
        ///-------------------------------------------------------------------
        private void dgvDataError(object sender, DataGridViewDataErrorEventArgs e, String title)
        {
            // Logged as a warning carrying the collection name and the exception's message.
            Mix.Tool.Logger.Print(
                Mix.Tool.Logger.Type.WARNING,
                String.Format(Mix.Tool.ModelEditor.Properties.Resources.ERROR_DGV_DATA_ERROR, title, e.Exception.Message)
                );

            // The grid then does not rethrow the exception.
            e.ThrowException = false;
        }

        ///-----------------------------------------------------------------
        /// <summary>
        /// キープレスイベント 
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        ///-------------------------------------------------------------------
        private void dgvTextBoxEditCtrl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace is let through alongside '0' to '9'; every other typed character, '-'
            // included, is marked handled and dropped, which suits the positive ranges checked on
            // validation.
            const int KEY_BS_ASCII_CODE = 0x08;

            // 数値入力と文字削除だけは許可する
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != KEY_BS_ASCII_CODE)
            {
                e.Handled = true;
            }
        }
        #endregion

        #region フィジクス関係
        ///--------------------------------------------------------
        ///<summary>状態変更時に発生するイベント</summary>
        /// <param name="sender">イベント元</param>
        /// <param name="e">イベント引数</param>
        ///--------------------------------------------------------
        private void Physics_ChangedState(object sender, Project.Dynamics.ChangedStateEventArgs e)
        {
            // True binds and enables both tables; false unbinds and disables them.
            EnabledControlles(e.State);
        }

        ///--------------------------------------------------------
        ///<summary>コントロールを有効にします</summary>
        ///<param name="state">状態</param>
        ///--------------------------------------------------------
        private void EnabledControlles(Boolean state)
        {
            // The data sources are set before the row counts are compared, as the counts only mean
            // something once bound. Example: three identities and three grid rows mean the grid
            // shows no new row of its own, so a fourth, empty item is added.
            if (state)
            {
                btDSSave.Enabled = true;
                lbIdent.Enabled = true;
                dgvIdents.Enabled = true;
                lbAttr.Enabled = true;
                dgvAttrs.Enabled = true;
                dgvIdents.DataSource = dynamics.Identities;
                dgvAttrs.DataSource = dynamics.Attributes;
                // Once Mono's grid has had a new row, it shows no row of its own for the next one
                // when bound again; an empty item stands in.
                if (dgvIdents.Rows.Count == dynamics.Identities.Count)
                {
                    dynamics.Identities.Add(new BindingItem<int>());
                }
                if (dgvAttrs.Rows.Count == dynamics.Attributes.Count)
                {
                    dynamics.Attributes.Add(new BindingItem<int>());
                }
            }
            else
            {
                btDSSave.Enabled = false;
                lbIdent.Enabled = false;
                dgvIdents.Enabled = false;
                lbAttr.Enabled = false;
                dgvAttrs.Enabled = false;
                dgvIdents.DataSource = null;
                // Unbinding comes first, so the removals below happen with no grid attached to the
                // lists.
                dgvAttrs.DataSource = null;
                // The empty items that stood as the tables' new rows leave with them.
                foreach (BindingItemCollection<int> items in new BindingItemCollection<int>[] { dynamics.Identities, dynamics.Attributes })
                {
                    // Backward so each RemoveAt leaves lower indexes unchanged; any item a user
                    // left with both cells empty is removed as well.
                    for (int index = items.Count - 1; index >= 0; --index)
                    {
                        if (items[index].Name.Length == 0 && items[index].Value.Length == 0)
                        {
                            items.RemoveAt(index);
                        }
                    }
                }
            }
        }
        #endregion

        #region デザイナ
        ///--------------------------------------------------------
        ///<summary>使用中のリソースを解放します</summary>
        ///<param name="disposing">マネージ リソースを破棄する場合は true</param>
        ///--------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Disposing the form through base.Dispose also disposes its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        ///--------------------------------------------------------
        ///<summary>コントロールを初期化します</summary>
        ///--------------------------------------------------------
        private void InitializeComponent()
        {
            tlpMain = new TableLayoutPanel();
            partDS = new Mix.Tool.Partition();
            panelDS = new Panel();
            btDSSave = new Button();
            btDSFilePath = new Button();
            tbDSFilePath = new TextBox();
            lbDSFilePath = new Label();
            dgvIdents = new DataGridView();
            columnIdentName = new DataGridViewTextBoxColumn();
            columnIdentValue = new DataGridViewTextBoxColumn();
            dgvAttrs = new DataGridView();
            columnAttrName = new DataGridViewTextBoxColumn();
            columnAttrValue = new DataGridViewTextBoxColumn();
            partSeparate = new Mix.Tool.Partition();
            lbIdent = new Label();
            lbAttr = new Label();
            tlpMain.SuspendLayout();
            panelDS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvIdents).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvAttrs).BeginInit();
            SuspendLayout();

            // tlpMain
            tlpMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpMain.Controls.Add(partDS, 0, 0);
            tlpMain.Controls.Add(panelDS, 0, 1);
            tlpMain.Controls.Add(dgvIdents, 0, 4);
            tlpMain.Controls.Add(dgvAttrs, 0, 6);
            tlpMain.Controls.Add(partSeparate, 0, 2);
            tlpMain.Controls.Add(lbIdent, 0, 3);
            tlpMain.Controls.Add(lbAttr, 0, 5);
            tlpMain.Location = new Point(9, 9);
            tlpMain.Margin = new Padding(0);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 7;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpMain.Size = new Size(303, 386);
            tlpMain.TabIndex = 0;

            // partDS
            partDS.Dock = DockStyle.Fill;
            partDS.Location = new Point(3, 3);
            partDS.Name = "partDS";
            partDS.Size = new Size(297, 14);
            partDS.TabIndex = 0;
            partDS.Text = "データソース";

            // panelDS
            panelDS.Controls.Add(btDSSave);
            panelDS.Controls.Add(btDSFilePath);
            panelDS.Controls.Add(tbDSFilePath);
            panelDS.Controls.Add(lbDSFilePath);
            panelDS.Dock = DockStyle.Fill;
            panelDS.Location = new Point(3, 23);
            panelDS.Name = "panelDS";
            panelDS.Size = new Size(297, 26);
            panelDS.TabIndex = 1;

            // btDSSave
            btDSSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btDSSave.BackgroundImage = Mix.Tool.ModelEditor.Properties.Resources.File_Save;
            btDSSave.BackgroundImageLayout = ImageLayout.Center;
            btDSSave.Location = new Point(273, 4);
            btDSSave.Margin = new Padding(0);
            btDSSave.Name = "btDSSave";
            btDSSave.Size = new Size(19, 19);
            btDSSave.TabIndex = 3;
            btDSSave.UseVisualStyleBackColor = true;
            btDSSave.Click += new EventHandler(btDSSave_Click);

            // btDSFilePath
            btDSFilePath.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btDSFilePath.BackgroundImage = Mix.Tool.ModelEditor.Properties.Resources.File;
            btDSFilePath.BackgroundImageLayout = ImageLayout.Center;
            btDSFilePath.Location = new Point(254, 4);
            btDSFilePath.Margin = new Padding(0);
            btDSFilePath.Name = "btDSFilePath";
            btDSFilePath.Size = new Size(19, 19);
            btDSFilePath.TabIndex = 2;
            btDSFilePath.UseVisualStyleBackColor = true;
            btDSFilePath.Click += new EventHandler(btDSFilePath_Click);

            // tbDSFilePath
            tbDSFilePath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbDSFilePath.Location = new Point(73, 4);
            tbDSFilePath.Name = "tbDSFilePath";
            tbDSFilePath.ReadOnly = true;
            tbDSFilePath.Size = new Size(178, 19);
            tbDSFilePath.TabIndex = 1;

            // lbDSFilePath
            lbDSFilePath.AutoSize = true;
            lbDSFilePath.Location = new Point(3, 7);
            lbDSFilePath.Name = "lbDSFilePath";
            lbDSFilePath.Size = new Size(64, 12);
            lbDSFilePath.TabIndex = 0;
            lbDSFilePath.Text = "ファイルパス :";

            // dgvIdents
            dgvIdents.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvIdents.BackgroundColor = SystemColors.Control;
            dgvIdents.BorderStyle = BorderStyle.Fixed3D;
            dgvIdents.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvIdents.Columns.AddRange(new DataGridViewColumn[] { columnIdentName, columnIdentValue });
            dgvIdents.Dock = DockStyle.Fill;
            dgvIdents.Location = new Point(8, 95);
            dgvIdents.Margin = new Padding(8, 3, 8, 3);
            dgvIdents.Name = "dgvIdents";
            dgvIdents.RowTemplate.Height = 21;
            dgvIdents.Size = new Size(287, 131);
            dgvIdents.TabIndex = 6;
            dgvIdents.UserDeletingRow += new DataGridViewRowCancelEventHandler(dgvIdents_UserDeletingRow);
            dgvIdents.RowValidating += new DataGridViewCellCancelEventHandler(dgvIdents_RowValidating);
            dgvIdents.CellValidating += new DataGridViewCellValidatingEventHandler(dgvIdents_CellValidating);
            dgvIdents.CellEndEdit += new DataGridViewCellEventHandler(dgvIdents_CellEndEdit);
            dgvIdents.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvIdents_EditingControlShowing);
            dgvIdents.DataError += new DataGridViewDataErrorEventHandler(dgvIdents_DataError);
            dgvIdents.CellEnter += new DataGridViewCellEventHandler(dgvCellEnter);

            // columnIdentName
            columnIdentName.DataPropertyName = "Name";
            columnIdentName.HeaderText = "名前";
            columnIdentName.Name = IDENT_NAME_COLUMN_NAME;

            // columnIdentValue
            columnIdentValue.DataPropertyName = "Value";
            columnIdentValue.HeaderText = "値";
            columnIdentValue.Name = IDENT_VALUE_COLUMN_NAME;

            // dgvAttrs
            dgvAttrs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvAttrs.BackgroundColor = SystemColors.Control;
            dgvAttrs.BorderStyle = BorderStyle.Fixed3D;
            dgvAttrs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvAttrs.Columns.AddRange(new DataGridViewColumn[] { columnAttrName, columnAttrValue });
            dgvAttrs.Dock = DockStyle.Fill;
            dgvAttrs.Location = new Point(8, 252);
            dgvAttrs.Margin = new Padding(8, 3, 8, 3);
            dgvAttrs.Name = "dgvAttrs";
            dgvAttrs.RowTemplate.Height = 21;
            dgvAttrs.Size = new Size(287, 131);
            dgvAttrs.TabIndex = 8;
            dgvAttrs.UserDeletingRow += new DataGridViewRowCancelEventHandler(dgvAttrs_UserDeletingRow);
            dgvAttrs.RowValidating += new DataGridViewCellCancelEventHandler(dgvAttrs_RowValidating);
            dgvAttrs.CellValidating += new DataGridViewCellValidatingEventHandler(dgvAttrs_CellValidating);
            dgvAttrs.CellEndEdit += new DataGridViewCellEventHandler(dgvAttrs_CellEndEdit);
            dgvAttrs.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvAttrs_EditingControlShowing);
            dgvAttrs.DataError += new DataGridViewDataErrorEventHandler(dgvAttrs_DataError);
            dgvAttrs.CellEnter += new DataGridViewCellEventHandler(dgvCellEnter);

            // columnAttrName
            columnAttrName.DataPropertyName = "Name";
            columnAttrName.HeaderText = "名前";
            columnAttrName.Name = ATTR_NAME_COLUMN_NAME;

            // columnAttrValue
            columnAttrValue.DataPropertyName = "Value";
            columnAttrValue.HeaderText = "値";
            columnAttrValue.Name = ATTR_VALUE_COLUMN_NAME;

            // partSeparate
            partSeparate.Dock = DockStyle.Fill;
            partSeparate.Location = new Point(3, 55);
            partSeparate.Name = "partSeparate";
            partSeparate.Size = new Size(297, 14);
            partSeparate.TabIndex = 2;
            partSeparate.Text = "マテリアル";

            // lbIdent
            lbIdent.Anchor = AnchorStyles.Left;
            lbIdent.AutoSize = true;
            lbIdent.Location = new Point(3, 76);
            lbIdent.Name = "lbIdent";
            lbIdent.Size = new Size(97, 12);
            lbIdent.TabIndex = 5;
            lbIdent.Text = "識別子コレクション :";

            // lbAttr
            lbAttr.Anchor = AnchorStyles.Left;
            lbAttr.AutoSize = true;
            lbAttr.Location = new Point(3, 233);
            lbAttr.Name = "lbAttr";
            lbAttr.Size = new Size(85, 12);
            lbAttr.TabIndex = 7;
            lbAttr.Text = "属性コレクション :";

            // PhysicsManagerForm
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(321, 404);
            Controls.Add(tlpMain);
            Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            Name = "PhysicsManagerForm";
            ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.Float;
            Text = "フィジクス マネージャ";
            FormClosing += new FormClosingEventHandler(PhysicsManagerForm_FormClosing);
            tlpMain.ResumeLayout(false);
            tlpMain.PerformLayout();
            panelDS.ResumeLayout(false);
            panelDS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dgvIdents).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvAttrs).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
