/*
 * Drives the module configuration form through its option editors as a user would, then saves and
 * reads the file back to check what reached the gate's configuration. TestHost.OpenForm provides
 * the form together with the file it edits, and form.Select shows the editor for a position in the
 * tree. TestHost.Answer runs an action that opens a window and hands that window to a callback.
 * Check toggles boxes instead of setting them, so the expected values in these tests are the
 * opposite of each box's starting state.
 */
using Scada.Lang;
using Scada.Server.Modules.MelvoLor.Config;
using Scada.Server.Modules.MelvoLor.View.Forms;
using System.Reflection;

namespace Scada.Server.Modules.MelvoLor.Tests
{
    /// <summary>
    /// Tests of the option editors of the configuration form.
    /// </summary>
    public class EditorTests
    {
        /// <summary>
        /// Saves the form and loads back the only gate.
        /// </summary>
        private static GateConfig SaveAndLoad(FrmModuleConfig form, string fileName)
        {
            // Saving goes through the form, so the test covers the editors writing back into the
            // gate as well as the file format; the result is read back through TestHost.LoadConfig
            // instead of from the form's objects.
            form.Save();
            return Assert.Single(TestHost.LoadConfig(fileName).Gates);
        }

        /// <summary>
        /// Checks the check boxes of the editor.
        /// </summary>
        private static void Check(Control editor, params string[] names)
        {
            foreach (string name in names)
            {
                CheckBox checkBox = editor.Find<CheckBox>(name);
                // Toggles, so Active, which starts true, is expected to be false after one call;
                // naming the same box twice would undo the change.
                checkBox.Checked = !checkBox.Checked;
            }
        }

        [Fact]
        public void GeneralOptionsWriteToGateAndMaskDialogsListArchivesAndRemoteBits()
        {
            using FrmModuleConfig form = TestHost.OpenForm(out string fileName, "A");
            Control editor = form.Find<Control>("ctrlGeneral");
            List<string> localBits = null;
            int remoteBitCount = 0;

            form.Select(0, 0);
            form.GateName().Text = "North";
            Check(editor, "chkActive");
            editor.Find<TextBox>("txtCmdCode").Text = "NorthCmd";
            editor.Find<NumericUpDown>("numMaxQueueSize").Value = 50;
            editor.Find<NumericUpDown>("numDataLifetime").Value = 70;
            // The dialog is expected to list the archives with their bit numbers, [1] Minute and
            // [4] Events, so checking index 1 sets bit 4, and the saved mask is expected to be 1
            // << 4 = 16.
            TestHost.Answer(editor.Find<Button>("btnSelectLocalArchiveMask").PerformClick, dialog =>
            {
                CheckedListBox bits = dialog.Find<CheckedListBox>("lbItems");
                localBits = bits.Items.Cast<object>().Select(item => item.ToString()).ToList();
                bits.SetItemChecked(1, true);
                dialog.ClickButton("OK");
            });
            // The remote list is expected to offer 31 bits; the expected mask 1 << 30 | 1 =
            // 1073741825 means that item indexes 0 and 30 stand for bits 0 and 30 here.
            TestHost.Answer(editor.Find<Button>("btnSelectRemoteArchiveMask").PerformClick, dialog =>
            {
                CheckedListBox bits = dialog.Find<CheckedListBox>("lbItems");
                remoteBitCount = bits.Items.Count;
                bits.SetItemChecked(0, true);
                bits.SetItemChecked(30, true);
                dialog.ClickButton("OK");
            });

            // The tree node's text is expected to follow the name box before any save.
            Assert.Equal("[1] North", form.Tree().Nodes[0].Text);
            Assert.Equal(["[1] Minute", "[4] Events"], localBits);
            Assert.Equal(31, remoteBitCount);
            GeneralOptions options = SaveAndLoad(form, fileName).GeneralOptions;
            Assert.Equal("North", options.Name);
            Assert.False(options.Active);
            Assert.Equal("NorthCmd", options.CmdCode);
            Assert.Equal(50, options.MaxQueueSize);
            Assert.Equal(70, options.DataLifetime);
            Assert.Equal(1 << 4, options.LocalArchiveMask);
            Assert.Equal(1 << 30 | 1, options.RemoteArchiveMask);
        }

        [Fact]
        public void ConnectionOptionsAreSavedAndLoadedBack()
        {
            using FrmModuleConfig form = TestHost.OpenForm(out string fileName, "A");
            Control editor = form.Find<Control>("ctrlClientConnection");

            form.Select(0, 1);
            editor.Find<TextBox>("txtHost").Text = "127.0.0.1";
            editor.Find<NumericUpDown>("numPort").Value = 10008;
            editor.Find<TextBox>("txtUsername").Text = "operator";
            editor.Find<TextBox>("txtPassword").Text = "pass";
            editor.Find<NumericUpDown>("numTimeout").Value = 3000;

            // The edits are expected to enable Save, which shows that they marked the form as
            // changed.
            Assert.True(form.Find<Button>("btnSave").Enabled);
            Client.ConnectionOptions options = SaveAndLoad(form, fileName).ConnectionOptions;
            Assert.Equal("127.0.0.1", options.Host);
            Assert.Equal(10008, options.Port);
            Assert.Equal("operator", options.Username);
            Assert.Equal("pass", options.Password);
            Assert.Equal(3000, options.Timeout);
        }

        [Fact]
        public void MappingCommandsKeepRowsAndListInStep()
        {
            using FrmModuleConfig form = TestHost.OpenForm(out string fileName, "A");
            Control editor = form.Find<Control>("ctrlMapping");
            ListView rows = editor.Find<ListView>("lvMappingItems");

            // Each call must open a dialog, which is why Answer's result is required to be
            // non-null; the row text later shown is the local range as typed, for example "6, 8".
            void EnterRanges(Action action, string local, string remote)
            {
                Assert.NotNull(TestHost.Answer(action, dialog =>
                {
                    dialog.Find<TextBox>("txtRangeLocal").Text = local;
                    dialog.Find<TextBox>("txtRangeRemote").Text = remote;
                    dialog.ClickButton("OK");
                }));
            }

            form.Select(0, 2, 0);
            EnterRanges(editor.Find<Button>("btnAddMapItem").PerformClick, "1-3", "11-13");
            EnterRanges(editor.Find<Button>("btnAddMapItem").PerformClick, "5", "15");
            // The rows so far are 1-3 and 5; moving 5 up gives [5, 1-3], and the double-click
            // below then edits the still selected 5 into 6, 8.
            editor.Find<Button>("btnMoveUp").PerformClick();
            // OnDoubleClick is protected, so reflection raises the double-click on the list as a
            // user's double-click would.
            EnterRanges(() => typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(rows, [EventArgs.Empty]), "6, 8", "16, 18");
            editor.Find<Button>("btnMoveDown").PerformClick();
            Assert.Equal(["1-3", "6, 8"], rows.Items.Cast<ListViewItem>().Select(row => row.Text));
            // Edit changes the selected second row, 6, 8, into 7; moving it up gives [7, 1-3], and
            // selecting the 1-3 row and deleting is expected to leave only 7.
            EnterRanges(editor.Find<Button>("btnEdit").PerformClick, "7", "17");
            editor.Find<Button>("btnMoveUp").PerformClick();
            rows.Items[1].Selected = true;
            editor.Find<Button>("btnDelete").PerformClick();

            Assert.Equal(["7"], rows.Items.Cast<ListViewItem>().Select(row => row.Text));
            // A single 7 → 17 mapping after reload shows that the list behind the rows kept pace
            // with every add, move, edit and delete.
            MappingItem item = Assert.Single(SaveAndLoad(form, fileName).MappingOptions.ChannelMappings);
            Assert.Equal([7], item.LocalIDs);
            Assert.Equal([17], item.RemoteIDs);
        }

        [Theory]
        [InlineData("", "1", nameof(CommonPhrases.NonemptyRequired))]
        [InlineData("1-x", "1", nameof(CommonPhrases.ValidRangeRequired))]
        [InlineData("1-2", "5", nameof(CommonPhrases.ValidRangeRequired))]
        public void IdMappingShowsOneErrorAndStaysOpen(string local, string remote, string phraseName)
        {
            // The list starts as [9] so the test can check that a failed validation leaves the
            // caller's list untouched.
            List<int> localIDs = [9];
            using FrmIdMapping form = new() { RangeLocal = localIDs };
            form.Show();
            form.Find<TextBox>("txtRangeLocal").Text = local;
            form.Find<TextBox>("txtRangeRemote").Text = remote;

            // Answer returns the message box text; the callback closes the box so that the click
            // can finish.
            string error = TestHost.Answer(form.Find<Button>("btnOK").PerformClick, messageBox => messageBox.Close());

            string phrase = (string)typeof(CommonPhrases).GetProperty(phraseName).GetValue(null);
            // Among the non-blank lines after the first, exactly one must hold the expected
            // phrase; the pair 1-2 and 5 parses on each side but differs in count (two IDs against
            // one) and is expected to report ValidRangeRequired.
            Assert.Single(error.Split('\n').Skip(1).Where(line => line.Trim() != ""), line => line.Contains(phrase));
            // None means the OK click did not close the dialog, so the user can correct the input.
            Assert.Equal(DialogResult.None, form.DialogResult);
            Assert.Equal([9], localIDs);
        }

        [Fact]
        public void TransferEditorsWriteTheirOptions()
        {
            using FrmModuleConfig form = TestHost.OpenForm(out string fileName, "A");
            Control curData = form.Find<Control>("ctrlCurDataTransfer");
            Control inCmd = form.Find<Control>("ctrlInCmdTransfer");

            form.Select(0, 3, 0);
            // One toggle each turns Enabled, which starts on, off and turns the other options on,
            // as the expected [false, true, true, true, true, true] shows.
            Check(curData, "chkEnabled", "chkUseRawData", "chkApplyFormulas", "chkEnableEvents", "chkSkipUnchanged", "chkIncludeCalculated");
            // Index 1 of the trigger list is expected to map to TransferTrigger.OnTimer.
            curData.Find<ComboBox>("cbTrigger").SelectedIndex = 1;
            curData.Find<NumericUpDown>("numTimerPeriod").Value = 5;
            curData.Find<NumericUpDown>("numAllDataPeriod").Value = 7;
            form.Select(0, 3, 1);
            Check(form.Find<Control>("ctrlHistDataTransfer"), "chkEnabled", "chkUseRawData", "chkApplyFormulas");
            form.Select(0, 3, 2);
            Check(form.Find<Control>("ctrlEventTransfer"), "chkEnabled", "chkTransferAck");
            form.Select(0, 3, 3);
            Check(inCmd, "chkEnabled", "chkApplyFormulas");
            inCmd.Find<NumericUpDown>("numPollingRate").Value = 300;
            form.Select(0, 3, 4);
            Check(form.Find<Control>("ctrlOutCmdTransfer"), "chkEnabled");

            TransferOptions options = SaveAndLoad(form, fileName).TransferOptions;
            CurDataTransferOptions cur = options.CurDataTransferOptions;
            Assert.Equal([false, true, true, true, true, true],
                [cur.Enabled, cur.UseRawData, cur.ApplyFormulas, cur.EnableEvents, cur.SkipUnchanged, cur.IncludeCalculated]);
            Assert.Equal(TransferTrigger.OnTimer, cur.Trigger);
            Assert.Equal([5, 7], [cur.TimerPeriod, cur.AllDataPeriod]);
            HistDataTransferOptions hist = options.HistDataTransferOptions;
            Assert.Equal([false, true, true], [hist.Enabled, hist.UseRawData, hist.ApplyFormulas]);
            Assert.Equal([false, true], [options.EventTransferOptions.Enabled, options.EventTransferOptions.TransferAck]);
            Assert.Equal([false, true], [options.InCmdTransferOptions.Enabled, options.InCmdTransferOptions.ApplyFormulas]);
            Assert.Equal(300, options.InCmdTransferOptions.PollingRate);
            Assert.False(options.OutCmdTransferOptions.Enabled);
        }

        [Fact]
        public void ArcReplicationEditorAndPickersSetTheirValues()
        {
            using FrmModuleConfig form = TestHost.OpenForm(out string fileName, "A");
            Control editor = form.Find<Control>("ctrlArcReplication");

            void Pick(string buttonName, int index)
            {
                // Selects an item by index in the picker's list and confirms it; Answer must
                // return non-null, so the button has to open a dialog.
                Assert.NotNull(TestHost.Answer(editor.Find<Button>(buttonName).PerformClick, dialog =>
                {
                    dialog.Find<ListBox>("lbItems").SelectedIndex = index;
                    dialog.ClickButton("OK");
                }));
            }

            form.Select(0, 3, 5);
            Check(editor, "chkEnabled", "chkAutoUpload", "chkAutoDowload");
            editor.Find<NumericUpDown>("numRemoteHistArchiveBit").Value = 7;
            editor.Find<NumericUpDown>("numRemoteEventArchiveBit").Value = 8;
            editor.Find<NumericUpDown>("numMinDepth").Value = 20;
            editor.Find<NumericUpDown>("numMaxDepth").Value = 40;
            editor.Find<NumericUpDown>("numReadingStep").Value = 30;
            // The picked indexes map through each picker's list: channel index 1 is expected to be
            // 900, and archive indexes 1 and 0 give bits 4 and 1, which matches the [1] Minute,
            // [4] Events order seen in the general options test.
            Pick("btnSelectDataAvailCnlNum", 1);
            Pick("btnSelectLocalHistArchiveBit", 1);
            Pick("btnSelectLocalEventArchiveBit", 0);

            ArcReplicationOptions options = SaveAndLoad(form, fileName).TransferOptions.ArcReplicationOptions;
            Assert.Equal([false, true, true], [options.Enabled, options.AutoUpload, options.AutoDownload]);
            Assert.Equal([7, 8, 20, 40, 30], [options.RemoteHistArchiveBit, options.RemoteEventArchiveBit,
                options.MinDepth, options.MaxDepth, options.ReadingStep]);
            Assert.Equal(900, options.DataAvailCnlNum);
            Assert.Equal([4, 1], [options.LocalHistArchiveBit, options.LocalEventArchiveBit]);
        }
    }
}
