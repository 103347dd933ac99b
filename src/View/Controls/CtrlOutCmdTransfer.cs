using Scada.Server.Modules.MelvoLor.Config;
using Scada.Forms;
using System.ComponentModel;


namespace Scada.Server.Modules.MelvoLor.View.Controls
{
    /// <summary>
    /// Represents a control for editing outcoming command transfer options.
    /// <para>Представляет элемент управления для редактирования опций передачи исходящих команд управления.</para>
    /// </summary>
    public class CtrlOutCmdTransfer : UserControl
    {
        /// <summary>
        /// Null until the property is set. While it is null, toggling the box writes nothing and
        /// raises no event.
        /// </summary>
        private OutCmdTransferOptions outCmdTransferOptions; // Опции передачи исходящих команд управления
        private System.ComponentModel.IContainer components;
        private GroupBox gbOptions;
        private CheckBox chkEnabled;

        /// <summary>
        /// Initializes a new instance of the <see cref="CtrlOutCmdTransfer"/> class.
        /// </summary>
        public CtrlOutCmdTransfer()
        {
            InitializeComponent();

            outCmdTransferOptions = null;
        }


        /// <summary>
        /// Gets or sets the source options.
        /// </summary>
        internal OutCmdTransferOptions OutCmdTransferOptions
        {
            get
            {
                return outCmdTransferOptions;
            }
            set
            {
                outCmdTransferOptions = null; // to avoid processing the OnChanged event
                // Null options show as unchecked. Changing Checked here raises CheckedChanged,
                // which the null field turns into a no-op.
                chkEnabled.Checked = value != null && value.Enabled;
                // Assigned last, so the value shown is not written back into the options it came
                // from.
                outCmdTransferOptions = value;
            }
        }


        /// <summary>
        /// Causes the <see cref="ObjectChanged"/> event to occur.
        /// </summary>
        private void OnObjectChanged(object changeArgument)
        {
            // The event carries the options object itself.
            ObjectChanged?.Invoke(this, new ObjectChangedEventArgs(outCmdTransferOptions, changeArgument));
        }


        /// <summary>
        /// Occurs when an object has been changed in the control.
        /// </summary>
        [Category("Property Changed")]
        public event EventHandler<ObjectChangedEventArgs> ObjectChanged;


        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (outCmdTransferOptions != null)
            {
                outCmdTransferOptions.Enabled = chkEnabled.Checked;
                // Unlike mapping edits, which pass None, this asks the host to update the current
                // tree node.
                OnObjectChanged(TreeUpdateTypes.CurrentNode);
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the View and optionally releases the managed resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            gbOptions = new GroupBox();
            chkEnabled = new CheckBox();
            gbOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbOptions
            // 
            gbOptions.Controls.Add(chkEnabled);
            gbOptions.Dock = DockStyle.Fill;
            gbOptions.Location = new Point(0, 0);
            gbOptions.Margin = new Padding(3, 3, 3, 10);
            gbOptions.Name = "gbOptions";
            gbOptions.Padding = new Padding(10, 3, 10, 10);
            gbOptions.Size = new Size(404, 462);
            gbOptions.TabIndex = 0;
            gbOptions.TabStop = false;
            gbOptions.Text = "Outcoming Command Transfer Options";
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
            // CtrlOutCmdTransfer
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gbOptions);
            Margin = new Padding(3, 3, 3, 10);
            Name = "CtrlOutCmdTransfer";
            Size = new Size(404, 462);
            gbOptions.ResumeLayout(false);
            gbOptions.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
