using System.ComponentModel;

namespace Scada.Server.Modules.MelvoLor.View.Controls
{
    /// <summary>
    /// Represents a control for archive replication options.
    /// <para>Представляет элемент управления для параметров репликации архивов.</para>
    /// </summary>
    partial class CtrlArcReplication
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            gbUploadOptions = new GroupBox();
            btnSelectLocalEventArchiveBit = new Button();
            numLocalEventArchiveBit = new NumericUpDown();
            lblLocalEventArchiveBit = new Label();
            btnSelectLocalHistArchiveBit = new Button();
            numLocalHistArchiveBit = new NumericUpDown();
            lblLocalHistArchiveBit = new Label();
            chkAutoUpload = new CheckBox();
            lblAutoUpload = new Label();
            chkAutoDowload = new CheckBox();
            lblReadingStep = new Label();
            numReadingStep = new NumericUpDown();
            lblMaxDepth = new Label();
            numMaxDepth = new NumericUpDown();
            lblMinDepth = new Label();
            numMinDepth = new NumericUpDown();
            lblDataAvailCnlNum = new Label();
            numDataAvailCnlNum = new NumericUpDown();
            lblRemoteEventArchiveBit = new Label();
            numRemoteEventArchiveBit = new NumericUpDown();
            lblRemoteHistArchiveBit = new Label();
            numRemoteHistArchiveBit = new NumericUpDown();
            chkEnabled = new CheckBox();
            gbReplicationOptions = new GroupBox();
            btnSelectDataAvailCnlNum = new Button();
            lblEnabled = new Label();
            gbDowloadOptions = new GroupBox();
            lblAutoDowload = new Label();
            gbUploadOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numLocalEventArchiveBit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numLocalHistArchiveBit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numReadingStep).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numMaxDepth).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numMinDepth).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numDataAvailCnlNum).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numRemoteEventArchiveBit).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numRemoteHistArchiveBit).BeginInit();
            gbReplicationOptions.SuspendLayout();
            gbDowloadOptions.SuspendLayout();
            SuspendLayout();
            // 
            // gbUploadOptions
            // 
            gbUploadOptions.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gbUploadOptions.Controls.Add(btnSelectLocalEventArchiveBit);
            gbUploadOptions.Controls.Add(numLocalEventArchiveBit);
            gbUploadOptions.Controls.Add(lblLocalEventArchiveBit);
            gbUploadOptions.Controls.Add(btnSelectLocalHistArchiveBit);
            gbUploadOptions.Controls.Add(numLocalHistArchiveBit);
            gbUploadOptions.Controls.Add(lblLocalHistArchiveBit);
            gbUploadOptions.Controls.Add(chkAutoUpload);
            gbUploadOptions.Controls.Add(lblAutoUpload);
            gbUploadOptions.Location = new Point(0, 195);
            gbUploadOptions.Margin = new Padding(3, 3, 3, 10);
            gbUploadOptions.Name = "gbUploadOptions";
            gbUploadOptions.Size = new Size(404, 131);
            gbUploadOptions.TabIndex = 1;
            gbUploadOptions.TabStop = false;
            gbUploadOptions.Text = "Upload";
            // 
            // btnSelectLocalEventArchiveBit
            // 
            btnSelectLocalEventArchiveBit.FlatStyle = FlatStyle.Popup;
            btnSelectLocalEventArchiveBit.Image = Properties.Resources.find;
            btnSelectLocalEventArchiveBit.Location = new Point(368, 80);
            btnSelectLocalEventArchiveBit.Name = "btnSelectLocalEventArchiveBit";
            btnSelectLocalEventArchiveBit.Size = new Size(23, 23);
            btnSelectLocalEventArchiveBit.TabIndex = 7;
            btnSelectLocalEventArchiveBit.UseVisualStyleBackColor = true;
            btnSelectLocalEventArchiveBit.Click += btnSelectLocalEventArchiveBit_Click;
            // 
            // numLocalEventArchiveBit
            // 
            numLocalEventArchiveBit.Location = new Point(291, 80);
            numLocalEventArchiveBit.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            numLocalEventArchiveBit.Name = "numLocalEventArchiveBit";
            numLocalEventArchiveBit.Size = new Size(71, 23);
            numLocalEventArchiveBit.TabIndex = 6;
            numLocalEventArchiveBit.Value = new decimal(new int[] { 4, 0, 0, 0 });
            numLocalEventArchiveBit.ValueChanged += numLocalEventArchiveBit_ValueChanged;
            // 
            // lblLocalEventArchiveBit
            // 
            lblLocalEventArchiveBit.AutoSize = true;
            lblLocalEventArchiveBit.Location = new Point(10, 84);
            lblLocalEventArchiveBit.Name = "lblLocalEventArchiveBit";
            lblLocalEventArchiveBit.Size = new Size(136, 15);
            lblLocalEventArchiveBit.TabIndex = 5;
            lblLocalEventArchiveBit.Text = "Bit of local event archive";
            // 
            // btnSelectLocalHistArchiveBit
            // 
            btnSelectLocalHistArchiveBit.FlatStyle = FlatStyle.Popup;
            btnSelectLocalHistArchiveBit.Image = Properties.Resources.find;
            btnSelectLocalHistArchiveBit.Location = new Point(368, 51);
            btnSelectLocalHistArchiveBit.Name = "btnSelectLocalHistArchiveBit";
            btnSelectLocalHistArchiveBit.Size = new Size(23, 23);
            btnSelectLocalHistArchiveBit.TabIndex = 4;
            btnSelectLocalHistArchiveBit.UseVisualStyleBackColor = true;
            btnSelectLocalHistArchiveBit.Click += btnSelectLocalHistArchiveBit_Click;
            // 
            // numLocalHistArchiveBit
            // 
            numLocalHistArchiveBit.Location = new Point(291, 51);
            numLocalHistArchiveBit.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            numLocalHistArchiveBit.Name = "numLocalHistArchiveBit";
            numLocalHistArchiveBit.Size = new Size(71, 23);
            numLocalHistArchiveBit.TabIndex = 3;
            numLocalHistArchiveBit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numLocalHistArchiveBit.ValueChanged += numLocalHistArchiveBit_ValueChanged;
            // 
            // lblLocalHistArchiveBit
            // 
            lblLocalHistArchiveBit.AutoSize = true;
            lblLocalHistArchiveBit.Location = new Point(10, 55);
            lblLocalHistArchiveBit.Name = "lblLocalHistArchiveBit";
            lblLocalHistArchiveBit.Size = new Size(155, 15);
            lblLocalHistArchiveBit.TabIndex = 2;
            lblLocalHistArchiveBit.Text = "Bit of local historical archive";
            // 
            // chkAutoUpload
            // 
            chkAutoUpload.AutoSize = true;
            chkAutoUpload.Location = new Point(376, 26);
            chkAutoUpload.Name = "chkAutoUpload";
            chkAutoUpload.Size = new Size(15, 14);
            chkAutoUpload.TabIndex = 1;
            chkAutoUpload.UseVisualStyleBackColor = true;
            chkAutoUpload.CheckedChanged += chkAutoUpload_CheckedChanged;
            // 
            // lblAutoUpload
            // 
            lblAutoUpload.AutoSize = true;
            lblAutoUpload.Location = new Point(10, 26);
            lblAutoUpload.Name = "lblAutoUpload";
            lblAutoUpload.Size = new Size(121, 15);
            lblAutoUpload.TabIndex = 0;
            lblAutoUpload.Text = "Automatically upload";
            // 
            // chkAutoDowload
            // 
            chkAutoDowload.AutoSize = true;
            chkAutoDowload.Location = new Point(376, 26);
            chkAutoDowload.Name = "chkAutoDowload";
            chkAutoDowload.Size = new Size(15, 14);
            chkAutoDowload.TabIndex = 1;
            chkAutoDowload.UseVisualStyleBackColor = true;
            chkAutoDowload.CheckedChanged += chkAutoDowload_CheckedChanged;
            // 
            // lblReadingStep
            // 
            lblReadingStep.AutoSize = true;
            lblReadingStep.Location = new Point(10, 142);
            lblReadingStep.Name = "lblReadingStep";
            lblReadingStep.Size = new Size(98, 15);
            lblReadingStep.TabIndex = 9;
            lblReadingStep.Text = "Reading step, sec";
            // 
            // numReadingStep
            // 
            numReadingStep.Location = new Point(291, 138);
            numReadingStep.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            numReadingStep.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numReadingStep.Name = "numReadingStep";
            numReadingStep.Size = new Size(100, 23);
            numReadingStep.TabIndex = 10;
            numReadingStep.Value = new decimal(new int[] { 60, 0, 0, 0 });
            numReadingStep.ValueChanged += numReadingStep_ValueChanged;
            // 
            // lblMaxDepth
            // 
            lblMaxDepth.AutoSize = true;
            lblMaxDepth.Location = new Point(10, 113);
            lblMaxDepth.Name = "lblMaxDepth";
            lblMaxDepth.Size = new Size(116, 15);
            lblMaxDepth.TabIndex = 7;
            lblMaxDepth.Text = "Maximum depth,sec";
            // 
            // numMaxDepth
            // 
            numMaxDepth.Location = new Point(291, 109);
            numMaxDepth.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            numMaxDepth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numMaxDepth.Name = "numMaxDepth";
            numMaxDepth.Size = new Size(100, 23);
            numMaxDepth.TabIndex = 8;
            numMaxDepth.Value = new decimal(new int[] { 3600, 0, 0, 0 });
            numMaxDepth.ValueChanged += numMaxDepth_ValueChanged;
            // 
            // lblMinDepth
            // 
            lblMinDepth.AutoSize = true;
            lblMinDepth.Location = new Point(10, 84);
            lblMinDepth.Name = "lblMinDepth";
            lblMinDepth.Size = new Size(117, 15);
            lblMinDepth.TabIndex = 5;
            lblMinDepth.Text = "Minimum depth, sec";
            // 
            // numMinDepth
            // 
            numMinDepth.Location = new Point(291, 80);
            numMinDepth.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            numMinDepth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            numMinDepth.Name = "numMinDepth";
            numMinDepth.Size = new Size(100, 23);
            numMinDepth.TabIndex = 6;
            numMinDepth.Value = new decimal(new int[] { 10, 0, 0, 0 });
            numMinDepth.ValueChanged += numMinDepth_ValueChanged;
            // 
            // lblDataAvailCnlNum
            // 
            lblDataAvailCnlNum.AutoSize = true;
            lblDataAvailCnlNum.Location = new Point(10, 55);
            lblDataAvailCnlNum.Name = "lblDataAvailCnlNum";
            lblDataAvailCnlNum.RightToLeft = RightToLeft.No;
            lblDataAvailCnlNum.Size = new Size(192, 15);
            lblDataAvailCnlNum.TabIndex = 2;
            lblDataAvailCnlNum.Text = "Channel indicating data availability";
            // 
            // numDataAvailCnlNum
            // 
            numDataAvailCnlNum.Location = new Point(291, 51);
            numDataAvailCnlNum.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            numDataAvailCnlNum.Name = "numDataAvailCnlNum";
            numDataAvailCnlNum.Size = new Size(71, 23);
            numDataAvailCnlNum.TabIndex = 3;
            numDataAvailCnlNum.ValueChanged += numDataAvailCnlNum_ValueChanged;
            // 
            // lblRemoteEventArchiveBit
            // 
            lblRemoteEventArchiveBit.AutoSize = true;
            lblRemoteEventArchiveBit.Location = new Point(10, 84);
            lblRemoteEventArchiveBit.Name = "lblRemoteEventArchiveBit";
            lblRemoteEventArchiveBit.Size = new Size(149, 15);
            lblRemoteEventArchiveBit.TabIndex = 4;
            lblRemoteEventArchiveBit.Text = "Bit of remote event archive";
            // 
            // numRemoteEventArchiveBit
            // 
            numRemoteEventArchiveBit.Location = new Point(291, 80);
            numRemoteEventArchiveBit.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            numRemoteEventArchiveBit.Name = "numRemoteEventArchiveBit";
            numRemoteEventArchiveBit.Size = new Size(100, 23);
            numRemoteEventArchiveBit.TabIndex = 5;
            numRemoteEventArchiveBit.Value = new decimal(new int[] { 4, 0, 0, 0 });
            numRemoteEventArchiveBit.ValueChanged += numRemoteEventArchiveBit_ValueChanged;
            // 
            // lblRemoteHistArchiveBit
            // 
            lblRemoteHistArchiveBit.AutoSize = true;
            lblRemoteHistArchiveBit.Location = new Point(10, 55);
            lblRemoteHistArchiveBit.Name = "lblRemoteHistArchiveBit";
            lblRemoteHistArchiveBit.Size = new Size(168, 15);
            lblRemoteHistArchiveBit.TabIndex = 2;
            lblRemoteHistArchiveBit.Text = "Bit of remote historical archive";
            // 
            // numRemoteHistArchiveBit
            // 
            numRemoteHistArchiveBit.Location = new Point(291, 51);
            numRemoteHistArchiveBit.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            numRemoteHistArchiveBit.Name = "numRemoteHistArchiveBit";
            numRemoteHistArchiveBit.Size = new Size(100, 23);
            numRemoteHistArchiveBit.TabIndex = 3;
            numRemoteHistArchiveBit.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numRemoteHistArchiveBit.ValueChanged += numRemoteHistArchiveBit_ValueChanged;
            // 
            // chkEnabled
            // 
            chkEnabled.AutoSize = true;
            chkEnabled.Location = new Point(376, 26);
            chkEnabled.Name = "chkEnabled";
            chkEnabled.Size = new Size(15, 14);
            chkEnabled.TabIndex = 1;
            chkEnabled.UseVisualStyleBackColor = true;
            chkEnabled.CheckedChanged += chkEnabled_CheckedChanged;
            // 
            // gbReplicationOptions
            // 
            gbReplicationOptions.Controls.Add(numReadingStep);
            gbReplicationOptions.Controls.Add(lblReadingStep);
            gbReplicationOptions.Controls.Add(numMaxDepth);
            gbReplicationOptions.Controls.Add(lblMaxDepth);
            gbReplicationOptions.Controls.Add(numMinDepth);
            gbReplicationOptions.Controls.Add(lblMinDepth);
            gbReplicationOptions.Controls.Add(btnSelectDataAvailCnlNum);
            gbReplicationOptions.Controls.Add(numDataAvailCnlNum);
            gbReplicationOptions.Controls.Add(lblDataAvailCnlNum);
            gbReplicationOptions.Controls.Add(chkEnabled);
            gbReplicationOptions.Controls.Add(lblEnabled);
            gbReplicationOptions.Dock = DockStyle.Top;
            gbReplicationOptions.Location = new Point(0, 0);
            gbReplicationOptions.Name = "gbReplicationOptions";
            gbReplicationOptions.Size = new Size(404, 191);
            gbReplicationOptions.TabIndex = 0;
            gbReplicationOptions.TabStop = false;
            gbReplicationOptions.Text = "Archive Replication Options";
            // 
            // btnSelectDataAvailCnlNum
            // 
            btnSelectDataAvailCnlNum.FlatStyle = FlatStyle.Popup;
            btnSelectDataAvailCnlNum.Image = Properties.Resources.find;
            btnSelectDataAvailCnlNum.Location = new Point(368, 51);
            btnSelectDataAvailCnlNum.Name = "btnSelectDataAvailCnlNum";
            btnSelectDataAvailCnlNum.Size = new Size(23, 23);
            btnSelectDataAvailCnlNum.TabIndex = 4;
            btnSelectDataAvailCnlNum.UseVisualStyleBackColor = true;
            btnSelectDataAvailCnlNum.Click += btnSelectDataAvailCnlNum_Click;
            // 
            // lblEnabled
            // 
            lblEnabled.AutoSize = true;
            lblEnabled.Location = new Point(10, 26);
            lblEnabled.Name = "lblEnabled";
            lblEnabled.Size = new Size(49, 15);
            lblEnabled.TabIndex = 0;
            lblEnabled.Text = "Enabled";
            // 
            // gbDowloadOptions
            // 
            gbDowloadOptions.Controls.Add(numRemoteEventArchiveBit);
            gbDowloadOptions.Controls.Add(lblRemoteEventArchiveBit);
            gbDowloadOptions.Controls.Add(numRemoteHistArchiveBit);
            gbDowloadOptions.Controls.Add(lblRemoteHistArchiveBit);
            gbDowloadOptions.Controls.Add(chkAutoDowload);
            gbDowloadOptions.Controls.Add(lblAutoDowload);
            gbDowloadOptions.Dock = DockStyle.Bottom;
            gbDowloadOptions.Location = new Point(0, 331);
            gbDowloadOptions.Name = "gbDowloadOptions";
            gbDowloadOptions.Size = new Size(404, 131);
            gbDowloadOptions.TabIndex = 2;
            gbDowloadOptions.TabStop = false;
            gbDowloadOptions.Text = "Dowload";
            // 
            // lblAutoDowload
            // 
            lblAutoDowload.AutoSize = true;
            lblAutoDowload.Location = new Point(10, 26);
            lblAutoDowload.Name = "lblAutoDowload";
            lblAutoDowload.Size = new Size(130, 15);
            lblAutoDowload.TabIndex = 0;
            lblAutoDowload.Text = "Automatically dowload";
            // 
            // CtrlArcReplication
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gbDowloadOptions);
            Controls.Add(gbUploadOptions);
            Controls.Add(gbReplicationOptions);
            Margin = new Padding(3, 3, 3, 10);
            Name = "CtrlArcReplication";
            Size = new Size(404, 462);
            gbUploadOptions.ResumeLayout(false);
            gbUploadOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numLocalEventArchiveBit).EndInit();
            ((System.ComponentModel.ISupportInitialize)numLocalHistArchiveBit).EndInit();
            ((System.ComponentModel.ISupportInitialize)numReadingStep).EndInit();
            ((System.ComponentModel.ISupportInitialize)numMaxDepth).EndInit();
            ((System.ComponentModel.ISupportInitialize)numMinDepth).EndInit();
            ((System.ComponentModel.ISupportInitialize)numDataAvailCnlNum).EndInit();
            ((System.ComponentModel.ISupportInitialize)numRemoteEventArchiveBit).EndInit();
            ((System.ComponentModel.ISupportInitialize)numRemoteHistArchiveBit).EndInit();
            gbReplicationOptions.ResumeLayout(false);
            gbReplicationOptions.PerformLayout();
            gbDowloadOptions.ResumeLayout(false);
            gbDowloadOptions.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private GroupBox gbUploadOptions;
        private CheckBox chkEnabled;
        private Label lblLocalHistArchiveBit;
        private NumericUpDown numLocalHistArchiveBit;
        private Label lblLocalEventArchiveBit;
        private NumericUpDown numLocalEventArchiveBit;
        private Label lblRemoteHistArchiveBit;
        private NumericUpDown numRemoteHistArchiveBit;
        private Label lblRemoteEventArchiveBit;
        private NumericUpDown numRemoteEventArchiveBit;
        private Label lblReadingStep;
        private NumericUpDown numReadingStep;
        private Label lblMaxDepth;
        private NumericUpDown numMaxDepth;
        private Label lblMinDepth;
        private NumericUpDown numMinDepth;
        private Label lblDataAvailCnlNum;
        private NumericUpDown numDataAvailCnlNum;
        private CheckBox chkAutoDowload;
        private CheckBox chkAutoUpload;
        private GroupBox gbReplicationOptions;
        private GroupBox gbDowloadOptions;
        private Label lblEnabled;
        private Label lblAutoUpload;
        private Label lblAutoDowload;
        private Button btnSelectLocalEventArchiveBit;
        private Button btnSelectLocalHistArchiveBit;
        private Button btnSelectDataAvailCnlNum;
    }
}
