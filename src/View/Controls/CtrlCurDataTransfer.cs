/*
 * Shows one set of current data transfer options in Windows Forms fields and writes each user edit
 * straight back into that object. Assigning the CurDataTransferOptions property clears the backing
 * field, fills every field from the new value or from defaults when it is null, and only then
 * stores the value. While the field is null, the change handlers neither write nor raise
 * ObjectChanged, so filling the fields is not taken for an edit. Each handler copies one field
 * into the options and raises ObjectChanged with a tree-update hint: CurrentNode for the Enabled
 * box and None for the rest.
 */
using Scada.Server.Modules.MelvoLor.Config;
using Scada.Forms;
using System.ComponentModel;


namespace Scada.Server.Modules.MelvoLor.View.Controls
{
    /// <summary>
    /// Represents a control for editing current data transfer options.
    /// <para>Представляет элемент управления для редактирования опций передачи текущих данных.</para>
    /// </summary>
    public class CtrlCurDataTransfer : UserControl
    {
        /// <summary>
        /// Null while the options are shown, so the change handlers write nothing and raise no event.
        /// </summary>
        private CurDataTransferOptions curDataTransferOptions; // Опции передачи текущих данных
        private System.ComponentModel.IContainer components;
        private GroupBox gbOptions;
        private CheckBox chkEnabled;
        private Label lblTrigger;
        private ComboBox cbTrigger;
        private Label lblTimerPeriod;
        private NumericUpDown numTimerPeriod;
        private Label lblAllDataPeriod;
        private NumericUpDown numAllDataPeriod;
        private CheckBox chkUseRawData;
        private CheckBox chkApplyFormulas;
        private CheckBox chkEnableEvents;
        private CheckBox chkSkipUnchanged;
        private CheckBox chkIncludeCalculated;

        /// <summary>
        /// Initializes a new instance of the <see cref="CtrlCurDataTransfer"/> class.
        /// </summary>
        public CtrlCurDataTransfer()
        {
            InitializeComponent();

            curDataTransferOptions = null;
        }


        /// <summary>
        /// Gets or sets the source options.
        /// </summary>
        internal CurDataTransferOptions CurDataTransferOptions
        {
            get
            {
                return curDataTransferOptions;
            }
            set
            {
                curDataTransferOptions = null; // to avoid processing the OnChanged event
                chkEnabled.Checked = value != null && value.Enabled;
                // The trigger's integer value is used as the index into the two items, 0 "On
                // receive" and 1 "On timer". Any other value makes SelectedIndex throw. A null
                // source selects index 0.
                cbTrigger.SelectedIndex = value == null ? 0 : (int)value.Trigger;
                // The periods must lie within 1..100000, or NumericUpDown throws.
                numTimerPeriod.Value = value == null ? numTimerPeriod.Minimum : value.TimerPeriod;
                // With a null source, both period boxes show the minimum, 1, rather than the
                // designer defaults of 10 and 60.
                numAllDataPeriod.Value = value == null ? numAllDataPeriod.Minimum : value.AllDataPeriod;
                chkUseRawData.Checked = value != null && value.UseRawData;
                chkApplyFormulas.Checked = value != null && value.ApplyFormulas;
                chkEnableEvents.Checked = value != null && value.EnableEvents;
                chkSkipUnchanged.Checked = value != null && value.SkipUnchanged;
                chkIncludeCalculated.Checked = value != null && value.IncludeCalculated;
                // The options are stored last, after every field has been set, so only later
                // changes reach the handlers.
                curDataTransferOptions = value;
            }
        }


        /// <summary>
        /// Causes the <see cref="ObjectChanged"/> event to occur.
        /// </summary>
        private void OnObjectChanged(object changeArgument)
        {
            // The event carries the edited options object and the hint chosen by the calling
            // handler.
            ObjectChanged?.Invoke(this, new ObjectChangedEventArgs(curDataTransferOptions, changeArgument));
        }


        /// <summary>
        /// Occurs when an object has been changed in the control.
        /// </summary>
        [Category("Property Changed")]
        public event EventHandler<ObjectChangedEventArgs> ObjectChanged;


        /// <summary>
        /// This handler runs for user clicks and for changes made by the setter alike; the null
        /// check on the options is what separates the two.
        /// </summary>
        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (curDataTransferOptions != null)
            {
                curDataTransferOptions.Enabled = chkEnabled.Checked;
                OnObjectChanged(TreeUpdateTypes.CurrentNode);
            }
        }

        private void cbTrigger_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (curDataTransferOptions != null)
            {
                // The selected index is cast back to TransferTrigger, the reverse of the cast in
                // the setter.
                curDataTransferOptions.Trigger = (TransferTrigger)cbTrigger.SelectedIndex;
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void numTimerPeriod_ValueChanged(object sender, EventArgs e)
        {
            if (curDataTransferOptions != null)
            {
                // Convert.ToInt32 rounds the decimal to the nearest integer, with halves going to
                // the even neighbour (2.5 becomes 2). The box limits the value to 1..100000, so
                // the result always fits an int.
                curDataTransferOptions.TimerPeriod = Convert.ToInt32(numTimerPeriod.Value);
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void numAllDataPeriod_ValueChanged(object sender, EventArgs e)
        {
            if (curDataTransferOptions != null)
            {
                // The conversion and limits are the same as for the timer period.
                curDataTransferOptions.AllDataPeriod = Convert.ToInt32(numAllDataPeriod.Value);
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void chkUseRawData_CheckedChanged(object sender, EventArgs e)
        {
            if (curDataTransferOptions != null)
            {
                curDataTransferOptions.UseRawData = chkUseRawData.Checked;
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void chkApplyFormulas_CheckedChanged(object sender, EventArgs e)
        {
            if (curDataTransferOptions != null)
            {
                curDataTransferOptions.ApplyFormulas = chkApplyFormulas.Checked;
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void chkEnableEvents_CheckedChanged(object sender, EventArgs e)
        {
            if (curDataTransferOptions != null)
            {
                curDataTransferOptions.EnableEvents = chkEnableEvents.Checked;
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void chkSkipUnchanged_CheckedChanged(object sender, EventArgs e)
        {
            if (curDataTransferOptions != null)
            {
                curDataTransferOptions.SkipUnchanged = chkSkipUnchanged.Checked;
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        private void chkIncludeCalculated_CheckedChanged(object sender, EventArgs e)
        {
            if (curDataTransferOptions != null)
            {
                curDataTransferOptions.IncludeCalculated = chkIncludeCalculated.Checked;
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the View and optionally releases the managed resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this branch is skipped; the child
            // controls are released by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the group box and its fields, sets both period ranges to 1..100000 with defaults
        /// of 10 and 60, and subscribes each change handler after its initial value is set.
        /// </summary>
        private void InitializeComponent()
        {
            gbOptions = new GroupBox();
            chkEnabled = new CheckBox();
            lblTrigger = new Label();
            cbTrigger = new ComboBox();
            lblTimerPeriod = new Label();
            numTimerPeriod = new NumericUpDown();
            lblAllDataPeriod = new Label();
            numAllDataPeriod = new NumericUpDown();
            chkUseRawData = new CheckBox();
            chkApplyFormulas = new CheckBox();
            chkEnableEvents = new CheckBox();
            chkSkipUnchanged = new CheckBox();
            chkIncludeCalculated = new CheckBox();
            gbOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numTimerPeriod).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numAllDataPeriod).BeginInit();
            this.SuspendLayout();
            // 
            // gbOptions
            // 
            gbOptions.Controls.Add(chkEnabled);
            gbOptions.Controls.Add(lblTrigger);
            gbOptions.Controls.Add(cbTrigger);
            gbOptions.Controls.Add(lblTimerPeriod);
            gbOptions.Controls.Add(numTimerPeriod);
            gbOptions.Controls.Add(lblAllDataPeriod);
            gbOptions.Controls.Add(numAllDataPeriod);
            gbOptions.Controls.Add(chkUseRawData);
            gbOptions.Controls.Add(chkApplyFormulas);
            gbOptions.Controls.Add(chkEnableEvents);
            gbOptions.Controls.Add(chkSkipUnchanged);
            gbOptions.Controls.Add(chkIncludeCalculated);
            gbOptions.Dock = DockStyle.Fill;
            gbOptions.Location = new Point(0, 0);
            gbOptions.Margin = new Padding(3, 3, 3, 10);
            gbOptions.Name = "gbOptions";
            gbOptions.Padding = new Padding(10, 3, 10, 10);
            gbOptions.Size = new Size(404, 462);
            gbOptions.TabIndex = 0;
            gbOptions.TabStop = false;
            gbOptions.Text = "Current Data Transfer Options";
            // 
            // chkEnabled
            // 
            chkEnabled.AutoSize = true;
            chkEnabled.Location = new Point(13, 22);
            chkEnabled.Name = "chkEnabled";
            chkEnabled.Size = new Size(76, 19);
            chkEnabled.TabIndex = 0;
            chkEnabled.Text = " Enabled";
            chkEnabled.UseVisualStyleBackColor = true;
            chkEnabled.CheckedChanged += chkEnabled_CheckedChanged;
            // 
            // lblTrigger
            // 
            lblTrigger.AutoSize = true;
            lblTrigger.Location = new Point(10, 51);
            lblTrigger.Name = "lblTrigger";
            lblTrigger.Size = new Size(42, 15);
            lblTrigger.TabIndex = 1;
            lblTrigger.Text = "Trigger";
            // 
            // cbTrigger
            // 
            cbTrigger.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTrigger.Items.AddRange(new object[] { "On receive", "On timer" });
            cbTrigger.Location = new Point(291, 47);
            cbTrigger.Name = "cbTrigger";
            cbTrigger.Size = new Size(100, 23);
            cbTrigger.TabIndex = 2;
            cbTrigger.SelectedIndexChanged += cbTrigger_SelectedIndexChanged;
            // 
            // lblTimerPeriod
            // 
            lblTimerPeriod.AutoSize = true;
            lblTimerPeriod.Location = new Point(10, 80);
            lblTimerPeriod.Name = "lblTimerPeriod";
            lblTimerPeriod.Size = new Size(102, 15);
            lblTimerPeriod.TabIndex = 3;
            lblTimerPeriod.Text = "Timer period, sec";
            // 
            // numTimerPeriod
            // 
            numTimerPeriod.Location = new Point(291, 76);
            numTimerPeriod.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            numTimerPeriod.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numTimerPeriod.Name = "numTimerPeriod";
            numTimerPeriod.Size = new Size(100, 23);
            numTimerPeriod.TabIndex = 4;
            numTimerPeriod.Value = new decimal(new int[] { 10, 0, 0, 0 });
            numTimerPeriod.ValueChanged += numTimerPeriod_ValueChanged;
            // 
            // lblAllDataPeriod
            // 
            lblAllDataPeriod.AutoSize = true;
            lblAllDataPeriod.Location = new Point(10, 109);
            lblAllDataPeriod.Name = "lblAllDataPeriod";
            lblAllDataPeriod.Size = new Size(216, 15);
            lblAllDataPeriod.TabIndex = 5;
            lblAllDataPeriod.Text = "Period of transferring all data, sec";
            // 
            // numAllDataPeriod
            // 
            numAllDataPeriod.Location = new Point(291, 105);
            numAllDataPeriod.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            numAllDataPeriod.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numAllDataPeriod.Name = "numAllDataPeriod";
            numAllDataPeriod.Size = new Size(100, 23);
            numAllDataPeriod.TabIndex = 6;
            numAllDataPeriod.Value = new decimal(new int[] { 60, 0, 0, 0 });
            numAllDataPeriod.ValueChanged += numAllDataPeriod_ValueChanged;
            // 
            // chkUseRawData
            // 
            chkUseRawData.AutoSize = true;
            chkUseRawData.Location = new Point(13, 138);
            chkUseRawData.Name = "chkUseRawData";
            chkUseRawData.Size = new Size(111, 19);
            chkUseRawData.TabIndex = 7;
            chkUseRawData.Text = " Use raw data";
            chkUseRawData.UseVisualStyleBackColor = true;
            chkUseRawData.CheckedChanged += chkUseRawData_CheckedChanged;
            // 
            // chkApplyFormulas
            // 
            chkApplyFormulas.AutoSize = true;
            chkApplyFormulas.Location = new Point(13, 163);
            chkApplyFormulas.Name = "chkApplyFormulas";
            chkApplyFormulas.Size = new Size(125, 19);
            chkApplyFormulas.TabIndex = 8;
            chkApplyFormulas.Text = " Apply formulas";
            chkApplyFormulas.UseVisualStyleBackColor = true;
            chkApplyFormulas.CheckedChanged += chkApplyFormulas_CheckedChanged;
            // 
            // chkEnableEvents
            // 
            chkEnableEvents.AutoSize = true;
            chkEnableEvents.Location = new Point(13, 188);
            chkEnableEvents.Name = "chkEnableEvents";
            chkEnableEvents.Size = new Size(118, 19);
            chkEnableEvents.TabIndex = 9;
            chkEnableEvents.Text = " Enable events";
            chkEnableEvents.UseVisualStyleBackColor = true;
            chkEnableEvents.CheckedChanged += chkEnableEvents_CheckedChanged;
            // 
            // chkSkipUnchanged
            // 
            chkSkipUnchanged.AutoSize = true;
            chkSkipUnchanged.Location = new Point(13, 213);
            chkSkipUnchanged.Name = "chkSkipUnchanged";
            chkSkipUnchanged.Size = new Size(160, 19);
            chkSkipUnchanged.TabIndex = 10;
            chkSkipUnchanged.Text = " Skip unchanged data";
            chkSkipUnchanged.UseVisualStyleBackColor = true;
            chkSkipUnchanged.CheckedChanged += chkSkipUnchanged_CheckedChanged;
            // 
            // chkIncludeCalculated
            // 
            chkIncludeCalculated.AutoSize = true;
            chkIncludeCalculated.Location = new Point(13, 238);
            chkIncludeCalculated.Name = "chkIncludeCalculated";
            chkIncludeCalculated.Size = new Size(216, 19);
            chkIncludeCalculated.TabIndex = 11;
            chkIncludeCalculated.Text = " Include calculated channels";
            chkIncludeCalculated.UseVisualStyleBackColor = true;
            chkIncludeCalculated.CheckedChanged += chkIncludeCalculated_CheckedChanged;
            // 
            // CtrlCurDataTransfer
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gbOptions);
            Margin = new Padding(3, 3, 3, 10);
            Name = "CtrlCurDataTransfer";
            Size = new Size(404, 462);
            ((System.ComponentModel.ISupportInitialize)numTimerPeriod).EndInit();
            ((System.ComponentModel.ISupportInitialize)numAllDataPeriod).EndInit();
            gbOptions.ResumeLayout(false);
            gbOptions.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
