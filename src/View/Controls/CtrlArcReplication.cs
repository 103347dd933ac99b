/*
 * Binds one ArcReplicationOptions object to the inputs of this control in both directions. Setting
 * ArcReplicationOptions copies the object's values into the inputs through ShowOptions. After
 * that, every input handler writes its new value back into the same object and raises
 * ObjectChanged with TreeUpdateTypes.None. The three find buttons open a channel or bit picker
 * built from ConfigDataset. The chosen value is written into the matching numeric input, so it
 * reaches the options object through that input's ValueChanged handler. The picker buttons do
 * nothing until both ArcReplicationOptions and ConfigDataset are set.
 */
using Scada.Data.Models;
using Scada.Forms;
using Scada.Forms.Forms;
using Scada.Server.Modules.MelvoLor.Config;
using System.ComponentModel;

namespace Scada.Server.Modules.MelvoLor.View.Controls
{
    /// <summary>
    /// Represents a control for archive replication options.
    /// <para>Представляет элемент управления для параметров репликации архивов.</para>
    /// </summary>
    public partial class CtrlArcReplication : UserControl
    {
        /// <summary>
        /// The module options.
        /// </summary>
        private ArcReplicationOptions arcReplicationOptions = null; // the options

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public CtrlArcReplication()
        {
            // The designer assigns default values such as 60 and 3600 here, which can raise
            // ValueChanged. The field is still null at this point, so the handlers skip those
            // calls and nothing is written.
            InitializeComponent();
            arcReplicationOptions = null;
            ConfigDataset = null;
        }

        /// <summary>
        /// Gets or sets the module options.
        /// </summary>
        internal ArcReplicationOptions ArcReplicationOptions
        {
            get
            {
                return arcReplicationOptions;
            }
            set
            {
                // While the field is null, every handler's null check fails, so the control
                // updates made by ShowOptions are neither written back nor reported through
                // ObjectChanged. If the assignment came first, loading options would raise
                // ObjectChanged once per changed input. Assigning the value afterwards turns
                // editing on.
                arcReplicationOptions = null; // parameters of the method should not raise form events
                ShowOptions(value);
                arcReplicationOptions = value;
            }
        }

        /// <summary>
        /// Gets or sets the server configuration dataset.
        /// </summary>
        public ConfigDataset ConfigDataset { get; set; }

        /// <summary>
        /// Displays the module options.
        /// </summary>
        private void ShowOptions(ArcReplicationOptions options)
        {
            // A null object clears the inputs. Checkboxes are unchecked. Archive bits and the
            // channel number drop to 0, and the depths drop to 1. The reading step goes to its
            // maximum, 100000, not its minimum.
            if (options == null)
            {
                chkEnabled.Checked = false;
                numLocalHistArchiveBit.Value = numLocalHistArchiveBit.Minimum;
                numLocalEventArchiveBit.Value = numLocalEventArchiveBit.Minimum;
                numRemoteHistArchiveBit.Value = numRemoteHistArchiveBit.Minimum;
                numRemoteEventArchiveBit.Value = numRemoteEventArchiveBit.Minimum;
                chkAutoUpload.Checked = false;
                chkAutoDowload.Checked = false;
                numDataAvailCnlNum.Value = numDataAvailCnlNum.Minimum;
                numMinDepth.Value = numMinDepth.Minimum;
                numMaxDepth.Value = numMaxDepth.Minimum;
                numReadingStep.Value = numReadingStep.Maximum;
            }
            else
            {
                // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum.
                // For example, an archive bit of 31 exceeds the designer maximum of 30, and a
                // MinDepth of 0 is below the minimum of 1. Such a value would stop ShowOptions
                // partway, leaving the field null.
                chkEnabled.Checked = options.Enabled;
                numLocalHistArchiveBit.Value = options.LocalHistArchiveBit;
                numLocalEventArchiveBit.Value = options.LocalEventArchiveBit;
                numRemoteHistArchiveBit.Value = options.RemoteHistArchiveBit;
                numRemoteEventArchiveBit.Value = options.RemoteEventArchiveBit;
                chkAutoUpload.Checked = options.AutoUpload;
                chkAutoDowload.Checked = options.AutoDownload;
                numDataAvailCnlNum.Value = options.DataAvailCnlNum;
                numMinDepth.Value = options.MinDepth;
                numMaxDepth.Value = options.MaxDepth;
                numReadingStep.Value = options.ReadingStep;
            }
        }

        /// <summary>
        /// Raises the ObjectChanged event.
        /// </summary>
        private void OnObjectChanged(object changeArgument)
        {
            // Only called from handlers that have already checked the field, so the event always
            // carries the live, non-null options object. It is the same instance the caller
            // assigned, not a copy made here.
            ObjectChanged?.Invoke(this, new ObjectChangedEventArgs(arcReplicationOptions, changeArgument));
        }

        /// <summary>
        /// Occurs when property is changed.
        /// </summary>
        [Category("Property Changed")]
        public event EventHandler<ObjectChangedEventArgs> ObjectChanged;

        /// <summary>
        /// Each handler below follows the same pattern. If options are loaded, it copies one input
        /// into the matching property and notifies listeners; otherwise it ignores the change.
        /// </summary>
        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (arcReplicationOptions != null)
            {
                arcReplicationOptions.Enabled = chkEnabled.Checked;
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void numLocalHistArchiveBit_ValueChanged(object sender, EventArgs e)
        {
            if (arcReplicationOptions != null)
            {
                // The designer sets no decimal places, so the value is a whole number from 0 to 30
                // and converts to int without rounding.
                arcReplicationOptions.LocalHistArchiveBit = Convert.ToInt32(numLocalHistArchiveBit.Value);
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void numLocalEventArchiveBit_ValueChanged(object sender, EventArgs e)
        {
            if (arcReplicationOptions != null)
            {
                arcReplicationOptions.LocalEventArchiveBit = Convert.ToInt32(numLocalEventArchiveBit.Value);
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void numRemoteHistArchiveBit_ValueChanged(object sender, EventArgs e)
        {
            if (arcReplicationOptions != null)
            {
                arcReplicationOptions.RemoteHistArchiveBit = Convert.ToInt32(numRemoteHistArchiveBit.Value);
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void numRemoteEventArchiveBit_ValueChanged(object sender, EventArgs e)
        {
            if (arcReplicationOptions != null)
            {
                arcReplicationOptions.RemoteEventArchiveBit = Convert.ToInt32(numRemoteEventArchiveBit.Value);
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void chkAutoUpload_CheckedChanged(object sender, EventArgs e)
        {
            if (arcReplicationOptions != null)
            {
                arcReplicationOptions.AutoUpload = chkAutoUpload.Checked;
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void chkAutoDowload_CheckedChanged(object sender, EventArgs e)
        {
            if (arcReplicationOptions != null)
            {
                arcReplicationOptions.AutoDownload = chkAutoDowload.Checked;
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void numDataAvailCnlNum_ValueChanged(object sender, EventArgs e)
        {
            if (arcReplicationOptions != null)
            {
                // The input's maximum is int.MaxValue, so any value it can hold fits in
                // Convert.ToInt32.
                arcReplicationOptions.DataAvailCnlNum = Convert.ToInt32(numDataAvailCnlNum.Value);
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void numMinDepth_ValueChanged(object sender, EventArgs e)
        {
            if (arcReplicationOptions != null)
            {
                // The minimum and maximum depth inputs are not checked against each other here, so
                // MinDepth can be set above MaxDepth.
                arcReplicationOptions.MinDepth = Convert.ToInt32(numMinDepth.Value);
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void numMaxDepth_ValueChanged(object sender, EventArgs e)
        {
            if (arcReplicationOptions != null)
            {
                arcReplicationOptions.MaxDepth = Convert.ToInt32(numMaxDepth.Value);
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void numReadingStep_ValueChanged(object sender, EventArgs e)
        {
            if (arcReplicationOptions != null)
            {
                // The reading step keeps the designer range of 1 to 100000, with seconds as stated
                // by its label.
                arcReplicationOptions.ReadingStep = Convert.ToInt32(numReadingStep.Value);
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void btnSelectDataAvailCnlNum_Click(object sender, EventArgs e)
        {
            // Both objects are needed: the options supply the current selection and the dataset
            // supplies the channel list.
            if (arcReplicationOptions != null && ConfigDataset != null)
            {
                // Opens the picker with the stored channel preselected and single selection only,
                // so SelectedCnlNum holds one number.
                FrmCnlSelect frmCnlSelect = new(ConfigDataset)
                {
                    MultiSelect = false,
                    SelectedCnlNum = arcReplicationOptions.DataAvailCnlNum
                };

                // The result goes through the numeric input rather than the options, so
                // numDataAvailCnlNum_ValueChanged stores it and raises ObjectChanged. Picking the
                // same number raises no ValueChanged and so no event.
                if (frmCnlSelect.ShowDialog() == DialogResult.OK)
                    numDataAvailCnlNum.Value = frmCnlSelect.SelectedCnlNum;
            }
        }

        private void btnSelectLocalHistArchiveBit_Click(object sender, EventArgs e)
        {
            if (arcReplicationOptions != null && ConfigDataset != null)
            {
                // Bit choices are built from the dataset's archive table, and the current local
                // historical bit is preselected.
                FrmBitSelect frmBitSelect = new()
                {
                    SelectedBit = arcReplicationOptions.LocalHistArchiveBit,
                    Bits = BitItemCollection.Create(ConfigDataset.ArchiveTable)
                };

                // As with the channel picker, the value reaches the options through
                // numLocalHistArchiveBit_ValueChanged. A bit above 30 would be rejected by the
                // input's range.
                if (frmBitSelect.ShowDialog() == DialogResult.OK)
                    numLocalHistArchiveBit.Value = frmBitSelect.SelectedBit;
            }
        }

        /// <summary>
        /// Same flow as the historical bit picker but for the local event archive bit. The remote
        /// bits shown in the designer have no picker button and are edited only through their
        /// numeric inputs.
        /// </summary>
        private void btnSelectLocalEventArchiveBit_Click(object sender, EventArgs e)
        {
            if (arcReplicationOptions != null && ConfigDataset != null)
            {
                FrmBitSelect frmBitSelect = new()
                {
                    SelectedBit = arcReplicationOptions.LocalEventArchiveBit,
                    Bits = BitItemCollection.Create(ConfigDataset.ArchiveTable)
                };

                if (frmBitSelect.ShowDialog() == DialogResult.OK)
                    numLocalEventArchiveBit.Value = frmBitSelect.SelectedBit;
            }
        }
    }
}
