/*
 * Shows a list of paired local and remote ID ranges in a two-column list view and lets the user
 * add, edit, delete and reorder the pairs. The list passed in through MappingItems is held by
 * reference and edited in place. Each button handler first changes the list view and then makes
 * the same change at the same index in the list, so row i always pairs with item i. After that it
 * raises ObjectChanged. While the field is null, every editing handler does nothing, and the
 * setter relies on that.
 */
using Scada.Server.Modules.MelvoLor.Config;
using Scada.Server.Modules.MelvoLor.View.Forms;
using Scada.Forms;
using Scada.Server.Modules.MelvoLor.View.Properties;
using System.ComponentModel;

namespace Scada.Server.Modules.MelvoLor.View.Controls
{
    /// <summary>
    /// Represents a control for editing IdMapping options.
    /// <para>Представляет элемент управления для редактирования опций соответствия ID.</para>
    /// </summary>
    public class CtrlMapping : UserControl
    {
        /// <summary>
        /// Null means no list is bound. Every handler checks for null before touching it.
        /// </summary>
        private List<MappingItem> mappingItems; // Список соответствий настроек
        private System.ComponentModel.IContainer components;
        private GroupBox gbOptions;
        private ListView lvMappingItems;
        private ColumnHeader colLocalIDs;
        private ColumnHeader colRemoteIDs;
        private Button btnAddMapItem;
        private ToolTip toolTip;
        private Button btnEdit;
        private Button btnDelete;
        private Button btnMoveDown;
        private Button btnMoveUp;

        /// <summary>
        /// Initializes a new instance of the <see cref="CtrlMapping"/> class.
        /// </summary>
        public CtrlMapping()
        {
            // Must run first, because SetColumnNames reads the column headers that
            // InitializeComponent creates.
            InitializeComponent();

            mappingItems = null;
            SetColumnNames();
        }

        /// <summary>
        /// Gets or sets the source options.
        /// </summary>
        internal List<MappingItem> MappingItems
        {
            get
            {
                return mappingItems;
            }
            set
            {
                mappingItems = null;   // to avoid processing the OnChanged event
                // The view is filled while the field is still null, so any selection events it
                // raises cannot edit the list or report a change. The list is bound only once the
                // rows exist.
                ShowOptions(value);
                mappingItems = value;
            }
        }

        /// <summary>
        /// Displays the options in the list view.
        /// </summary>
        private void ShowOptions(List<MappingItem> options)
        {
            // Batches the clear and the row additions into a single repaint instead of one per
            // row.
            lvMappingItems.BeginUpdate();
            lvMappingItems.Items.Clear();

            if (options != null && options.Count > 0)
            {
                foreach (MappingItem mappingItem in options)
                {
                    lvMappingItems.Items.Add(CreateListViewItem(mappingItem));
                }
                // Selecting the first row raises SelectedIndexChanged, which sets the button
                // states for that row.
                lvMappingItems.Items[0].Selected = true;
            }

            lvMappingItems.EndUpdate();
        }

        /// <summary>
        /// Gets or sets the tooltip.
        /// </summary>
        internal ToolTip ToolTip
        {
            get
            {
                return toolTip;
            }
            set
            {
                toolTip = value;
            }
        }

        /// <summary>
        /// Sets column names for correct save ListView view options
        /// </summary>
        private void SetColumnNames()
        {
            // InitializeComponent gives the columns no Name, so they are named here from their
            // field names.
            colLocalIDs.Name = nameof(colLocalIDs);
            colRemoteIDs.Name = nameof(colRemoteIDs);
        }

        /// <summary>
        /// Sets the enabled state of the controls.
        /// </summary>
        private void SetControlsEnabled()
        {
            // For example, with 3 rows and row 0 selected, Move Up is disabled and Move Down is
            // enabled because 0 < 2. With row 2 selected, the reverse applies.
            if (lvMappingItems.SelectedItems.Count > 0)
            {
                int selectedIdx = lvMappingItems.SelectedIndices[0];
                btnMoveUp.Enabled = selectedIdx > 0;
                btnMoveDown.Enabled = selectedIdx < lvMappingItems.Items.Count - 1;
                btnDelete.Enabled = true;
                btnEdit.Enabled = true;
            }
            else
            {
                btnMoveUp.Enabled = false;
                btnMoveDown.Enabled = false;
                btnDelete.Enabled = false;
                btnEdit.Enabled = false;
            }
        }

        /// <summary>
        /// Creates a list view item that represents the specified mapping item.
        /// </summary>
        private static ListViewItem CreateListViewItem(MappingItem mappingItem)
        {
            // The sub-items follow the column order: local IDs first, then remote IDs.
            return new ListViewItem(new string[] { mappingItem.LocalIDs.ToRangeString(),
                mappingItem.RemoteIDs.ToRangeString() });
        }

        /// <summary>
        /// Causes the <see cref="ObjectChanged"/> event to occur.
        /// </summary>
        private void OnObjectChanged(object changeArgument)
        {
            // The event carries the whole list as the changed object, not the single item that was
            // touched.
            ObjectChanged?.Invoke(this, new ObjectChangedEventArgs(mappingItems, changeArgument));
        }


        /// <summary>
        /// Occurs when an object has been changed in the control.
        /// </summary>
        [Category("Property Changed")]
        public event EventHandler<ObjectChangedEventArgs> ObjectChanged;


        private void CtrlMapping_Load(object sender, EventArgs e)
        {
            // Sets the first button states when the control loads, before any selection change has
            // happened.
            SetControlsEnabled();
        }

        private void btnAddMapItem_Click(object sender, EventArgs e)
        {
            if (mappingItems != null)
            {
                // The new item's ranges are handed to the dialog. The item goes into the list only
                // if the dialog returns OK, so a cancel simply drops it.
                MappingItem mappingItem = new MappingItem();
                FrmIdMapping frmIdMapping = new FrmIdMapping
                {
                    RangeLocal = mappingItem.LocalIDs,
                    RangeRemote = mappingItem.RemoteIDs
                };
                if (frmIdMapping.ShowDialog() == DialogResult.OK)
                {
                    ListViewItem item = CreateListViewItem(mappingItem);
                    lvMappingItems.InsertItem(item);
                    // The list takes the item at the row's position, so both stay in step.
                    mappingItems.Insert(item.Index, mappingItem);
                    OnObjectChanged(TreeUpdateTypes.None);
                }
            }
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            if (mappingItems != null && lvMappingItems.SelectedItems.Count > 0)
            {
                // The index is read before the move, because the move helper changes which row is
                // selected.
                int selectedIdx = lvMappingItems.SelectedIndices[0];
                if (lvMappingItems.MoveUpSelectedItem())
                {
                    MappingItem mappingItem = mappingItems[selectedIdx];
                    mappingItems.RemoveAt(selectedIdx);
                    // For example, with A, B, C and index 2 selected, removing at 2 and inserting
                    // at 1 gives A, C, B. This matches the rows.
                    mappingItems.Insert(selectedIdx - 1, mappingItem);
                    OnObjectChanged(TreeUpdateTypes.None);
                }
            }
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            if (mappingItems != null && lvMappingItems.SelectedItems.Count > 0)
            {
                // The index is captured before the move for the same reason as in Move Up.
                int selectedIdx = lvMappingItems.SelectedIndices[0];
                if (lvMappingItems.MoveDownSelectedItem())
                {
                    MappingItem mappingItem = mappingItems[selectedIdx];
                    mappingItems.RemoveAt(selectedIdx);
                    // For example, with A, B, C and index 0 selected, removing at 0 and inserting
                    // at 1 gives B, A, C. The list changes only if the helper reports that the row
                    // moved.
                    mappingItems.Insert(selectedIdx + 1, mappingItem);
                    OnObjectChanged(TreeUpdateTypes.None);
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (mappingItems != null && lvMappingItems.SelectedItems.Count > 0)
            {
                // The index is saved first, since nothing stays selected once the row is removed.
                int selectedIdx = lvMappingItems.SelectedIndices[0];
                if (lvMappingItems.RemoveSelectedItem())
                {
                    mappingItems.RemoveAt(selectedIdx);
                    OnObjectChanged(TreeUpdateTypes.None);
                }
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (mappingItems != null && lvMappingItems.SelectedItems.Count > 0)
            {
                int selectedIdx = lvMappingItems.SelectedIndices[0];
                // Relies on the row-to-item pairing to find the item behind the selected row.
                MappingItem mappingItem = mappingItems[selectedIdx];
                FrmIdMapping frmIdMapping = new FrmIdMapping
                {
                    RangeLocal = mappingItem.LocalIDs,
                    RangeRemote = mappingItem.RemoteIDs
                };
                if (frmIdMapping.ShowDialog() == DialogResult.OK)
                {
                    // After OK, the row text is re-read from the item's range objects that were
                    // passed to the dialog.
                    ListViewItem item = lvMappingItems.Items[selectedIdx];
                    item.SubItems[0].Text = mappingItem.LocalIDs.ToRangeString();
                    item.SubItems[1].Text = mappingItem.RemoteIDs.ToRangeString();
                    // Gives keyboard focus back to the list after the modal dialog closes.
                    lvMappingItems.Focus();
                    OnObjectChanged(TreeUpdateTypes.None);
                }
            }
        }

        private void lvMappingItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetControlsEnabled();
        }

        private void lvMappingItems_DoubleClick(object sender, EventArgs e)
        {
            // Passes nulls, which is harmless because the edit handler reads neither argument.
            btnEdit_Click(null, null);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the View and optionally releases the managed resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container owns the tooltip created with it in InitializeComponent, so disposing
            // the container releases the tooltip too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every button click, the list's selection and double-click
        /// events, and the Load event to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gbOptions = new GroupBox();
            lvMappingItems = new ListView();
            colLocalIDs = new ColumnHeader();
            colRemoteIDs = new ColumnHeader();
            btnEdit = new Button();
            btnDelete = new Button();
            btnMoveDown = new Button();
            btnMoveUp = new Button();
            btnAddMapItem = new Button();
            toolTip = new ToolTip(components);
            gbOptions.SuspendLayout();
            SuspendLayout();
            // 
            // gbOptions
            // 
            gbOptions.Controls.Add(lvMappingItems);
            gbOptions.Controls.Add(btnEdit);
            gbOptions.Controls.Add(btnDelete);
            gbOptions.Controls.Add(btnMoveDown);
            gbOptions.Controls.Add(btnMoveUp);
            gbOptions.Controls.Add(btnAddMapItem);
            gbOptions.Dock = DockStyle.Fill;
            gbOptions.Location = new Point(0, 0);
            gbOptions.Margin = new Padding(3, 3, 3, 10);
            gbOptions.Name = "gbOptions";
            gbOptions.Size = new Size(404, 462);
            gbOptions.TabIndex = 0;
            gbOptions.TabStop = false;
            gbOptions.Text = "Mapping Options";
            // 
            // lvMappingItems
            // 
            lvMappingItems.Columns.AddRange(new ColumnHeader[] { colLocalIDs, colRemoteIDs });
            lvMappingItems.FullRowSelect = true;
            lvMappingItems.GridLines = true;
            lvMappingItems.Location = new Point(9, 47);
            lvMappingItems.MultiSelect = false;
            lvMappingItems.Name = "lvMappingItems";
            lvMappingItems.Size = new Size(387, 405);
            lvMappingItems.TabIndex = 6;
            lvMappingItems.UseCompatibleStateImageBehavior = false;
            lvMappingItems.View = System.Windows.Forms.View.Details;
            lvMappingItems.SelectedIndexChanged += lvMappingItems_SelectedIndexChanged;
            lvMappingItems.DoubleClick += lvMappingItems_DoubleClick;
            // 
            // colLocalIDs
            // 
            colLocalIDs.Text = "Local IDs";
            colLocalIDs.Width = 190;
            // 
            // colRemoteIDs
            // 
            colRemoteIDs.Text = "Remote IDs";
            colRemoteIDs.Width = 190;
            // 
            // btnEdit
            // 
            btnEdit.FlatStyle = FlatStyle.Flat;
            btnEdit.Image = Resources.edit;
            btnEdit.Location = new Point(125, 19);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new Size(23, 23);
            btnEdit.TabIndex = 5;
            toolTip.SetToolTip(btnEdit, "Edit");
            btnEdit.UseVisualStyleBackColor = true;
            btnEdit.Click += btnEdit_Click;
            // 
            // btnDelete
            // 
            btnDelete.FlatStyle = FlatStyle.Flat;
            btnDelete.Image = Resources.delete;
            btnDelete.Location = new Point(96, 19);
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(23, 23);
            btnDelete.TabIndex = 4;
            toolTip.SetToolTip(btnDelete, "Delete");
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            // 
            // btnMoveDown
            // 
            btnMoveDown.FlatStyle = FlatStyle.Flat;
            btnMoveDown.Image = Resources.move_down;
            btnMoveDown.Location = new Point(67, 19);
            btnMoveDown.Name = "btnMoveDown";
            btnMoveDown.Size = new Size(23, 23);
            btnMoveDown.TabIndex = 3;
            toolTip.SetToolTip(btnMoveDown, "Move Down");
            btnMoveDown.UseVisualStyleBackColor = true;
            btnMoveDown.Click += btnMoveDown_Click;
            // 
            // btnMoveUp
            // 
            btnMoveUp.FlatStyle = FlatStyle.Flat;
            btnMoveUp.Image = Resources.move_up;
            btnMoveUp.Location = new Point(38, 19);
            btnMoveUp.Name = "btnMoveUp";
            btnMoveUp.Size = new Size(23, 23);
            btnMoveUp.TabIndex = 2;
            toolTip.SetToolTip(btnMoveUp, "Move Up");
            btnMoveUp.UseVisualStyleBackColor = true;
            btnMoveUp.Click += btnMoveUp_Click;
            // 
            // btnAddMapItem
            // 
            btnAddMapItem.FlatStyle = FlatStyle.Flat;
            btnAddMapItem.Image = Resources.add;
            btnAddMapItem.Location = new Point(9, 19);
            btnAddMapItem.Name = "btnAddMapItem";
            btnAddMapItem.Size = new Size(23, 23);
            btnAddMapItem.TabIndex = 1;
            toolTip.SetToolTip(btnAddMapItem, "Add Mapping");
            btnAddMapItem.UseVisualStyleBackColor = true;
            btnAddMapItem.Click += btnAddMapItem_Click;
            // 
            // CtrlMapping
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gbOptions);
            Margin = new Padding(3, 3, 3, 10);
            Name = "CtrlMapping";
            Size = new Size(404, 462);
            Load += CtrlMapping_Load;
            gbOptions.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
