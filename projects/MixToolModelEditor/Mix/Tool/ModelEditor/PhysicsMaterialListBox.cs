namespace Mix.Tool.ModelEditor
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// <see cref="Mix.Tool.Dynamics.PhysicsMaterial"/> をアイテムにもつリストボックスです。
	/// </summary>
	[ToolboxItem(true)]
	public class PhysicsMaterialListBox : ListBox
	{
		#region DesignerProperties

		/// <summary>
		/// イメージの描画時に使用するマージンを指定/取得します。
		/// </summary>
		[Description("イメージを描画する際のマージンを指定します。")]
		[Browsable(true)]
		[Category("表示")]
		public int ImageMargin
		{
			get { return imageMargin; }
			set
			{
				// Zero and negative values become 1, so the image always keeps at least one pixel
				// of inset.
				imageMargin = value > 0 ? value : 1;
				// Cached doubled margin, one for the top and one for the bottom, so each draw
				// skips the multiplication.
				imageMargin2 = imageMargin * 2;
			}
		}

		#endregion


		#region PublicProperties

		/// <summary>
		/// 参照/設定アイテムを <see cref="Mix.Tool.Dynamics.PhysicsMaterial"/> で行います。
		/// </summary>
		[Browsable(false)]
		public Mix.Tool.Dynamics.PhysicsMaterial Selected
		{
			get
			{
				object item = SelectedItem;
				return item != null ? item as Mix.Tool.Dynamics.PhysicsMaterial : null;
			}
			set
			{
				object item = null;
				if (value != null)
				{
					foreach (Mix.Tool.Dynamics.PhysicsMaterial el in Items)
					{
						// Matches by name, not by reference, so a different instance with the same
						// name selects the listed item; the first match wins.
						if (el.Name.Equals(value.Name))
						{
							item = el;
							break;
						}
					}
				}
				// Null or an unmatched name assigns null, which clears the selection. Mono moves a
				// bound list whose current row is not the first to its first row instead, so the
				// selection is cleared a second time.
				SelectedItem = item;
				if (item == null) { SelectedItem = null; }
			}
		}

		/// <summary>
		/// 実行時に <see cref="DrawMode.OwnerDrawFixed"/> 固定としています。
		/// 設計時に変更することは出来ません。
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public new DrawMode DrawMode
		{
			get { return base.DrawMode; }
			// Any value assigned is ignored and OwnerDrawFixed is forced, so OnDrawItem always
			// runs and every row has the same height.
			set { base.DrawMode = DrawMode.OwnerDrawFixed; }
		}

		#endregion


		#region PrivateFields

		private int imageMargin = 2;
		private int imageMargin2 = 4;

		#endregion


		#region Constructors

		/// <summary>
		/// 既定値で、<see cref="PhysicsMaterialListBox"/> クラスの新しいインスタンスを生成及び初期化します。
		/// </summary>
		public PhysicsMaterialListBox()
		{
			DrawMode = DrawMode.OwnerDrawFixed;
			this.DoubleBuffered = true;
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			this.UpdateStyles();
		}

		#endregion


		#region ProtectedMethods

		/// <summary> <see cref="ListBox"/> の DrawItem イベントを処理します。 </summary>
		/// <param name="e"> イベント情報。 </param>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			base.OnDrawItem(e);

			// Skips the -1 index raised for an empty list and any index that is out of range.
			if (e.Index < 0 || Items.Count <= e.Index) { return; }

			var itemRectangle = this.GetItemRectangle(e.Index);

			var item = Items[e.Index] as Mix.Tool.Dynamics.PhysicsMaterial;

			var image = item.Image != null ? item.Image : Properties.Resources.NoImage_32;

			var imageH = itemRectangle.Height - imageMargin2;

			var imageRect = new Rectangle(0, 0, image.Width, image.Height);

			// The image is drawn square, with each side equal to the row height minus both
			// margins; a 20 pixel row with a margin of 2 gives 16x16.
			var drawRect = new Rectangle(imageMargin, itemRectangle.Y + imageMargin, imageH, imageH);

			// The background is drawn first, so the selection highlight sits underneath the image
			// and the text.
			e.DrawBackground();
			e.Graphics.DrawImage(image, drawRect, imageRect, GraphicsUnit.Pixel);

			if (item.Name.Length > 0)
			{
				var brush = (e.State & DrawItemState.Selected) == DrawItemState.Selected ?
								SystemBrushes.HighlightText : SystemBrushes.WindowText;

				var nameRect = default(Rectangle);

				var sf = new StringFormat();

				nameRect.X = drawRect.Right + imageMargin;
				nameRect.Y = itemRectangle.Y;
				nameRect.Width = itemRectangle.Width - drawRect.Right - imageMargin;
				nameRect.Height = itemRectangle.Height;

				sf.Alignment = StringAlignment.Near;
				sf.LineAlignment = StringAlignment.Center;

				e.Graphics.DrawString(item.Name, e.Font, brush, nameRect, sf);
			}

			e.DrawFocusRectangle();
		}

		#endregion
	}
}
