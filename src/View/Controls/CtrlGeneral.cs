/*
 * Shows one gate's general options in the designer-built controls and writes each edit straight
 * back to the bound GeneralOptions object. Assigning the GeneralOptions property fills the
 * controls through ShowOptions. After that, each control's change handler copies its value into
 * the object and raises ObjectChanged with a tree-update hint. The two archive-mask buttons open a
 * bitmask dialog and put its result into the numeric box, so the normal ValueChanged path stores
 * it.
 */
using Scada.Data.Models;
using Scada.Forms;
using Scada.Forms.Forms;
using Scada.Server.Modules.MelvoLor.Config;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Scada.Server.Modules.MelvoLor.View.Controls
{
    /// <summary>
    /// Represents a control for editing general options.
    /// <para>Представляет элемент управления для редактирования общих настроек.</para>
    /// </summary>
    public partial class CtrlGeneral : UserControl
    {
        /// <summary>
        /// Remote archive bits run from 0 through 30, which makes 31 items. With all of them set
        /// the mask is 2^31 − 1 = 2147483647, exactly the archive boxes' Maximum. Bit 31, the int
        /// sign bit, is left out.
        /// </summary>
        private const int MinBit = 0;
        private const int MaxBit = 30;
        private GeneralOptions generalOptions;


        /// <summary>
        /// Initializes a new instance of the class.
        /// <para>Инициализирует новый экземпляр класса.</para>
        /// </summary>
        public CtrlGeneral()
        {
            InitializeComponent();

            generalOptions = null;
            ConfigDataset = null;
        }


        /// <summary>
        /// Gets or sets the options being edited.
        /// <para>Получает или задаёт редактируемые настройки.</para>
        /// </summary>
        internal GeneralOptions GeneralOptions
        {
            get
            {
                return generalOptions;
            }
            set
            {
                // Clearing the field first makes every handler fired by ShowOptions see null and
                // skip. Filling the controls therefore neither writes back into the new object nor
                // raises ObjectChanged. The field is set only once the display is complete.
                generalOptions = null;
                ShowOptions(value);
                generalOptions = value;
            }
        }

        /// <summary>
        /// Gets or sets the configuration database to read available archives.
        /// <para>Получает или задаёт базу конфигурации для чтения доступных архивов.</para>
        /// </summary>
        public ConfigDataset ConfigDataset { get; set; }


        /// <summary>
        /// Displays the options.
        /// </summary>
        private void ShowOptions(GeneralOptions options)
        {
            // With no options, each box drops to its Minimum. That is -1 for both archive masks,
            // the default-archives value, and 0 for queue size and lifetime, since those boxes set
            // no Minimum.
            if (options == null)
            {
                chkActive.Checked = false;
                txtGateID.Text = "";
                txtName.Text = "";
                txtCmdCode.Text = "";
                numLocalArchiveMask.Value = numLocalArchiveMask.Minimum;
                numRemoteArchiveMask.Value = numRemoteArchiveMask.Minimum;
                numMaxQueueSize.Value = numMaxQueueSize.Minimum;
                numDataLifetime.Value = numDataLifetime.Minimum;
            }
            else
            {
                chkActive.Checked = options.Active;
                // The ID is shown in a read-only box with no change handler, so it can't be edited
                // here.
                txtGateID.Text = options.ID.ToString();
                txtName.Text = options.Name;
                txtCmdCode.Text = options.CmdCode;
                // NumericUpDown throws ArgumentOutOfRangeException when a stored value lies
                // outside the box's range. For example, a MaxQueueSize of 200000 fails against the
                // Maximum of 100000.
                numLocalArchiveMask.Value = options.LocalArchiveMask;
                numRemoteArchiveMask.Value = options.RemoteArchiveMask;
                numMaxQueueSize.Value = options.MaxQueueSize;
                numDataLifetime.Value = options.DataLifetime;
            }
        }

        /// <summary>
        /// Performs actions when the object changed.
        /// </summary>
        private void OnObjectChanged(object changeArgument)
        {
            // Handlers receive the edited object itself plus the hint. Every caller checks
            // generalOptions for null first, so it is never null here.
            ObjectChanged?.Invoke(this, new ObjectChangedEventArgs(generalOptions, changeArgument));
        }


        /// <summary>
        /// Sets the focus on the control.
        /// <para>Устанавливает фокус на элементе управления.</para>
        /// </summary>
        public void SetFocus()
        {
            txtName.Select();
        }


        /// <summary>
        /// Occurs after the object property changed.
        /// </summary>
        [Category("Property Changed")]
        public event EventHandler<ObjectChangedEventArgs> ObjectChanged;


        private void chkActive_CheckedChanged(object sender, EventArgs e)
        {
            if (generalOptions != null)
            {
                generalOptions.Active = chkActive.Checked;
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            if (generalOptions != null)
            {
                generalOptions.Name = txtName.Text;
                // Only a name change asks to rename the gate node. The other fields pass None.
                OnObjectChanged(TreeUpdateTypes.GateName);
            }
        }

        private void txtCmdCode_TextChanged(object sender, EventArgs e)
        {
            if (generalOptions != null)
            {
                generalOptions.CmdCode = txtCmdCode.Text;
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void numLocalArchiveMask_ValueChanged(object sender, EventArgs e)
        {
            if (generalOptions != null)
            {
                // The boxes show no decimal places and their ranges lie within int, so
                // Convert.ToInt32 gets whole numbers and can't overflow.
                generalOptions.LocalArchiveMask = Convert.ToInt32(numLocalArchiveMask.Value);
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void numRemoteArchiveMask_ValueChanged(object sender, EventArgs e)
        {
            if (generalOptions != null)
            {
                generalOptions.RemoteArchiveMask = Convert.ToInt32(numRemoteArchiveMask.Value);
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void numMaxQueueSize_ValueChanged(object sender, EventArgs e)
        {
            if (generalOptions != null)
            {
                generalOptions.MaxQueueSize = Convert.ToInt32(numMaxQueueSize.Value);
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void numDataLifetime_ValueChanged(object sender, EventArgs e)
        {
            if (generalOptions != null)
            {
                generalOptions.DataLifetime = Convert.ToInt32(numDataLifetime.Value);
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }


        private void btnSelectLocalArchiveMask_Click(object sender, EventArgs e)
        {
            // ConfigDataset is required because the dialog's bits come from its archive table;
            // without it the click does nothing. A negative mask, such as the -1 default, opens as
            // 0 with no bits checked.
            if (generalOptions != null && ConfigDataset != null)
            {
                using FrmBitmask frmBitmask = new FrmBitmask
                {
                    MaskValue = generalOptions.LocalArchiveMask < 0 ? 0 : generalOptions.LocalArchiveMask,
                    MaskBits = BitItemCollection.Create(ConfigDataset.ArchiveTable)
                };

                // Only OK applies the result. Writing it to the box fires
                // numLocalArchiveMask_ValueChanged, which stores it in the options and raises
                // ObjectChanged.
                if (frmBitmask.ShowDialog() == DialogResult.OK)
                    numLocalArchiveMask.Value = frmBitmask.MaskValue;
            }
        }

        private void btnSelectRemoteArchiveMask_Click(object sender, EventArgs e)
        {
            if (generalOptions != null)
            {
                // Remote archives are not read from the configuration, so this button works
                // without ConfigDataset. One generic item is built per bit, labelled by formatting
                // ModulePhrases.ArchiveText with the bit number.
                List<BitItem> bitItems = new List<BitItem>();

                for (int i = MinBit; i <= MaxBit; i++)
                {
                    bitItems.Add(new BitItem(i, string.Format(ModulePhrases.ArchiveText, i)));
                }

                using FrmBitmask frmBitmask = new FrmBitmask
                {
                    MaskValue = generalOptions.RemoteArchiveMask < 0 ? 0 : generalOptions.RemoteArchiveMask,
                    MaskBits = bitItems
                };

                // As with the local mask, assigning the box routes the chosen value through
                // numRemoteArchiveMask_ValueChanged into the options.
                if (frmBitmask.ShowDialog() == DialogResult.OK)
                    numRemoteArchiveMask.Value = frmBitmask.MaskValue;
            }
        }
    }
}
