using Scada.Server.Modules.MelvoLor.View.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Scada.Server.Modules.MelvoLor.View.Controls
{
    partial class CtrlGeneral
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GroupBox gbOptions;
        private CheckBox chkActive;
        private Label lblName;
        private TextBox txtName;
        private Label lblGateID;
        private TextBox txtGateID;
        private Label lblCmdCode;
        private TextBox txtCmdCode;
        private Label lblMaxQueueSize;
        private NumericUpDown numMaxQueueSize;
        private NumericUpDown numDataLifetime;
        private Label lblDataLifetime;
        private Label lblLocalArchiveMask;
        private NumericUpDown numLocalArchiveMask;
        private Label lblRemoteArchiveMask;
        private NumericUpDown numRemoteArchiveMask;
        private Button btnSelectRemoteArchiveMask;
        private Button btnSelectLocalArchiveMask;
        private Label lblDefaultArchiveMaskLocal;
        private Label lblDefaultArchiveMaskRemote;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbOptions = new GroupBox();
            this.numDataLifetime = new NumericUpDown();
            this.lblDataLifetime = new Label();
            this.numMaxQueueSize = new NumericUpDown();
            this.lblMaxQueueSize = new Label();
            this.btnSelectRemoteArchiveMask = new Button();
            this.lblDefaultArchiveMaskRemote = new Label();
            this.numRemoteArchiveMask = new NumericUpDown();
            this.lblRemoteArchiveMask = new Label();
            this.lblDefaultArchiveMaskLocal = new Label();
            this.btnSelectLocalArchiveMask = new Button();
            this.numLocalArchiveMask = new NumericUpDown();
            this.lblLocalArchiveMask = new Label();
            this.txtCmdCode = new TextBox();
            this.lblCmdCode = new Label();
            this.txtName = new TextBox();
            this.lblName = new Label();
            this.txtGateID = new TextBox();
            this.lblGateID = new Label();
            this.chkActive = new CheckBox();
            this.gbOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDataLifetime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxQueueSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRemoteArchiveMask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLocalArchiveMask)).BeginInit();
            this.SuspendLayout();

            ///////////////////////////////////
            // gbOptions

            this.gbOptions.Controls.Add(numDataLifetime);
            this.gbOptions.Controls.Add(lblDataLifetime);
            this.gbOptions.Controls.Add(numMaxQueueSize);
            this.gbOptions.Controls.Add(lblMaxQueueSize);
            this.gbOptions.Controls.Add(btnSelectRemoteArchiveMask);
            this.gbOptions.Controls.Add(lblDefaultArchiveMaskRemote);
            this.gbOptions.Controls.Add(numRemoteArchiveMask);
            this.gbOptions.Controls.Add(lblRemoteArchiveMask);
            this.gbOptions.Controls.Add(lblDefaultArchiveMaskLocal);
            this.gbOptions.Controls.Add(btnSelectLocalArchiveMask);
            this.gbOptions.Controls.Add(numLocalArchiveMask);
            this.gbOptions.Controls.Add(lblLocalArchiveMask);
            this.gbOptions.Controls.Add(txtCmdCode);
            this.gbOptions.Controls.Add(lblCmdCode);
            this.gbOptions.Controls.Add(txtName);
            this.gbOptions.Controls.Add(lblName);
            this.gbOptions.Controls.Add(txtGateID);
            this.gbOptions.Controls.Add(lblGateID);
            this.gbOptions.Controls.Add(chkActive);
            this.gbOptions.Dock = DockStyle.Fill;
            this.gbOptions.Location = new Point(0, 0);
            this.gbOptions.Margin = new Padding(3, 3, 3, 10);
            this.gbOptions.Name = "gbOptions";
            this.gbOptions.Padding = new Padding(10, 3, 10, 10);
            this.gbOptions.Size = new Size(404, 462);
            this.gbOptions.TabIndex = 0;
            this.gbOptions.TabStop = false;
            this.gbOptions.Text = "General Options";

            ///////////////////////////////////
            // numDataLifetime

            this.numDataLifetime.Location = new Point(13, 357);
            this.numDataLifetime.Margin = new Padding(3, 3, 3, 10);
            this.numDataLifetime.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numDataLifetime.Name = "numDataLifetime";
            this.numDataLifetime.Size = new Size(120, 23);
            this.numDataLifetime.TabIndex = 18;
            this.numDataLifetime.Value = new decimal(new int[] { 3600, 0, 0, 0 });
            this.numDataLifetime.ValueChanged += new EventHandler(numDataLifetime_ValueChanged);

            ///////////////////////////////////
            // lblDataLifetime

            this.lblDataLifetime.AutoSize = true;
            this.lblDataLifetime.Location = new Point(10, 339);
            this.lblDataLifetime.Name = "lblDataLifetime";
            this.lblDataLifetime.Size = new Size(146, 15);
            this.lblDataLifetime.TabIndex = 17;
            this.lblDataLifetime.Text = "Data lifetime in queue, sec";

            ///////////////////////////////////
            // numMaxQueueSize

            this.numMaxQueueSize.Location = new Point(13, 306);
            this.numMaxQueueSize.Margin = new Padding(3, 3, 3, 10);
            this.numMaxQueueSize.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numMaxQueueSize.Name = "numMaxQueueSize";
            this.numMaxQueueSize.Size = new Size(120, 23);
            this.numMaxQueueSize.TabIndex = 16;
            this.numMaxQueueSize.Value = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numMaxQueueSize.ValueChanged += new EventHandler(numMaxQueueSize_ValueChanged);

            ///////////////////////////////////
            // lblMaxQueueSize

            this.lblMaxQueueSize.AutoSize = true;
            this.lblMaxQueueSize.Location = new Point(10, 288);
            this.lblMaxQueueSize.Name = "lblMaxQueueSize";
            this.lblMaxQueueSize.Size = new Size(120, 15);
            this.lblMaxQueueSize.TabIndex = 15;
            this.lblMaxQueueSize.Text = "Maximum queue size";

            ///////////////////////////////////
            // btnSelectRemoteArchiveMask

            this.btnSelectRemoteArchiveMask.FlatStyle = FlatStyle.Popup;
            this.btnSelectRemoteArchiveMask.Image = Resources.find;
            this.btnSelectRemoteArchiveMask.Location = new Point(139, 237);
            this.btnSelectRemoteArchiveMask.Name = "btnSelectRemoteArchiveMask";
            this.btnSelectRemoteArchiveMask.Size = new Size(23, 23);
            this.btnSelectRemoteArchiveMask.TabIndex = 13;
            this.btnSelectRemoteArchiveMask.UseVisualStyleBackColor = true;
            this.btnSelectRemoteArchiveMask.Click += new EventHandler(btnSelectRemoteArchiveMask_Click);

            ///////////////////////////////////
            // lblDefaultArchiveMaskRemote

            this.lblDefaultArchiveMaskRemote.AutoSize = true;
            this.lblDefaultArchiveMaskRemote.BackColor = SystemColors.Control;
            this.lblDefaultArchiveMaskRemote.Enabled = false;
            this.lblDefaultArchiveMaskRemote.ForeColor = SystemColors.GrayText;
            this.lblDefaultArchiveMaskRemote.Location = new Point(10, 263);
            this.lblDefaultArchiveMaskRemote.Margin = new Padding(3, 0, 3, 10);
            this.lblDefaultArchiveMaskRemote.Name = "lblDefaultArchiveMaskRemote";
            this.lblDefaultArchiveMaskRemote.Size = new Size(170, 15);
            this.lblDefaultArchiveMaskRemote.TabIndex = 14;
            this.lblDefaultArchiveMaskRemote.Text = "Set -1 to select default archives";

            ///////////////////////////////////
            // numRemoteArchiveMask

            this.numRemoteArchiveMask.Location = new Point(13, 237);
            this.numRemoteArchiveMask.Margin = new Padding(3, 3, 3, 0);
            this.numRemoteArchiveMask.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numRemoteArchiveMask.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.numRemoteArchiveMask.Name = "numRemoteArchiveMask";
            this.numRemoteArchiveMask.Size = new Size(120, 23);
            this.numRemoteArchiveMask.TabIndex = 12;
            this.numRemoteArchiveMask.Value = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.numRemoteArchiveMask.ValueChanged += new EventHandler(numRemoteArchiveMask_ValueChanged);

            ///////////////////////////////////
            // lblRemoteArchiveMask

            this.lblRemoteArchiveMask.AutoSize = true;
            this.lblRemoteArchiveMask.Location = new Point(10, 220);
            this.lblRemoteArchiveMask.Name = "lblRemoteArchiveMask";
            this.lblRemoteArchiveMask.Size = new Size(256, 15);
            this.lblRemoteArchiveMask.TabIndex = 11;
            this.lblRemoteArchiveMask.Text = "Archive mask for sending data to remote server";

            ///////////////////////////////////
            // lblDefaultArchiveMaskLocal

            this.lblDefaultArchiveMaskLocal.AutoSize = true;
            this.lblDefaultArchiveMaskLocal.BackColor = SystemColors.Control;
            this.lblDefaultArchiveMaskLocal.Enabled = false;
            this.lblDefaultArchiveMaskLocal.ForeColor = SystemColors.GrayText;
            this.lblDefaultArchiveMaskLocal.Location = new Point(10, 195);
            this.lblDefaultArchiveMaskLocal.Margin = new Padding(3, 0, 3, 10);
            this.lblDefaultArchiveMaskLocal.Name = "lblDefaultArchiveMaskLocal";
            this.lblDefaultArchiveMaskLocal.Size = new Size(170, 15);
            this.lblDefaultArchiveMaskLocal.TabIndex = 10;
            this.lblDefaultArchiveMaskLocal.Text = "Set -1 to select default archives";

            ///////////////////////////////////
            // btnSelectLocalArchiveMask

            this.btnSelectLocalArchiveMask.FlatStyle = FlatStyle.Popup;
            this.btnSelectLocalArchiveMask.Image = Resources.find;
            this.btnSelectLocalArchiveMask.Location = new Point(139, 169);
            this.btnSelectLocalArchiveMask.Name = "btnSelectLocalArchiveMask";
            this.btnSelectLocalArchiveMask.Size = new Size(23, 23);
            this.btnSelectLocalArchiveMask.TabIndex = 9;
            this.btnSelectLocalArchiveMask.UseVisualStyleBackColor = true;
            this.btnSelectLocalArchiveMask.Click += new EventHandler(btnSelectLocalArchiveMask_Click);

            ///////////////////////////////////
            // numLocalArchiveMask

            this.numLocalArchiveMask.Location = new Point(13, 169);
            this.numLocalArchiveMask.Margin = new Padding(3, 3, 3, 0);
            this.numLocalArchiveMask.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.numLocalArchiveMask.Minimum = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.numLocalArchiveMask.Name = "numLocalArchiveMask";
            this.numLocalArchiveMask.Size = new Size(120, 23);
            this.numLocalArchiveMask.TabIndex = 8;
            this.numLocalArchiveMask.Value = new decimal(new int[] { 1, 0, 0, -2147483648 });
            this.numLocalArchiveMask.ValueChanged += new EventHandler(numLocalArchiveMask_ValueChanged);

            ///////////////////////////////////
            // lblLocalArchiveMask

            this.lblLocalArchiveMask.AutoSize = true;
            this.lblLocalArchiveMask.Location = new Point(10, 151);
            this.lblLocalArchiveMask.Name = "lblLocalArchiveMask";
            this.lblLocalArchiveMask.Size = new Size(241, 15);
            this.lblLocalArchiveMask.TabIndex = 7;
            this.lblLocalArchiveMask.Text = "Archive mask for storing data on local server";

            ///////////////////////////////////
            // txtCmdCode

            this.txtCmdCode.Location = new Point(13, 118);
            this.txtCmdCode.Margin = new Padding(3, 3, 3, 10);
            this.txtCmdCode.Name = "txtCmdCode";
            this.txtCmdCode.Size = new Size(120, 23);
            this.txtCmdCode.TabIndex = 6;
            this.txtCmdCode.TextChanged += new EventHandler(txtCmdCode_TextChanged);

            ///////////////////////////////////
            // lblCmdCode

            this.lblCmdCode.AutoSize = true;
            this.lblCmdCode.Location = new Point(10, 100);
            this.lblCmdCode.Name = "lblCmdCode";
            this.lblCmdCode.Size = new Size(93, 15);
            this.lblCmdCode.TabIndex = 5;
            this.lblCmdCode.Text = "Command code";

            ///////////////////////////////////
            // txtName

            this.txtName.Location = new Point(79, 67);
            this.txtName.Margin = new Padding(3, 3, 3, 10);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(312, 23);
            this.txtName.TabIndex = 4;
            this.txtName.TextChanged += new EventHandler(txtName_TextChanged);

            ///////////////////////////////////
            // lblName

            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(76, 49);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(39, 15);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Name";

            ///////////////////////////////////
            // txtGateID

            this.txtGateID.Location = new Point(13, 67);
            this.txtGateID.Margin = new Padding(3, 3, 3, 10);
            this.txtGateID.Name = "txtGateID";
            this.txtGateID.ReadOnly = true;
            this.txtGateID.Size = new Size(60, 23);
            this.txtGateID.TabIndex = 3;

            ///////////////////////////////////
            // lblGateID

            this.lblGateID.AutoSize = true;
            this.lblGateID.Location = new Point(10, 49);
            this.lblGateID.Name = "lblGateID";
            this.lblGateID.Size = new Size(45, 15);
            this.lblGateID.TabIndex = 1;
            this.lblGateID.Text = "Gate ID";

            ///////////////////////////////////
            // chkActive

            this.chkActive.AutoSize = true;
            this.chkActive.Location = new Point(13, 22);
            this.chkActive.Margin = new Padding(3, 3, 3, 10);
            this.chkActive.Name = "chkActive";
            this.chkActive.Size = new Size(59, 19);
            this.chkActive.TabIndex = 0;
            this.chkActive.Text = "Active";
            this.chkActive.UseVisualStyleBackColor = true;
            this.chkActive.CheckedChanged += new EventHandler(chkActive_CheckedChanged);

            ///////////////////////////////////
            // CtrlGeneral

            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(gbOptions);
            this.Margin = new Padding(3, 3, 3, 10);
            this.Name = "CtrlGeneral";
            this.Size = new Size(404, 462);

            this.gbOptions.ResumeLayout(false);
            this.gbOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDataLifetime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxQueueSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRemoteArchiveMask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLocalArchiveMask)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
