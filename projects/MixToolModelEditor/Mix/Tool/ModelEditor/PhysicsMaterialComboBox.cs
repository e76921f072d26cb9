/*
 * Owner-draws a WinForms combo box whose items are PhysicsMaterial objects, showing each as a
 * small square picture followed by its name. The constructor turns on fixed owner drawing so that
 * OnDrawItem paints every row. The row layout in OnDrawItem comes from the margin set through
 * ImageMargin. Selected reads the current item as a PhysicsMaterial and, when set, picks the item
 * with a matching name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mix.Tool.Dynamics;
using ModelEditorRes = Mix.Tool.ModelEditor.Properties.Resources;

namespace Mix.Tool.ModelEditor
{
    /// <summary>
    /// 物理マテリアル用コンボボックスコントロールクラスです。
    /// </summary>
    [ToolboxItem(true)]
    public class PhysicsMaterialComboBox : ComboBox
    {
        #region フィールド
        /// <summary>
        /// イメージを描画する際のマージンです。
        /// </summary>
        private int imageMargin = 1;

        /// <summary>
        /// イメージを描画する際のマージン2倍の値です。
        /// </summary>
        private int imageMargin2 = 2;
        #endregion //フィールド */

        #region プロパティ
        /// <summary>
        /// イメージを描画する際のマージンを指定します。
        /// </summary>
        [Description("イメージを描画する際のマージンを指定します。")]
        [Browsable(true)]
        [Category("表示")]
        public int ImageMargin
        {
            get
            {
                return imageMargin;
            }

            set
            {
                // Values of zero or less become 1, so the margin always stays positive.
                imageMargin = (value > 0 ? value : 1);
                // The doubled margin is cached because OnDrawItem subtracts it from both the image
                // size and the text width; a margin of 3 gives 6.
                imageMargin2 = imageMargin * 2;
            }
        }

        /// <summary>
        /// 選択されている物理マテリアルを指定します。
        /// </summary>
        [Browsable(false)]
        public PhysicsMaterial Selected
        {
            get
            {
                object selecteItem = SelectedItem;

                if (selecteItem == null)
                {
                    return null;
                }

                // An item that is not a PhysicsMaterial also yields null.
                return selecteItem as PhysicsMaterial;
            }

            set
            {
                // The first item is the fallback, so a null or unmatched value selects it; with an
                // empty list the selection is left unchanged.
                object target = (Items.Count > 0 ? Items[0] : null);

                if (value != null)
                {
                    // Each item is cast to PhysicsMaterial, so every item must be one. Names are
                    // compared exactly, and with duplicate names the first match wins.
                    foreach(PhysicsMaterial material in Items)
                    {
                        if (material.Name.Equals(value.Name))
                        {
                            target = material;
                            break;
                        }
                    }
                }

                if (target != null)
                {
                    SelectedItem = target;
                }
            }
        }
        #endregion //プロパティ */

        #region メソッド
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public PhysicsMaterialComboBox()
            : base()
        {
            // Without owner drawing, OnDrawItem would not be raised and items would show only
            // their default text.
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>
        /// ドロー イベントを発生させます。
        /// </summary>
        /// <param name="e">DrawItemEventArgs 。描画に必要なイベント データが入っています。</param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);

            if (e.Index < 0 || e.Index >= Items.Count)
            {
                return;
            }

            PhysicsMaterial physicsMaterial = (Items[e.Index] as PhysicsMaterial);

            if (physicsMaterial == null)
            {
                return;
            }

            // The image is square and fills the row minus a margin above and below: ItemHeight 16
            // with margin 1 gives 14 pixels.
            int imageSize = ItemHeight - imageMargin2;

            Image itemImage = (physicsMaterial.Image != null ? physicsMaterial.Image : ModelEditorRes.NoImage_16);

            Rectangle srcImageRect = new Rectangle(0, 0, itemImage.Width, itemImage.Height);
            Rectangle imageRect = new Rectangle(e.Bounds.X + imageMargin, e.Bounds.Y + imageMargin, imageSize, imageSize);

            e.DrawBackground();

            e.Graphics.DrawImage(itemImage, imageRect, srcImageRect, GraphicsUnit.Pixel);

            if (physicsMaterial.Name.Length > 0)
            {
                // imageRect.Right already includes Bounds.X. With X 0, margin 1 and a 14-pixel
                // image, the text starts at 16 with width Width-17, ending one margin short of the
                // right edge.
                Rectangle itemRect = new Rectangle(imageRect.Right + imageMargin, e.Bounds.Y, e.Bounds.Width - imageRect.Right - imageMargin2, e.Bounds.Height);
                StringFormat stringFormat = new StringFormat();
                Brush brush = null;

                stringFormat.Alignment = StringAlignment.Near;
                stringFormat.LineAlignment = StringAlignment.Center;

                // Selected rows use the highlight text colour so the name contrasts with the
                // highlighted background.
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    brush = SystemBrushes.HighlightText;
                }
                else
                {
                    brush = SystemBrushes.WindowText;
                }

                e.Graphics.DrawString(physicsMaterial.Name, this.Font, brush, itemRect, stringFormat);
            }

            e.DrawFocusRectangle();
        }
        #endregion //メソッド */
    }
}
