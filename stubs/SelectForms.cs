// Stand-in for the host's library: the bitmask, bit and channel selection dialogs.
using Scada.Data.Models;

namespace Scada.Forms.Forms
{
    /// <summary>
    /// Represents a dialog that lists items with OK and Cancel buttons.
    /// </summary>
    public class FrmListDialog : Form
    {
        /// <summary>
        /// Initializes a new instance of the class with the list box.
        /// </summary>
        protected FrmListDialog(ListBox listBox, string text)
        {
            Button btnOK = new() { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Button btnCancel = new() { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            listBox.Name = "lbItems";
            listBox.Dock = DockStyle.Fill;
            Controls.Add(listBox);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            ClientSize = new Size(300, 400);
            StartPosition = FormStartPosition.CenterParent;
            Text = text;
            Load += (sender, e) => ShowItems();
            FormClosed += (sender, e) =>
            {
                if (DialogResult == DialogResult.OK)
                    ApplyItems();
            };
        }

        /// <summary>
        /// Fills the list when the form loads.
        /// </summary>
        protected virtual void ShowItems()
        {
        }

        /// <summary>
        /// Takes the selection when the form closes with OK.
        /// </summary>
        protected virtual void ApplyItems()
        {
        }
    }

    /// <summary>
    /// Represents a dialog with a check box a bit.
    /// </summary>
    public class FrmBitmask : FrmListDialog
    {
        private readonly CheckedListBox clbBits;

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public FrmBitmask() : base(new CheckedListBox { CheckOnClick = true }, "Bitmask")
        {
            clbBits = (CheckedListBox)Controls["lbItems"];
        }

        /// <summary>
        /// Gets or sets the bits to choose from.
        /// </summary>
        public IList<BitItem> MaskBits { get; set; }

        /// <summary>
        /// Gets or sets the mask.
        /// </summary>
        public int MaskValue { get; set; }

        /// <inheritdoc/>
        protected override void ShowItems()
        {
            foreach (BitItem bitItem in MaskBits ?? [])
            {
                clbBits.Items.Add(bitItem, (MaskValue >> bitItem.Bit & 1) > 0);
            }
        }

        /// <inheritdoc/>
        protected override void ApplyItems()
        {
            MaskValue = clbBits.CheckedItems.Cast<BitItem>().Aggregate(0, (mask, bitItem) => mask | 1 << bitItem.Bit);
        }
    }

    /// <summary>
    /// Represents a dialog to pick one bit.
    /// </summary>
    public class FrmBitSelect : FrmListDialog
    {
        private readonly ListBox lbBits;

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public FrmBitSelect() : base(new ListBox(), "Bit")
        {
            lbBits = (ListBox)Controls["lbItems"];
        }

        /// <summary>
        /// Gets or sets the bits to choose from.
        /// </summary>
        public IList<BitItem> Bits { get; set; }

        /// <summary>
        /// Gets or sets the selected bit.
        /// </summary>
        public int SelectedBit { get; set; }

        /// <inheritdoc/>
        protected override void ShowItems()
        {
            foreach (BitItem bitItem in Bits ?? [])
            {
                lbBits.Items.Add(bitItem);

                if (bitItem.Bit == SelectedBit)
                    lbBits.SelectedItem = bitItem;
            }
        }

        /// <inheritdoc/>
        protected override void ApplyItems()
        {
            if (lbBits.SelectedItem is BitItem bitItem)
                SelectedBit = bitItem.Bit;
        }
    }

    /// <summary>
    /// Represents a dialog to pick channels.
    /// </summary>
    public class FrmCnlSelect : FrmListDialog
    {
        private readonly ListBox lbCnls;
        private readonly ConfigDataset configDataset;

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public FrmCnlSelect(ConfigDataset configDataset) : base(new ListBox(), "Channel")
        {
            lbCnls = (ListBox)Controls["lbItems"];
            this.configDataset = configDataset;
        }

        /// <summary>
        /// Gets or sets a value indicating whether several channels can be picked.
        /// </summary>
        public bool MultiSelect { get; set; }

        /// <summary>
        /// Gets or sets the selected channel number.
        /// </summary>
        public int SelectedCnlNum { get; set; }

        /// <inheritdoc/>
        protected override void ShowItems()
        {
            lbCnls.SelectionMode = MultiSelect ? SelectionMode.MultiExtended : SelectionMode.One;
            lbCnls.DisplayMember = nameof(Cnl.Name);

            foreach (Cnl cnl in configDataset.CnlTable)
            {
                lbCnls.Items.Add(cnl);

                if (cnl.CnlNum == SelectedCnlNum)
                    lbCnls.SelectedItem = cnl;
            }
        }

        /// <inheritdoc/>
        protected override void ApplyItems()
        {
            if (lbCnls.SelectedItem is Cnl cnl)
                SelectedCnlNum = cnl.CnlNum;
        }
    }
}
