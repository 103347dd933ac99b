using Scada.Server.Modules.MelvoLor.Config;
using Scada.Forms;
using System.ComponentModel;


namespace Scada.Server.Modules.MelvoLor.View.Controls
{
    /// <summary>
    /// Represents a control for editing event transfer options.
    /// <para>Представляет элемент управления для редактирования опций передачи событий.</para>
    /// </summary>
    public class CtrlEventTransfer : UserControl
    {
        /// <summary>
        /// Null while the options are shown, so the change handlers write nothing and raise no event.
        /// </summary>
        private EventTransferOptions eventTransferOptions; // Опции передачи событий
        private System.ComponentModel.IContainer components;
        private GroupBox gbOptions;
        private CheckBox chkEnabled;
        private CheckBox chkTransferAck;

        /// <summary>
        /// Initializes a new instance of the <see cref="CtrlEventTransfer"/> class.
        /// </summary>
        public CtrlEventTransfer()
        {
            InitializeComponent();

            eventTransferOptions = null;
        }


        /// <summary>
        /// Gets or sets the source options.
        /// </summary>
        internal EventTransferOptions EventTransferOptions
        {
            get
            {
                return eventTransferOptions;
            }
            set
            {
                eventTransferOptions = null; // to avoid processing the OnChanged event
                chkEnabled.Checked = value != null && value.Enabled;
                chkTransferAck.Checked = value != null && value.TransferAck;
                eventTransferOptions = value;
            }
        }


        /// <summary>
        /// Causes the <see cref="ObjectChanged"/> event to occur.
        /// </summary>
        private void OnObjectChanged(object changeArgument)
        {
            ObjectChanged?.Invoke(this, new ObjectChangedEventArgs(eventTransferOptions, changeArgument));
        }


        /// <summary>
        /// Occurs when an object has been changed in the control.
        /// </summary>
        [Category("Property Changed")]
        public event EventHandler<ObjectChangedEventArgs> ObjectChanged;


        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (eventTransferOptions != null)
            {
                eventTransferOptions.Enabled = chkEnabled.Checked;
                OnObjectChanged(TreeUpdateTypes.CurrentNode);
            }
        }

        private void chkTransferAck_CheckedChanged(object sender, EventArgs e)
        {
            if (eventTransferOptions != null)
            {
                eventTransferOptions.TransferAck = chkTransferAck.Checked;
                OnObjectChanged(TreeUpdateTypes.None);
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
            chkTransferAck = new CheckBox();
            gbOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbOptions
            // 
            gbOptions.Controls.Add(chkEnabled);
            gbOptions.Controls.Add(chkTransferAck);
            gbOptions.Dock = DockStyle.Fill;
            gbOptions.Location = new Point(0, 0);
            gbOptions.Margin = new Padding(3, 3, 3, 10);
            gbOptions.Name = "gbOptions";
            gbOptions.Padding = new Padding(10, 3, 10, 10);
            gbOptions.Size = new Size(404, 462);
            gbOptions.TabIndex = 0;
            gbOptions.TabStop = false;
            gbOptions.Text = "Event Transfer Options";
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
            // chkTransferAck
            // 
            chkTransferAck.AutoSize = true;
            chkTransferAck.Location = new Point(13, 47);
            chkTransferAck.Name = "chkTransferAck";
            chkTransferAck.Size = new Size(170, 19);
            chkTransferAck.TabIndex = 1;
            chkTransferAck.Text = " Transfer acknowledgement";
            chkTransferAck.UseVisualStyleBackColor = true;
            chkTransferAck.CheckedChanged += chkTransferAck_CheckedChanged;
            // 
            // CtrlEventTransfer
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gbOptions);
            Margin = new Padding(3, 3, 3, 10);
            Name = "CtrlEventTransfer";
            Size = new Size(404, 462);
            gbOptions.ResumeLayout(false);
            gbOptions.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
