/*
 * Drives the module configuration form through the TestHost helpers, clicking its tool buttons,
 * tree menu and Save, Cancel and Close buttons, then checking both the tree and the saved file.
 * Each test opens its own form over a fresh configuration folder holding the gates it names, with
 * IDs numbered from 1. Modal message boxes are answered from a timer by TestHost.Answer.
 */
using Scada.Server.Modules.MelvoLor.Config;
using Scada.Server.Modules.MelvoLor.View;
using Scada.Server.Modules.MelvoLor.View.Forms;

namespace Scada.Server.Modules.MelvoLor.Tests
{
    /// <summary>
    /// Tests of the gate tree and the Save, Cancel and Close buttons of the configuration form.
    /// </summary>
    public class GateTreeTests
    {
        /// <summary>
        /// Gets the names of the gates in the saved file.
        /// </summary>
        private static string Names(string fileName)
        {
            // ID and name are joined with no separator and gates with commas, so gates A and B
            // with IDs 1 and 2 read "1A,2B".
            return string.Join(",", TestHost.LoadConfig(fileName).Gates.Select(g => g.GeneralOptions.ID + g.GeneralOptions.Name));
        }

        [Fact]
        public void GateCommandsKeepSavedGatesInTreeOrder()
        {
            using FrmModuleConfig form = TestHost.OpenForm(out string fileName, "A", "B");

            // With gates A and B, moving B up leaves B first, so the added gate lands at index 1
            // with the next free ID, 3.
            form.Select(1);
            form.Tool("btnMoveUp").PerformClick();
            form.Tool("btnAdd").PerformClick();
            Assert.Equal("[3] Gate 3", form.Tree().Nodes[1].Text);
            // Adding a gate selects its first child node rather than the gate node.
            Assert.Same(form.Tree().Nodes[1].FirstNode, form.Tree().SelectedNode);
            form.Select(2);
            form.Tool("btnMoveDown").PerformClick();
            // Copy and paste of A here, and cut of B then paste below, both yield new gates with
            // fresh IDs.
            form.Tool("btnCopy").PerformClick();
            form.Tool("btnPaste").PerformClick();
            form.Select(0);
            form.Tool("btnCut").PerformClick();
            form.Select(1);
            form.Tool("btnDelete").PerformClick();
            form.Tool("btnPaste").PerformClick();
            form.Save();

            // Deleted IDs 1 and 2 are not reused: the pasted copy of A takes 4 and the pasted cut
            // B takes 5, and both names carry the copy suffix.
            Assert.Equal($"3Gate 3,4A{ModulePhrases.CopySuffix},5B{ModulePhrases.CopySuffix}", Names(fileName));
            // The saved gate titles match the tree node texts one to one, so the tree order is the
            // save order.
            Assert.Equal(form.Tree().Nodes.Cast<TreeNode>().Select(n => n.Text),
                TestHost.LoadConfig(fileName).Gates.Select(g => g.GeneralOptions.Title));

            // Collapsing all selects the first gate node, which shows the hint asking for a child
            // node.
            form.Tree().ContextMenuStrip.Items["miCollapseAll"].PerformClick();
            Assert.Same(form.Tree().Nodes[0], form.Tree().SelectedNode);
            Assert.False(form.Tree().Nodes[0].IsExpanded);
            Assert.Equal(ModulePhrases.SelectChildNode, form.Find<Label>("lblHint").Text);

            form.Select(0);
            // Three deletes on the three remaining gates only empty the tree if each delete leaves
            // another gate selected.
            form.Tool("btnDelete").PerformClick();
            form.Tool("btnDelete").PerformClick();
            form.Tool("btnDelete").PerformClick();
            Assert.Equal(ModulePhrases.AddGates, form.Find<Label>("lblHint").Text);
        }

        [Fact]
        public void ToolButtonsAreEnabledOnGateNodesOnly()
        {
            using FrmModuleConfig form = TestHost.OpenForm(out _, "A", "B");
            // These three buttons depend only on a gate node being selected, unlike the move
            // buttons, which also depend on its position.
            string[] buttons = ["btnDelete", "btnCut", "btnCopy"];

            form.Select(0);
            Assert.All(buttons, name => Assert.True(form.Tool(name).Enabled));
            Assert.False(form.Tool("btnMoveUp").Enabled);
            Assert.True(form.Tool("btnMoveDown").Enabled);

            form.Select(1);
            Assert.True(form.Tool("btnMoveUp").Enabled);
            Assert.False(form.Tool("btnMoveDown").Enabled);

            // A node two levels below gate B turns every gate command off.
            form.Select(1, 3, 1);
            Assert.All(buttons.Append("btnMoveUp").Append("btnMoveDown"), name => Assert.False(form.Tool(name).Enabled));
        }

        [Fact]
        public void SaveRefusesEmptyAndRepeatedGateNames()
        {
            using FrmModuleConfig form = TestHost.OpenForm(out string fileName, "A", "B");

            // The first child of gate B is selected so that the general options box holding the
            // gate name is shown.
            form.Select(1, 0);
            form.GateName().Text = "";
            Assert.Equal(ModulePhrases.GateNameEmpty, TestHost.Answer(form.Save, messageBox => messageBox.Close()));

            form.GateName().Text = "a";
            // "a" clashes with gate "A", so name uniqueness ignores case.
            Assert.Equal(ModulePhrases.GateNameNotUnique, TestHost.Answer(form.Save, messageBox => messageBox.Close()));
            // Both refused saves leave the file untouched and Save still enabled, so the edits
            // stay pending.
            Assert.Equal("1A,2B", Names(fileName));
            Assert.True(form.Find<Button>("btnSave").Enabled);
        }

        [Fact]
        public void CancelGoesBackToLastSavedState()
        {
            using FrmModuleConfig form = TestHost.OpenForm(out string fileName, "A");

            form.Select(0, 0);
            form.GateName().Text = "Saved";
            form.Save();
            form.GateName().Text = "Dropped";
            // Both a field edit and a tree change are made after the save so that Cancel has to
            // undo each kind.
            form.Tool("btnAdd").PerformClick();
            form.Find<Button>("btnCancel").PerformClick();

            Assert.Equal(["[1] Saved"], form.Tree().Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("Saved", form.GateName().Text);
            // After Cancel nothing is pending, so Cancel turns off until the next edit.
            Assert.False(form.Find<Button>("btnCancel").Enabled);

            form.GateName().Text = "Again";
            // A second Cancel again returns to the last save, not to the state before the first
            // Cancel.
            form.Find<Button>("btnCancel").PerformClick();
            Assert.Equal("[1] Saved", form.Tree().Nodes[0].Text);
        }

        [Theory]
        [InlineData("Yes", "Changed", "1Changed", true)]
        [InlineData("Yes", "", "1A", false)]
        [InlineData("No", "Changed", "1A", true)]
        [InlineData("Cancel", "Changed", "1A", false)]
        public void CloseAsksWhenModified(string answer, string gateName, string savedNames, bool closed)
        {
            using FrmModuleConfig form = TestHost.OpenForm(out string fileName, "A");
            form.Select(0, 0);
            form.GateName().Text = gateName;

            // An invalid configuration is refused with an error, as Save refuses it.
            string question = TestHost.Answer(form.Close, messageBox => messageBox.ClickButton(answer),
                error => error.Close());

            // The first form opened is always the save question, whatever the answer given.
            Assert.Equal(Scada.Server.Lang.ServerPhrases.SaveModuleConfigConfirm, question);
            Assert.Equal(savedNames, Names(fileName));
            // Yes with an empty name shows an error that the second answer closes, and the form
            // stays open with the file unchanged.
            Assert.Equal(closed, !form.Visible);
        }
    }
}
