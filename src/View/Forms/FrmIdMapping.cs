/*
 * A dialog that edits two ID lists, local and remote, written as range strings such as "1 - 5,
 * 10". On load it fills the text boxes from RangeLocal and RangeRemote. OK parses both boxes into
 * the result fields and rejects empty text, unparsable ranges or lists of unequal length. Only
 * after that does it replace the contents of the two collections in place and set DialogResult.OK.
 */
using Scada.Forms;
using Scada.Lang;
using System.ComponentModel;
using System.Text;

namespace Scada.Server.Modules.MelvoLor.View.Forms
{
    public class FrmIdMapping : Form
    {
        /// <summary>
        /// Parsed IDs are stored by ValidateControls and read by btnOK_Click, so the text is parsed
        /// only once.
        /// </summary>
        private IList<int> resultRangeLocal;
        private IList<int> resultRangeRemote;
        private IContainer components;
        private Button btnCancel;
        private Button btnOK;
        private Label lblExample;
        private TextBox txtRangeLocal;
        private Label lblParamLocal;
        private Label lblParamRemote;
        private TextBox txtRangeRemote;
        private TableLayoutPanel tableLayoutPanel;
        private Panel pnlLocal;
        private Panel pnlRemote;

        public FrmIdMapping()
        {
            InitializeComponent();
            RangeLocal = null;
            RangeRemote = null;
        }

        public ICollection<int> RangeLocal { get; set; }
        public ICollection<int> RangeRemote { get; set; }

        private bool ValidateControls()
        {
            StringBuilder errors = new StringBuilder();

            if (txtRangeLocal.Text == "")
                ScadaUiUtils.AppendError(errors, lblParamLocal, CommonPhrases.NonemptyRequired);

            if (!ScadaUtils.ParseRange(txtRangeLocal.Text, true, true, out resultRangeLocal))
                ScadaUiUtils.AppendError(errors, lblParamLocal, CommonPhrases.ValidRangeRequired);

            if (txtRangeRemote.Text == "")
                ScadaUiUtils.AppendError(errors, lblParamRemote, CommonPhrases.NonemptyRequired);

            if (!ScadaUtils.ParseRange(txtRangeRemote.Text, true, true, out resultRangeRemote))
                ScadaUiUtils.AppendError(errors, lblParamRemote, CommonPhrases.ValidRangeRequired);

            // Both lists must hold the same number of IDs. For example, "1 - 5" gives five IDs and
            // "10, 11" gives two, so it fails. The empty-text checks skip this case because that
            // error is already reported.
            if (resultRangeLocal != null && resultRangeRemote != null && resultRangeLocal.Count != resultRangeRemote.Count 
                && txtRangeLocal.Text != "" && txtRangeRemote.Text != "")
                ScadaUiUtils.AppendError(errors, lblParamRemote, CommonPhrases.ValidRangeRequired);

            if (errors.Length > 0)
            {
                ScadaUiUtils.ShowError(CommonPhrases.CorrectErrors + Environment.NewLine + errors);
                return false;
            }
            else
            {
                return true;
            }
        }

        private void FrmIdMapping_Load(object sender, EventArgs e)
        {
            FormTranslator.Translate(this, GetType().FullName);

            // Null properties become empty lists, so ToRangeString and the later Clear calls have
            // a collection to work on.
            if (RangeLocal == null)
                RangeLocal = new List<int>();

            if (RangeRemote == null)
                RangeRemote = new List<int>();

            txtRangeLocal.Text = RangeLocal.ToRangeString();
            txtRangeRemote.Text = RangeRemote.ToRangeString();
            txtRangeLocal.Select();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (ValidateControls())
            {
                // Clearing and refilling keeps the instance the caller passed in, so the caller
                // sees the new values.
                RangeLocal.Clear();
                RangeRemote.Clear();

                foreach (int id in resultRangeLocal)
                    RangeLocal.Add(id);

                foreach (int id in resultRangeRemote)
                    RangeRemote.Add(id);

                // Setting DialogResult closes the modal dialog; on failed validation the form
                // stays open.
                DialogResult = DialogResult.OK;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the local and remote panels in a two-row table, makes OK the accept button and
        /// Cancel the cancel button, and wires the Load and OK click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            btnCancel = new Button();
            btnOK = new Button();
            lblExample = new Label();
            txtRangeLocal = new TextBox();
            lblParamLocal = new Label();
            lblParamRemote = new Label();
            txtRangeRemote = new TextBox();
            tableLayoutPanel = new TableLayoutPanel();
            pnlRemote = new Panel();
            pnlLocal = new Panel();
            tableLayoutPanel.SuspendLayout();
            pnlRemote.SuspendLayout();
            pnlLocal.SuspendLayout();
            SuspendLayout();

            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(247, 250);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;

            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new Point(166, 250);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 5;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);

            lblExample.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblExample.AutoSize = true;
            lblExample.ForeColor = SystemColors.GrayText;
            lblExample.Location = new Point(9, 232);
            lblExample.Name = "lblExample";
            lblExample.Size = new Size(119, 15);
            lblExample.TabIndex = 4;
            lblExample.Text = "For example: 1 - 5, 10";

            txtRangeLocal.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtRangeLocal.Location = new Point(12, 27);
            txtRangeLocal.Multiline = true;
            txtRangeLocal.Name = "txtRangeLocal";
            txtRangeLocal.ScrollBars = ScrollBars.Vertical;
            txtRangeLocal.Size = new Size(310, 87);
            txtRangeLocal.TabIndex = 1;

            lblParamLocal.AutoSize = true;
            lblParamLocal.Location = new Point(9, 9);
            lblParamLocal.Name = "lblParamLocal";
            lblParamLocal.Size = new Size(54, 15);
            lblParamLocal.TabIndex = 0;
            lblParamLocal.Text = "Local IDs";

            lblParamRemote.AutoSize = true;
            lblParamRemote.Location = new Point(9, 9);
            lblParamRemote.Name = "lblParamRemote";
            lblParamRemote.Size = new Size(67, 15);
            lblParamRemote.TabIndex = 2;
            lblParamRemote.Text = "Remote IDs";

            txtRangeRemote.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtRangeRemote.Location = new Point(12, 27);
            txtRangeRemote.Multiline = true;
            txtRangeRemote.Name = "txtRangeRemote";
            txtRangeRemote.ScrollBars = ScrollBars.Vertical;
            txtRangeRemote.Size = new Size(310, 87);
            txtRangeRemote.TabIndex = 3;

            tableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel.Controls.Add(pnlRemote, 0, 1);
            tableLayoutPanel.Controls.Add(pnlLocal, 0, 0);
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Margin = new Padding(0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 2;
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel.Size = new Size(334, 229);
            tableLayoutPanel.TabIndex = 0;

            pnlRemote.Controls.Add(txtRangeRemote);
            pnlRemote.Controls.Add(lblParamRemote);
            pnlRemote.Dock = DockStyle.Fill;
            pnlRemote.Location = new Point(0, 114);
            pnlRemote.Margin = new Padding(0);
            pnlRemote.Name = "pnlRemote";
            pnlRemote.Size = new Size(334, 115);
            pnlRemote.TabIndex = 0;

            pnlLocal.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlLocal.Controls.Add(txtRangeLocal);
            pnlLocal.Controls.Add(lblParamLocal);
            pnlLocal.Location = new Point(0, 0);
            pnlLocal.Margin = new Padding(0);
            pnlLocal.Name = "pnlLocal";
            pnlLocal.Size = new Size(334, 114);
            pnlLocal.TabIndex = 0;

            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(334, 285);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            Controls.Add(lblExample);
            Controls.Add(tableLayoutPanel);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(300, 250);
            Name = "FrmIdMapping";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "ID Mapping";
            Load += new EventHandler(FrmIdMapping_Load);
            tableLayoutPanel.ResumeLayout(false);
            pnlRemote.ResumeLayout(false);
            pnlRemote.PerformLayout();
            pnlLocal.ResumeLayout(false);
            pnlLocal.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
