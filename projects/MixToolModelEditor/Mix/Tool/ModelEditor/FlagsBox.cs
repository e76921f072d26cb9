/*
 * Lists the names of the available items in a bound collection as check boxes, and keeps each
 * check in step with whether a FlagsGenerator contains that name. Any change to the collection
 * rebuilds the list and then reapplies the checks. When the user checks or unchecks a box, the
 * name is added to or removed from the generator. Without a generator, no box can stay checked.
 */
using Mix.Tool.Dynamics;
using Mix.Tool.Utility;
using System.ComponentModel;
using System.Windows.Forms;

namespace Mix.Tool.ModelEditor
{
    [ToolboxItem(true)]
    public class FlagsBox : CheckedListBox
    {
        private BindingItemCollection<int> dataSrc;
        [Browsable(false)]
        public BindingItemCollection<int> Collection
        {
            get { return dataSrc; }
            set
            {
                if (value != dataSrc)
                {
                    // Detaching from the old collection first stops its later changes from
                    // rebuilding this list.
                    if (dataSrc != null) dataSrc.ListChanged -= dataSrc_ListChanged;
                    dataSrc = value;
                    if (dataSrc != null) dataSrc.ListChanged += dataSrc_ListChanged;
                    UpdateList();
                }
            }
        }

        private FlagsGenerator gene;
        [Browsable(false)]
        public FlagsGenerator Generator
        {
            get { return gene; }
            set 
            {
                // The same set given again redraws the checks too, as its flags may have changed.
                gene = value;
                UpdateCheckState();
            }
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            base.OnItemCheck(ice);
            if (gene != null)
            {
                // Items hold only the names of available entries, so their positions differ from
                // the collection's, and the name is the only link to the generator.
                var item = Items[ice.Index] as string;
                if (ice.NewValue == CheckState.Checked)
                {
                    // SetItemChecked also raises this event during syncing, so the Contains test
                    // keeps a name from being added twice.
                    if (!gene.Contains(item))
                    {
                        gene.Add(item);
                    }
                }
                else if (ice.NewValue == CheckState.Unchecked)
                {
                    gene.Remove(item);
                }
            }
            else
            {
                ice.NewValue = CheckState.Unchecked;
            }
        }

        private void dataSrc_ListChanged(object sender, ListChangedEventArgs e)
        {
            UpdateList();
        }
        private void UpdateList()
        {
            // Clearing drops every check state, which is why UpdateCheckState runs after the list
            // is refilled.
            Items.Clear();
            if (dataSrc != null)
            {
                foreach (var item in dataSrc)
                {
                    if (item.Available)
                    {
                        Items.Add(item.Name);
                    }
                }
                UpdateCheckState();
            }
        }
        private void UpdateCheckState()
        {
            var count = this.Items.Count;
            // Unchecking a name the generator lacks passes through OnItemCheck, where Remove is
            // called on a name that is already absent.
            if (gene != null)
            {
                for (int i = 0; i < count; ++i)
                {
                    var item = Items[i] as string;
                    var isChecked = gene.Contains(item);
                    SetItemChecked(i, isChecked);
                }
            }
            else
            {
                for (int i = 0; i < count; ++i)
                {
                    SetItemChecked(i, false);
                }
            }
        }
    }
}
