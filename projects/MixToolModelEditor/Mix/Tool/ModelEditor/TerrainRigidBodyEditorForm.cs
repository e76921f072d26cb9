/*
 * Lets the user assign a physics material to each part of a terrain, with an enlarged, tinted
 * preview of the selected part. Setting Source unhooks the old parts, binds the part list to the
 * new terrain's parts while write-back is held off, and then enables or disables the controls.
 * Selecting a part shows its material in the material list, and picking a material writes it back
 * into the selected part. The validChangeSrc flag holds that write-back off while a source is
 * bound or a change to the material list is being applied, and closing the form unhooks every
 * handler the form added.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Mix.Tool.Dynamics;
using Mix.Tool.Dynamics.Design;


namespace Mix.Tool.ModelEditor
{
    public partial class TerrainRigidBodyEditorForm : DockContent
    {
        /// <summary>
        /// Margin around each part list picture; the doubled value covers both sides, so an item 24
        /// px high gets a 20×20 picture at x = 2.
        /// </summary>
        private const int PL_IMAGE_MARGIN = 2;
        private const int PL_IMAGE_MARGIN2 = PL_IMAGE_MARGIN + PL_IMAGE_MARGIN;

        /// <summary>
        /// Margin inside the preview frame, also used as the gap between a part list picture and
        /// its text.
        /// </summary>
        private const int PIP_IMAGE_MAGIN = 2;
        private const int PIP_IMAGE_MAGIN2 = PIP_IMAGE_MAGIN + PIP_IMAGE_MAGIN;


        //-----

        private PhysicsMaterialCollection physicsMaterials;

        private Terrain src;
        /// <summary>
        /// TermSource runs before src is replaced because it unhooks handlers from the old
        /// terrain's parts. Assigning the same terrain skips rebinding and only refreshes the
        /// enabled state.
        /// </summary>
        public Terrain Source 
        { 
            get { return src; }
            set { if (src != value)
                    { TermSource(); 
                      src = value;
                      BeginInitControl();
                      InitSource();
                      EndInitControl(); 
                    }
                  UpdateControlState(); 
            }
        }

        //-----

        public TerrainRigidBodyEditorForm(PhysicsMaterialCollection _physicsMaterials)
        {
            // The material collection is needed at once, for its list events and as the material
            // list's data source.
            if (_physicsMaterials == null) {
                throw new ArgumentNullException("_physicsMaterials");
            }
            InitializeComponent();

            physicsMaterials = _physicsMaterials;
            // Removed again in MapCollisionEditorForm_FormClosing.
            physicsMaterials.DataSource.ListChanged += PhysicsMaterials_ListChanged;

            //-----

            lbPart.ItemHeight = tbPart.Value;

            // Both item heights start from the track bars' designer values (24 for parts, 16 for
            // materials).
            lbPhysicsMaterial.DataSource = physicsMaterials.DataSource;
            lbPhysicsMaterial.ItemHeight = tbPhysicsMaterial.Value;
            // Mono's list boxes scroll past their last item whenever they are lower than one item
            // (as while a layout docks them), so they keep room for the tallest item.
            lbPart.MinimumSize = new Size(0, tbPart.Maximum + 4);
            lbPhysicsMaterial.MinimumSize = new Size(0, tbPhysicsMaterial.Maximum + 4);

            //-----

            UpdateControlState();
        }

        /// <summary>
        /// src is cleared directly rather than through Source, so nothing is rebound and
        /// UpdateControlState does not run while closing. The material list is detached from the
        /// shared collection, which outlives this form.
        /// </summary>
        private void MapCollisionEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            TermSource();
            src = null;

            physicsMaterials.DataSource.ListChanged -= PhysicsMaterials_ListChanged;
            lbPhysicsMaterial.DataSource = null;
        }

        /// <summary>
        /// Keeps the preview row square by making its height equal to the panel width. For example,
        /// a 200 px wide panel gives a 200 px preview row.
        /// </summary>
        private void tlpPart_SizeChanged(object sender, EventArgs e)
        {
            TableLayoutPanel tlp = sender as TableLayoutPanel;
            if (tlp.ColumnCount >= 1 && tlp.RowCount >= 2)
            {
                tlp.RowStyles[0] = new RowStyle(SizeType.Absolute, tlp.Width);
                panelPartImage.Invalidate();
            }
        }

        /// <summary>
        /// The frame is a square aligned with the part list's left edge and the material list's top
        /// (12, 12 in the designer), with a side equal to the part list width. For a 157 px frame
        /// the image area is 153 px. A 306×153 image is scaled by 0.5 to 153×76 and drawn at (14,
        /// 52), centred. An image that already fits is drawn at its own size, centred.
        /// </summary>
        private void panelPartImage_Paint(object sender, PaintEventArgs e)
        {
            // std point

            Rectangle rect = new Rectangle();
            rect.X = lbPart.Left;
            rect.Y = lbPhysicsMaterial.Top;
            rect.Width = lbPart.Width;
            rect.Height = rect.Width;

            e.Graphics.DrawRectangle(SystemPens.ControlLight, rect);

            // selected image

            if (lbPart.SelectedIndex >= 0)
            {
                // An image is tinted through the colour matrix diagonal, which multiplies red,
                // green, blue and alpha by the part colour's X, Y, Z and W. A part without an
                // image is shown as a square filled with its colour instead.
                TerrainPart selectedPart = lbPart.SelectedItem as TerrainPart;
                Image img = selectedPart.Image;
                if (img != null)
                {
                    int rectW = rect.Width;
                    int imgMaxWidth = rectW - PIP_IMAGE_MAGIN2;

                    ColorMatrix cm = new ColorMatrix();
                    ImageAttributes ia = new ImageAttributes();

                    if(imgMaxWidth < img.Width || imgMaxWidth < img.Height)
                    {
                        float scale;

                        if (img.Width < img.Height)
                        {
                            scale = (float)imgMaxWidth / img.Height;
                        }
                        else
                        {
                            scale = (float)imgMaxWidth / img.Width;
                        }

                        rect.Width = (int)(img.Width * scale);
                        rect.Height = (int)(img.Height * scale);
                        rect.X = rect.X + PIP_IMAGE_MAGIN + (imgMaxWidth - rect.Width) / 2;
                        rect.Y = rect.Y + PIP_IMAGE_MAGIN + (imgMaxWidth - rect.Height) / 2;
                    }
                    else {
                        rect.X = rect.X + PIP_IMAGE_MAGIN + (imgMaxWidth - img.Width) / 2;
                        rect.Y = rect.Y + PIP_IMAGE_MAGIN + (imgMaxWidth - img.Height) / 2;

                        rect.Width = img.Width;
                        rect.Height = img.Height;
                    }

                    //-----

                    cm.Matrix00 = selectedPart.Color.X;
                    cm.Matrix11 = selectedPart.Color.Y;
                    cm.Matrix22 = selectedPart.Color.Z;
                    cm.Matrix33 = selectedPart.Color.W;
                    cm.Matrix44 = 1.0f;

                    ia.SetColorMatrix(cm);

                    e.Graphics.DrawImage(img, rect, 0,0,img.Width,img.Height, GraphicsUnit.Pixel, ia);
                }
                else {
                    rect.X = rect.X + PIP_IMAGE_MAGIN;
                    rect.Y = rect.Y + PIP_IMAGE_MAGIN;
                    rect.Width -= PIP_IMAGE_MAGIN2;
                    rect.Height = rect.Width;

                    using ( Brush brush = new SolidBrush(selectedPart.Color.ToColor()) )
                    {
                        e.Graphics.FillRectangle(brush, rect);
                    }
                }

            }
        }

        /// <summary>
        /// Shows the part's current material in the material list and repaints the preview. When no
        /// part is selected, both stay as they are.
        /// </summary>
        private void lbPart_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListBox lb = sender as ListBox; // lbPart
            int lbIndex = lb.SelectedIndex;
            if (lbIndex >= 0)
            {
                TerrainPart part = (TerrainPart)lb.Items[lbIndex];

                lbPhysicsMaterial.Selected = part.PhysicsMaterial;
                panelPartImage.Invalidate();
            }
        }

        /// <summary>
        /// The picture is a square whose side is the item height minus twice the margin, tinted
        /// like the preview except that alpha is kept at 1. The name is drawn after the picture,
        /// greyed when the part has no material, and skipped when the name is empty.
        /// </summary>
        private void lbPart_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) { return; }

            TerrainPart part = (TerrainPart)lbPart.Items[e.Index];
            int itemH = lbPart.ItemHeight;
            Rectangle itemRect = lbPart.GetItemRectangle(e.Index);

            Rectangle pictRect = new Rectangle();
            pictRect.X = PL_IMAGE_MARGIN;
            pictRect.Y = itemRect.Y +PL_IMAGE_MARGIN;
            pictRect.Width = itemH - PL_IMAGE_MARGIN2;
            pictRect.Height = pictRect.Width;

            e.DrawBackground();
            if (part.Image != null)
            {
                ColorMatrix cm = new ColorMatrix();
                ImageAttributes ia = new ImageAttributes();

                cm.Matrix00 = part.Color.X;
                cm.Matrix11 = part.Color.Y;
                cm.Matrix22 = part.Color.Z;
                cm.Matrix33 = 1.0f;
                cm.Matrix44 = 1.0f;

                ia.SetColorMatrix(cm);

                e.Graphics.DrawImage(part.Image, pictRect, 0,0, part.Image.Width, part.Image.Height, GraphicsUnit.Pixel, ia);
            }
            else {
                using ( Brush brush = new SolidBrush(part.Color.ToColor()) ) {
                    e.Graphics.FillRectangle(brush, pictRect);
                }
            }

            if (part.Name.Length > 0)
            {
                Rectangle strRect = new Rectangle();
                StringFormat sf = new StringFormat();
                Brush brush = null;

                if (part.PhysicsMaterial != null)
                {
                    brush = ((e.State & DrawItemState.Selected) == DrawItemState.Selected) ? SystemBrushes.HighlightText : SystemBrushes.WindowText;
                }
                else {
                    brush = SystemBrushes.GrayText;
                }

                sf.Alignment = StringAlignment.Near;
                sf.LineAlignment = StringAlignment.Center;

                strRect.X = pictRect.Right + PIP_IMAGE_MAGIN;
                strRect.Y = itemRect.Y;
                strRect.Width = itemRect.Width - pictRect.Right;
                strRect.Height = itemRect.Height;

                e.Graphics.DrawString(part.Name, lbPart.Font, brush, strRect, sf);
            }

            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Resizes the part list rows; the track bar's range is 8 to 64 px.
        /// </summary>
        private void tbPart_ValueChanged(object sender, EventArgs e)
        {
            TrackBar tb = sender as TrackBar;
            lbPart.ItemHeight = tb.Value;
        }

        /// <summary>
        /// Clears the material of a part whose material was discarded. It is attached to each part
        /// in InitSource and removed in TermSource.
        /// </summary>
        private void part_PhysicsMaterialDiscarded(object sender, EventArgs e)
        {
            TerrainPart part = sender as TerrainPart;
            part.PhysicsMaterial = null;
        }

        private void tbPhysicsMaterial_ValueChanged(object sender, EventArgs e)
        {
            TrackBar tb = sender as TrackBar;
            lbPhysicsMaterial.ItemHeight = tb.Value;
        }

        private void lbPhysicsMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while a new source is being bound or a change of the material list goes
            // through, so neither overwrites part materials.
            if (AvailableSource)
            {
                // Only the selected part's row is repainted, because its text colour depends on
                // whether it has a material.
                PhysicsMaterialListBox lbPhy = sender as PhysicsMaterialListBox;
                int lbPartIndex = lbPart.SelectedIndex;
                if (lbPartIndex >= 0)
                {
                    TerrainPart part = (TerrainPart)lbPart.Items[lbPartIndex];

                    part.PhysicsMaterial = lbPhy.Selected;

                    lbPart.Invalidate(lbPart.GetItemRectangle(lbPartIndex));
                }
                else {
                    // With no part selected, the material selection is cleared so it never shows a
                    // material that belongs to no part.
                    lbPhy.Selected = null;
                }
            }
        }

        private void PhysicsMaterials_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded
                || e.ListChangedType == ListChangedType.ItemDeleted
                || e.ListChangedType == ListChangedType.ItemMoved)
            {
                // Adding, removing or moving materials keeps both selections. The material list's
                // currency manager takes the change in after this handler and moves its selection,
                // so nothing is written into a part until the change has gone through; then the
                // list shows the selected part's material again. The part list is repainted
                // because the grey text depends on the materials.
                BeginInitControl();
                BeginInvoke(new MethodInvoker(delegate { EndInitControl(); lbPart_SelectedIndexChanged(lbPart, EventArgs.Empty); }));

                lbPart.Invalidate();
            }

            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                // For an edit to one material, the list is repainted only when its name or image
                // changed, the two things the list draws.
                if (e.PropertyDescriptor.DisplayName.Equals("Name")
                    || e.PropertyDescriptor.DisplayName.Equals("Image"))
                {
                    lbPhysicsMaterial.Invalidate();
                }
            }
            else {
                // Every other kind of list change, including adds, deletes and moves, repaints the
                // material list.
                lbPhysicsMaterial.Invalidate();
            }
        }

        /// <summary>
        /// Every top-level control is enabled only while a terrain is set; with a terrain set, the
        /// form is also activated.
        /// </summary>
        private void UpdateControlState()
        {
            bool available = (src != null);

            foreach (Control c in Controls)
            {
                c.Enabled = available;
            }

            if (available)
            {
                Activate();
            }
        }


        /// <summary>
        /// Cleared by BeginInitControl and set again by EndInitControl; AvailableSource reads it to
        /// decide whether material selections may be written into parts.
        /// </summary>
        private bool validChangeSrc = true;

        private void BeginInitControl()
        {
            validChangeSrc = false;
        }

        private void EndInitControl()
        {
            validChangeSrc = true;
        }

        private bool AvailableSource
        {
            get { if (src == null || !validChangeSrc) {
                    return false;
                  } 
                  return true;
            }
        }

        /// <summary>
        /// Binds the part list to the terrain's parts and attaches the discard handler to each part
        /// currently in it; a null terrain only unbinds the list.
        /// </summary>
        private void InitSource()
        {
            if (src != null) {

                lbPart.DataSource = src.Parts.DataSource;

                foreach (TerrainPart p in src.Parts)
                {
                    p.PhysicsMaterialDiscarded += part_PhysicsMaterialDiscarded;
                }
            }
            else {
                lbPart.DataSource = null;
            }
        }

        /// <summary>
        /// Must run while src is still the old terrain, since it detaches the handlers that
        /// InitSource attached to that terrain's parts.
        /// </summary>
        private void TermSource()
        {
            if (src != null)
            {
                foreach (TerrainPart p in src.Parts)
                {
                    p.PhysicsMaterialDiscarded -= part_PhysicsMaterialDiscarded;
                }
            }
        }        
    }
}
