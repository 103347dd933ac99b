/*
 * Shows one set of historical data transfer options as three check boxes and writes each user
 * change straight back into that object. Assigning the HistDataTransferOptions property first
 * clears the backing field, then sets the boxes, unchecking all of them for a null value, and
 * stores the value last. While the field is null, the handlers change nothing and raise no
 * ObjectChanged event. A change to Enabled reports TreeUpdateTypes.CurrentNode, and the other two
 * boxes report None.
 */
using Scada.Server.Modules.MelvoLor.Config;
using Scada.Forms;
using System.ComponentModel;


namespace Scada.Server.Modules.MelvoLor.View.Controls
{
    /// <summary>
    /// Represents a control for editing historical data transfer options.
    /// <para>Представляет элемент управления для редактирования опций передачи исторических данных.</para>
    /// </summary>
    public class CtrlHistDataTransfer : UserControl
    {
        /// <summary>
        /// Null while the options are shown, so the change handlers write nothing and raise no event.
        /// </summary>
        private HistDataTransferOptions histDataTransferOptions; // Опции передачи исторических данных
        private System.ComponentModel.IContainer components;
        private GroupBox gbOptions;
        private CheckBox chkEnabled;
        private CheckBox chkUseRawData;
        private CheckBox chkApplyFormulas;

        /// <summary>
        /// Initializes a new instance of the <see cref="CtrlHistDataTransfer"/> class.
        /// </summary>
        public CtrlHistDataTransfer()
        {
            InitializeComponent();

            // Until the property is assigned, user clicks on the boxes are ignored.
            histDataTransferOptions = null;
        }


        /// <summary>
        /// Gets or sets the source options.
        /// </summary>
        internal HistDataTransferOptions HistDataTransferOptions
        {
            get
            {
                return histDataTransferOptions;
            }
            set
            {
                histDataTransferOptions = null; // to avoid processing the OnChanged event
                chkEnabled.Checked = value != null && value.Enabled;
                chkUseRawData.Checked = value != null && value.UseRawData;
                chkApplyFormulas.Checked = value != null && value.ApplyFormulas;
                // The value is stored only after all three boxes are set, so the setter's own
                // CheckedChanged events are dropped by the handlers.
                histDataTransferOptions = value;
            }
        }


        /// <summary>
        /// Causes the <see cref="ObjectChanged"/> event to occur.
        /// </summary>
        private void OnObjectChanged(object changeArgument)
        {
            // Listeners receive the edited options object together with the tree-update hint from
            // the handler that called this.
            ObjectChanged?.Invoke(this, new ObjectChangedEventArgs(histDataTransferOptions, changeArgument));
        }


        /// <summary>
        /// Occurs when an object has been changed in the control.
        /// </summary>
        [Category("Property Changed")]
        public event EventHandler<ObjectChangedEventArgs> ObjectChanged;


        /// <summary>
        /// Enabled is the one setting here whose change asks for the current tree node to be
        /// updated.
        /// </summary>
        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (histDataTransferOptions != null)
            {
                // The options object is changed in place, so whoever passed it in sees the new
                // value without any save step.
                histDataTransferOptions.Enabled = chkEnabled.Checked;
                OnObjectChanged(TreeUpdateTypes.CurrentNode);
            }
        }

        private void chkUseRawData_CheckedChanged(object sender, EventArgs e)
        {
            if (histDataTransferOptions != null)
            {
                // The raw-data and formula flags only change the options and request no tree
                // update.
                histDataTransferOptions.UseRawData = chkUseRawData.Checked;
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void chkApplyFormulas_CheckedChanged(object sender, EventArgs e)
        {
            if (histDataTransferOptions != null)
            {
                histDataTransferOptions.ApplyFormulas = chkApplyFormulas.Checked;
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the View and optionally releases the managed resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only base.Dispose runs here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the three check boxes in one group box that fills the control, and wires each
        /// box's CheckedChanged event to its handler.
        /// </summary>
        private void InitializeComponent()
        {
            gbOptions = new GroupBox();
            chkEnabled = new CheckBox();
            chkUseRawData = new CheckBox();
            chkApplyFormulas = new CheckBox();
            gbOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbOptions
            // 
            gbOptions.Controls.Add(chkEnabled);
            gbOptions.Controls.Add(chkUseRawData);
            gbOptions.Controls.Add(chkApplyFormulas);
            gbOptions.Dock = DockStyle.Fill;
            gbOptions.Location = new Point(0, 0);
            gbOptions.Margin = new Padding(3, 3, 3, 10);
            gbOptions.Name = "gbOptions";
            gbOptions.Padding = new Padding(10, 3, 10, 10);
            gbOptions.Size = new Size(404, 462);
            gbOptions.TabIndex = 0;
            gbOptions.TabStop = false;
            gbOptions.Text = "Historical Data Transfer Options";
            // 
            // chkEnabled
            // 
            chkEnabled.AutoSize = true;
            chkEnabled.Location = new Point(13, 22);
            chkEnabled.Name = "chkEnabled";
            chkEnabled.Size = new Size(71, 19);
            chkEnabled.TabIndex = 0;
            chkEnabled.Text = " Enabled";
            chkEnabled.UseVisualStyleBackColor = true;
            chkEnabled.CheckedChanged += chkEnabled_CheckedChanged;
            // 
            // chkUseRawData
            // 
            chkUseRawData.AutoSize = true;
            chkUseRawData.Location = new Point(13, 47);
            chkUseRawData.Name = "chkUseRawData";
            chkUseRawData.Size = new Size(100, 19);
            chkUseRawData.TabIndex = 1;
            chkUseRawData.Text = " Use raw data";
            chkUseRawData.UseVisualStyleBackColor = true;
            chkUseRawData.CheckedChanged += chkUseRawData_CheckedChanged;
            // 
            // chkApplyFormulas
            // 
            chkApplyFormulas.AutoSize = true;
            chkApplyFormulas.Location = new Point(13, 72);
            chkApplyFormulas.Name = "chkApplyFormulas";
            chkApplyFormulas.Size = new Size(110, 19);
            chkApplyFormulas.TabIndex = 2;
            chkApplyFormulas.Text = " Apply formulas";
            chkApplyFormulas.UseVisualStyleBackColor = true;
            chkApplyFormulas.CheckedChanged += chkApplyFormulas_CheckedChanged;
            // 
            // CtrlHistDataTransfer
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gbOptions);
            Margin = new Padding(3, 3, 3, 10);
            Name = "CtrlHistDataTransfer";
            Size = new Size(404, 462);
            gbOptions.ResumeLayout(false);
            gbOptions.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
