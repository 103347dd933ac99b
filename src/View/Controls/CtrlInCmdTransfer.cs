/*
 * Shows one set of incoming command transfer options, an Enabled box, an Apply formulas box and a
 * polling rate, and writes each user edit back into that object. Assigning the
 * InCmdTransferOptions property clears the backing field, sets the fields from the new value or
 * from defaults when it is null, and then stores the value. While the field is null, the handlers
 * skip both the write and the ObjectChanged event. Edits to Enabled raise the event with
 * CurrentNode, and the other edits raise it with None.
 */
using Scada.Server.Modules.MelvoLor.Config;
using Scada.Forms;
using System.ComponentModel;


namespace Scada.Server.Modules.MelvoLor.View.Controls
{
    /// <summary>
    /// Represents a control for editing incoming command transfer options.
    /// <para>Представляет элемент управления для редактирования опций приёма команд управления.</para>
    /// </summary>
    public class CtrlInCmdTransfer : UserControl
    {
        /// <summary>
        /// Null while the options are shown, so the change handlers write nothing and raise no event.
        /// </summary>
        private InCmdTransferOptions inCmdTransferOptions; // Опции приёма команд управления
        private System.ComponentModel.IContainer components;
        private GroupBox gbOptions;
        private CheckBox chkEnabled;
        private Label lblPollingRate;
        private NumericUpDown numPollingRate;
        private CheckBox chkApplyFormulas;

        /// <summary>
        /// Initializes a new instance of the <see cref="CtrlInCmdTransfer"/> class.
        /// </summary>
        public CtrlInCmdTransfer()
        {
            InitializeComponent();

            // Until the property is assigned, edits made in the fields are not recorded anywhere.
            inCmdTransferOptions = null;
        }


        /// <summary>
        /// Gets or sets the source options.
        /// </summary>
        internal InCmdTransferOptions InCmdTransferOptions
        {
            get
            {
                return inCmdTransferOptions;
            }
            set
            {
                inCmdTransferOptions = null; // to avoid processing the OnChanged event
                chkEnabled.Checked = value != null && value.Enabled;
                // A null source leaves both boxes unchecked.
                chkApplyFormulas.Checked = value != null && value.ApplyFormulas;
                // The polling rate must lie within 1..100000, or NumericUpDown throws.
                numPollingRate.Value = value == null ? numPollingRate.Minimum : value.PollingRate;
                // The options are stored only after the polling rate is set, so the ValueChanged
                // event that setting it may raise is ignored.
                inCmdTransferOptions = value;
            }
        }


        /// <summary>
        /// Causes the <see cref="ObjectChanged"/> event to occur.
        /// </summary>
        private void OnObjectChanged(object changeArgument)
        {
            // The event passes on the edited options object and the handler's tree-update hint.
            ObjectChanged?.Invoke(this, new ObjectChangedEventArgs(inCmdTransferOptions, changeArgument));
        }


        /// <summary>
        /// Occurs when an object has been changed in the control.
        /// </summary>
        [Category("Property Changed")]
        public event EventHandler<ObjectChangedEventArgs> ObjectChanged;


        /// <summary>
        /// Only this handler asks for the current tree node to be refreshed.
        /// </summary>
        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (inCmdTransferOptions != null)
            {
                inCmdTransferOptions.Enabled = chkEnabled.Checked;
                OnObjectChanged(TreeUpdateTypes.CurrentNode);
            }
        }

        private void chkApplyFormulas_CheckedChanged(object sender, EventArgs e)
        {
            if (inCmdTransferOptions != null)
            {
                inCmdTransferOptions.ApplyFormulas = chkApplyFormulas.Checked;
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        /// <summary>
        /// Typing or spinning the polling rate updates the options on every value change, not only
        /// when the box loses focus.
        /// </summary>
        private void numPollingRate_ValueChanged(object sender, EventArgs e)
        {
            if (inCmdTransferOptions != null)
            {
                // The decimal is rounded to an int with halves going to the even neighbour; the
                // 1..100000 range keeps it within int. With a null source the box shows 1 ms, not
                // the designer default of 1000.
                inCmdTransferOptions.PollingRate = Convert.ToInt32(numPollingRate.Value);
                OnObjectChanged(TreeUpdateTypes.None);
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the View and optionally releases the managed resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null because InitializeComponent never creates it, so disposal
            // falls through to the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the group box with the two check boxes and the polling rate box, limited to
        /// 1..100000 with a default of 1000, and wires each change event to its handler.
        /// </summary>
        private void InitializeComponent()
        {
            gbOptions = new GroupBox();
            chkEnabled = new CheckBox();
            chkApplyFormulas = new CheckBox();
            lblPollingRate = new Label();
            numPollingRate = new NumericUpDown();
            gbOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numPollingRate).BeginInit();
            this.SuspendLayout();
            // 
            // gbOptions
            // 
            gbOptions.Controls.Add(chkEnabled);
            gbOptions.Controls.Add(chkApplyFormulas);
            gbOptions.Controls.Add(lblPollingRate);
            gbOptions.Controls.Add(numPollingRate);
            gbOptions.Dock = DockStyle.Fill;
            gbOptions.Location = new Point(0, 0);
            gbOptions.Margin = new Padding(3, 3, 3, 10);
            gbOptions.Name = "gbOptions";
            gbOptions.Padding = new Padding(10, 3, 10, 10);
            gbOptions.Size = new Size(404, 462);
            gbOptions.TabIndex = 0;
            gbOptions.TabStop = false;
            gbOptions.Text = "Incoming Command Transfer Options";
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
            // chkApplyFormulas
            // 
            chkApplyFormulas.AutoSize = true;
            chkApplyFormulas.Location = new Point(13, 47);
            chkApplyFormulas.Name = "chkApplyFormulas";
            chkApplyFormulas.Size = new Size(110, 19);
            chkApplyFormulas.TabIndex = 1;
            chkApplyFormulas.Text = " Apply formulas";
            chkApplyFormulas.UseVisualStyleBackColor = true;
            chkApplyFormulas.CheckedChanged += chkApplyFormulas_CheckedChanged;
            // 
            // lblPollingRate
            // 
            lblPollingRate.AutoSize = true;
            lblPollingRate.Location = new Point(10, 76);
            lblPollingRate.Name = "lblPollingRate";
            lblPollingRate.Size = new Size(99, 15);
            lblPollingRate.TabIndex = 2;
            lblPollingRate.Text = "Polling rate, ms";
            // 
            // numPollingRate
            // 
            numPollingRate.Location = new Point(291, 72);
            numPollingRate.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            numPollingRate.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numPollingRate.Name = "numPollingRate";
            numPollingRate.Size = new Size(100, 23);
            numPollingRate.TabIndex = 3;
            numPollingRate.Value = new decimal(new int[] { 1000, 0, 0, 0 });
            numPollingRate.ValueChanged += numPollingRate_ValueChanged;
            // 
            // CtrlInCmdTransfer
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gbOptions);
            Margin = new Padding(3, 3, 3, 10);
            Name = "CtrlInCmdTransfer";
            Size = new Size(404, 462);
            ((System.ComponentModel.ISupportInitialize)numPollingRate).EndInit();
            gbOptions.ResumeLayout(false);
            gbOptions.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
