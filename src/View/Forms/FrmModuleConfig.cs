/*
 * Edits a module configuration made of a list of gates in a Windows Forms dialog, with each gate
 * shown as a tree of general, connection, mapping and transfer option nodes. Each tree node
 * carries its configuration object as its tag. Selecting a node shows the editor control bound to
 * that object, so edits change the in-memory configuration directly, and each editor's change
 * event sets Modified. The configuration is read from the config directory on Load, and a deep
 * copy is kept as the baseline that Cancel restores. Save validates gate names before writing the
 * file. Add, move, delete, cut, copy and paste act only on top-level gate nodes.
 */
using Scada.Client;
using Scada.Config;
using Scada.Data.Models;
using Scada.Forms;
using Scada.Forms.Controls;
using Scada.Lang;
using Scada.Server.Modules.MelvoLor.Config;
using Scada.Server.Modules.MelvoLor.View.Controls;
using Scada.Server.Lang;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Scada.Server.Modules.MelvoLor.View.Forms
{
    /// <summary>
    /// Represents a form for editing the module configuration.
    /// <para>Представляет форму для редактирования конфигурации модуля.</para>
    /// </summary>
    public class FrmModuleConfig : Form
    {
        /// <summary>
        /// The tree node image keys.
        /// Ключи образов узлов дерева.
        /// </summary>
        private static class ImageKey
        {
            /// <summary>
            /// The key of the Connection options node image.
            /// Ключ образа узла параметров подключения.
            /// </summary>
            public const string Connect = "connect.png";
            /// <summary>
            /// The key of the Gate node image.
            /// Ключ образа узла шлюза.
            /// </summary>
            public const string Gate = "gate.png";
            /// <summary>
            /// The key of the Mapping node image.
            /// Ключ образа узла сопоставлений.
            /// </summary>
            public const string Mapping = "mapping.png";
            /// <summary>
            /// The key of the Option node image.
            /// Ключ образа узла параметров.
            /// </summary>
            public const string Option = "options.png";
            /// <summary>
            /// The key of the Transfer node image.
            /// Ключ образа узла передачи.
            /// </summary>
            public const string Transfer = "transfer.png";
        }


        /// <summary>
        /// The path to the configuration file.
        /// </summary>
        private readonly string configFileName;        
        /// <summary>
        /// The module configuration.
        /// </summary>
        private ModuleConfig config;
        /// <summary>
        /// The copy of the module configuration to restore in case of cancel.
        /// </summary>
        private ModuleConfig configCopy;
        /// <summary>
        /// The value indicating whether the configuration is modified.
        /// </summary>
        private bool modified;
        /// <summary>
        /// The object put into the clipboard.
        /// </summary>
        /// <remarks>An element of the configuration.</remarks>
        private object clipboard;

        /// <summary>
        /// Owns the image list and the tree context menu, which are created with it, and is
        /// disposed in Dispose.
        /// </summary>
        private IContainer components;
        private ToolStrip toolStrip;
        private Panel pnlMain;
        private Panel pnlBottom;
        private Button btnSave;
        private Button btnClose;
        private Button btnCancel;
        private GroupBox gbGates;
        private TreeView tvGates;
        private ToolStripButton btnPaste;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton btnMoveUp;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnMoveDown;
        private ToolStripButton btnDelete;
        private ToolStripButton btnCut;
        private ToolStripButton btnCopy;
        private CtrlArcReplication ctrlArcReplication;
        private CtrlCurDataTransfer ctrlCurDataTransfer;
        private CtrlEventTransfer ctrlEventTransfer;
        private CtrlGeneral ctrlGeneral;
        private CtrlHistDataTransfer ctrlHistDataTransfer;
        private CtrlInCmdTransfer ctrlInCmdTransfer;
        private CtrlMapping ctrlMapping;
        private CtrlOutCmdTransfer ctrlOutCmdTransfer;
        private ToolStripButton btnAdd;
        private ImageList ilTree;
        private ContextMenuStrip cmsTree;
        private ToolStripMenuItem miCollapseAll;
        private Label lblHint;
        private CtrlClientConnection ctrlClientConnection;


        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public FrmModuleConfig()
        {
            // HideControls runs right after the designer code, so no editor panel shows until a
            // node is selected.
            InitializeComponent();
            HideControls();

            // align controls
            int top = lblHint.Top = ctrlGeneral.Top;
            // All editor panels and the hint label share ctrlGeneral's top, so they occupy the
            // same spot and only visibility decides which one shows. In the designer the editors
            // sit at top 3 and the hint at 352, so the hint moves from 352 to 3.
            ctrlMapping.Top = top;
            ctrlClientConnection.Top = top;
            ctrlInCmdTransfer.Top = top;
            ctrlHistDataTransfer.Top = top;
            ctrlOutCmdTransfer.Top = top;
            ctrlEventTransfer.Top = top;
            ctrlCurDataTransfer.Top = top;
            ctrlArcReplication.Top = top;
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public FrmModuleConfig(ConfigDataset configDataset, AppDirs appDirs) : this()
        {
            // Both arguments are required, because the config path and the dataset given to the
            // editors are taken from them.
            ArgumentNullException.ThrowIfNull(configDataset, nameof(configDataset));
            ArgumentNullException.ThrowIfNull(appDirs, nameof(appDirs));

            // The file name is fixed at construction, so Load, Save and the closing prompt all
            // read and write the same file.
            configFileName = Path.Combine(appDirs.ConfigDir, ModuleConfig.DefaultFileName);
            config = new ModuleConfig();
            configCopy = null;
            modified = false;
            clipboard = null;
            // Paste stays disabled until Copy or Cut has put something into the clipboard field.
            btnPaste.Enabled = false;

            // Only these two editors receive the dataset; the other editors are bound to option
            // objects only.
            ctrlArcReplication.ConfigDataset = configDataset;
            ctrlGeneral.ConfigDataset = configDataset;
        }


        /// <summary>
        /// Gets or sets a value indicating whether the configuration is modified.
        /// </summary>
        private bool Modified
        {
            // Read by the closing handler to decide whether to ask about saving.
            get
            {
                return modified;
            }
            set
            {
                // Save and Cancel are enabled only while there are unsaved changes, so every path
                // that sets this flag also updates the buttons.
                modified = value;
                btnSave.Enabled = modified;
                btnCancel.Enabled = modified;
            }
        }


        /// <summary>
        /// Hides the controls.
        /// </summary>
        private void HideControls()
        {
            // Every editor and the hint are hidden together, so callers show exactly one
            // afterwards.
            ctrlArcReplication.Visible = false;
            ctrlCurDataTransfer.Visible = false;
            ctrlEventTransfer.Visible = false;
            ctrlHistDataTransfer.Visible = false;
            ctrlInCmdTransfer.Visible = false;
            ctrlGeneral.Visible = false;
            ctrlMapping.Visible = false;
            ctrlOutCmdTransfer.Visible = false;
            ctrlClientConnection.Visible = false;
            lblHint.Visible = false;
        }

        /// <summary>
        /// Take the images for the tree view.
        /// </summary>
        private void TakeTreeViewImages()
        {
            // The keys match the ImageKey constants passed to node creation, which is how each
            // node picks its icon.
            ilTree.Images.Add(ImageKey.Connect, Properties.Resources.connect);
            ilTree.Images.Add(ImageKey.Gate, Properties.Resources.gate);
            ilTree.Images.Add(ImageKey.Mapping, Properties.Resources.mapping);
            ilTree.Images.Add(ImageKey.Option, Properties.Resources.options);
            ilTree.Images.Add(ImageKey.Transfer, Properties.Resources.transfer);
        }

        /// <summary>
        /// Fills the tree view.
        /// </summary>
        private void FillTreeView()
        {
            try
            {
                // BeginUpdate is paired with EndUpdate in the finally block, so redrawing resumes
                // even if building a node throws.
                tvGates.BeginUpdate();
                tvGates.Nodes.Clear();

                // Rebuilds every node from the current config, so it runs after Load and after
                // Cancel swaps in the restored copy.
                foreach (GateConfig gateConfig in config.Gates)
                {
                    tvGates.Nodes.Add(CreateGateNode(gateConfig));
                }

                if (tvGates.Nodes.Count > 0)
                {
                    // Selecting the first child of the first gate, its general options node,
                    // raises AfterSelect, which shows the general editor and updates the buttons.
                    tvGates.Nodes[0].ExpandAll();
                    tvGates.SelectedNode = tvGates.Nodes[0].FirstNode;
                }
                else
                {
                    // With no gates there is no selection and no AfterSelect event, so the
                    // buttons, editors and hint are set here by hand.
                    SetButtonsEnabled();
                    HideControls();
                    lblHint.Visible = true;
                    lblHint.Text = ModulePhrases.AddGates;
                }
            }
            finally
            {
                tvGates.EndUpdate();
            }
        }

        /// <summary>
        /// Gets the next gate ID.
        /// </summary>
        private int GetNextGateID()
        {
            // Returns 1 for an empty list, otherwise one more than the largest ID. For IDs 2 and 5
            // it returns 6, so gaps left by deleted gates are not reused.
            return config.Gates.Count <= 0 ? 1 : config.Gates.Max(x => x.GeneralOptions.ID) + 1;
        }

        /// <summary>
        /// Creates a new TreeView node for the gate.
        /// </summary>
        private static TreeNode CreateGateNode(GateConfig gateConfig)
        {
            // The gate node's tag is the gate config itself, which AfterSelect answers with a
            // hint, and the cut, copy and paste handlers use as the clipboard object.
            TreeNode gateNode = TreeViewExtensions.CreateNode(gateConfig, ImageKey.Gate);
            // Text is the title, and ctrlGeneral_ObjectChanged updates it when the title changes.
            gateNode.Text = gateConfig.GeneralOptions.Title;
            // Child tags are the live option objects of this gate, not copies, so an editor bound
            // through a node writes straight into the gate.
            gateNode.Nodes.Add(TreeViewExtensions.CreateNode(ModulePhrases.GeneralOptionsNode,
                ImageKey.Option, gateConfig.GeneralOptions));
            gateNode.Nodes.Add(TreeViewExtensions.CreateNode(ModulePhrases.ConnectionOptionsNode,
                ImageKey.Connect, gateConfig.ConnectionOptions));

            // The mapping and transfer nodes only group their children; selecting them shows the
            // hint rather than an editor.
            TreeNode mappingNode = TreeViewExtensions.CreateNode(ModulePhrases.MappingOptionsNode,
                ImageKey.Mapping, gateConfig.MappingOptions);
            gateNode.Nodes.Add(mappingNode);
            // Channel and user mappings are both item lists, so both open the same mapping editor.
            mappingNode.Nodes.Add(TreeViewExtensions.CreateNode(ModulePhrases.ChannelMappingNode,
                ImageKey.Option, gateConfig.MappingOptions.ChannelMappings));
            mappingNode.Nodes.Add(TreeViewExtensions.CreateNode(ModulePhrases.UserMappingNode,
                ImageKey.Option, gateConfig.MappingOptions.UserMappings));

            TreeNode transferNode = TreeViewExtensions.CreateNode(ModulePhrases.TransferOptionsNode,
                ImageKey.Transfer, gateConfig.TransferOptions);
            gateNode.Nodes.Add(transferNode);
            transferNode.Nodes.Add(TreeViewExtensions.CreateNode(ModulePhrases.CurDataTransferOptionsNode,
                ImageKey.Option, gateConfig.TransferOptions.CurDataTransferOptions));
            transferNode.Nodes.Add(TreeViewExtensions.CreateNode(ModulePhrases.HistDataTransferOptionsNode,
                ImageKey.Option, gateConfig.TransferOptions.HistDataTransferOptions));
            transferNode.Nodes.Add(TreeViewExtensions.CreateNode(ModulePhrases.EventTransferOptionsNode,
                 ImageKey.Option, gateConfig.TransferOptions.EventTransferOptions));
            transferNode.Nodes.Add(TreeViewExtensions.CreateNode(ModulePhrases.InCmdTransferOptionsNode,
                ImageKey.Option, gateConfig.TransferOptions.InCmdTransferOptions));
            transferNode.Nodes.Add(TreeViewExtensions.CreateNode(ModulePhrases.OutCmdTransferOptionsNode,
                ImageKey.Option, gateConfig.TransferOptions.OutCmdTransferOptions));
            transferNode.Nodes.Add(TreeViewExtensions.CreateNode(ModulePhrases.ArcReplicationOptionsNode,
                ImageKey.Option, gateConfig.TransferOptions.ArcReplicationOptions));

            return gateNode;
        }

        /// <summary>
        /// Sets the enabled state of the buttons.
        /// </summary>
        private void SetButtonsEnabled()
        {
            // selectedNode may be null after the tree is cleared; the && checks below read Parent
            // only after the earlier test has passed.
            TreeNode selectedNode = tvGates.SelectedNode;
            // Nodes are moved only among top-level gates, so moving is disabled for any child node
            // even if the tree extension would allow it.
            btnMoveUp.Enabled =
                TreeViewExtensions.MoveUpSelectedNodeIsEnabled(tvGates, TreeNodeBehavior.Move) &&
                selectedNode.Parent == null;
            btnMoveDown.Enabled =
                TreeViewExtensions.MoveDownSelectedNodeIsEnabled(tvGates, TreeNodeBehavior.Move) &&
                selectedNode.Parent == null;
            // Delete, Cut and Copy all need a selected top-level gate node.
            btnDelete.Enabled = btnCut.Enabled = btnCopy.Enabled = selectedNode != null &&
                selectedNode.Parent == null;
        }

        /// <summary>
        /// Checks whether the gate names are unique.
        /// </summary>
        private bool CheckGateNamesUnique()
        {
            // Names are lowered with ToLowerInvariant, so the check ignores case: "Gate1" and
            // "gate1" give a set of one for two gates, and the method returns false.
            HashSet<string> nameSet = new(config.Gates.Select(g =>
                g.GeneralOptions.Name.ToLowerInvariant()));
            return config.Gates.Count == nameSet.Count;
        }

        /// <summary>
        /// Checks whether the gate names are empty.
        /// </summary>
        private bool CheckGateNamesEmpty()
        {
            // A null name also counts as empty here, which matters because the uniqueness check
            // calls ToLowerInvariant on every name.
            return config.Gates.Any(g => string.IsNullOrEmpty(g.GeneralOptions.Name));
        }

        /// <summary>
        /// Validates the configuration.
        /// </summary>
        private bool ValidateConfig()
        {
            bool valid = true;

            // Empty names are checked first, so the uniqueness check only runs when every name is
            // non-empty. Only one error is shown at a time.
            if (CheckGateNamesEmpty())
            {
                ScadaUiUtils.ShowError(ModulePhrases.GateNameEmpty);
                valid = false;
            }
            else if (!CheckGateNamesUnique())
            {
                ScadaUiUtils.ShowError(ModulePhrases.GateNameNotUnique);
                valid = false;
            }

            return valid;
        }


        private void FrmModuleConfig_Load(object sender, EventArgs e)
        {
            // The form, including the tree context menu, and each editor control are translated
            // under their own type names. The mapping editor also gets its tooltip and nested user
            // controls translated.
            FormTranslator.Translate(this, GetType().FullName, 
                new FormTranslatorOptions { ContextMenus = [cmsTree] });
            FormTranslator.Translate(ctrlArcReplication, ctrlArcReplication.GetType().FullName);
            FormTranslator.Translate(ctrlCurDataTransfer, ctrlCurDataTransfer.GetType().FullName);
            FormTranslator.Translate(ctrlEventTransfer, ctrlEventTransfer.GetType().FullName);
            FormTranslator.Translate(ctrlGeneral, ctrlGeneral.GetType().FullName);
            FormTranslator.Translate(ctrlHistDataTransfer, ctrlHistDataTransfer.GetType().FullName);
            FormTranslator.Translate(ctrlInCmdTransfer, ctrlInCmdTransfer.GetType().FullName);
            FormTranslator.Translate(ctrlMapping, ctrlMapping.GetType().FullName,
                new FormTranslatorOptions { ToolTip = ctrlMapping.ToolTip, SkipUserControls = false });
            FormTranslator.Translate(ctrlOutCmdTransfer, ctrlOutCmdTransfer.GetType().FullName);
            FormTranslator.Translate(ctrlClientConnection, ctrlClientConnection.GetType().FullName);

            // A missing file leaves the default empty configuration in place. A load error is
            // shown, but the form still opens with whatever config holds.
            if (File.Exists(configFileName) && !config.Load(configFileName, out string errMsg))
            {
                ScadaUiUtils.ShowError(errMsg);
            }
            // The snapshot is taken after loading, so Cancel returns to the state read from disk.
            // Modified is then cleared so Save and Cancel start disabled.
            configCopy = config.DeepClone();
            Modified = false;

            // Images are registered before the tree is filled, so the nodes' image keys exist when
            // the nodes are created.
            TakeTreeViewImages();
            FillTreeView();
        }

        private void FrmModuleConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only when there are unsaved changes; otherwise the form closes at
            // once.
            if (Modified)
            {
                DialogResult dialogResult = MessageBox.Show(ServerPhrases.SaveModuleConfigConfirm,
                    CommonPhrases.QuestionCaption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Cancel keeps the form open. A refused or failed save also keeps it open, so the
                // changes are not lost. No closes without saving.
                if (dialogResult == DialogResult.Cancel)
                {
                    e.Cancel = true;
                }
                else if (dialogResult == DialogResult.Yes && !ValidateConfig())
                {
                    e.Cancel = true;
                }
                else if (dialogResult == DialogResult.Yes && !config.Save(configFileName, out string errMsg))
                {
                    ScadaUiUtils.ShowError(errMsg);
                    e.Cancel = true;
                }
            }
        }

        private void tvGates_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The tag's type decides which editor is shown; there is one branch for each object
            // type that CreateGateNode places on a node.
            object tag = e.Node.Tag;

            // Hiding everything first means a tag type that matches no branch leaves the panel
            // empty.
            HideControls();

            if (tag is GeneralOptions generalOptions)
            {
                // The editor gets the same object that is held in the config, so its edits need no
                // copying back.
                ctrlGeneral.GeneralOptions = generalOptions;
                ctrlGeneral.Visible = true;
            }
            else if (tag is ConnectionOptions connectionOptions)
            {
                ctrlClientConnection.ConnectionOptions = connectionOptions;
                ctrlClientConnection.Visible = true;
            }
            else if (tag is List<MappingItem> mappingItems)
            {
                // Both channel and user mapping lists arrive here, and the same editor instance is
                // rebound to whichever list is selected.
                ctrlMapping.MappingItems = mappingItems;
                ctrlMapping.Visible = true;
            }
            else if (tag is CurDataTransferOptions curDataTransferOptions)
            {
                ctrlCurDataTransfer.CurDataTransferOptions = curDataTransferOptions;
                ctrlCurDataTransfer.Visible = true;
            }
            else if (tag is HistDataTransferOptions histDataTransferOptions)
            {
                ctrlHistDataTransfer.HistDataTransferOptions = histDataTransferOptions;
                ctrlHistDataTransfer.Visible = true;
            }
            else if (tag is EventTransferOptions eventTransferOptions)
            {
                ctrlEventTransfer.EventTransferOptions = eventTransferOptions;
                ctrlEventTransfer.Visible = true;
            }
            else if (tag is InCmdTransferOptions inCmdTransferOptions)
            {
                ctrlInCmdTransfer.InCmdTransferOptions = inCmdTransferOptions;
                ctrlInCmdTransfer.Visible = true;
            }
            else if (tag is OutCmdTransferOptions outCmdTransferOptions)
            {
                ctrlOutCmdTransfer.OutCmdTransferOptions = outCmdTransferOptions;
                ctrlOutCmdTransfer.Visible = true;
            }
            else if (tag is ArcReplicationOptions arcReplicationOptions)
            {
                ctrlArcReplication.ArcReplicationOptions = arcReplicationOptions;
                ctrlArcReplication.Visible = true;
            }
            else if (tag is GateConfig || tag is TransferOptions || tag is MappingOptions)
            {
                // Container nodes have no editor of their own, so the hint asks the user to pick a
                // child node.
                lblHint.Visible = true;
                lblHint.Text = ModulePhrases.SelectChildNode;
            }

            // Runs for every selection, so the toolbar always reflects whether a top-level gate is
            // selected.
            SetButtonsEnabled();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Parent is set to the owning config before the gate is inserted.
            GateConfig newGateConfig = new() { Parent = config };
            // The ID is assigned before the name, because the name format is filled with it; with
            // existing IDs 1 and 3 the new gate gets ID 4 and the name is formatted with 4.
            newGateConfig.GeneralOptions.ID = GetNextGateID();
            newGateConfig.GeneralOptions.Name = string.Format(ModulePhrases.GateName,
                newGateConfig.GeneralOptions.ID);

            TreeNode newNode = CreateGateNode(newGateConfig);
            // Insert places the node in the tree and the gate in config.Gates, keeping both
            // collections in the same order.
            tvGates.Insert(null, newNode, config.Gates, newGateConfig);
            // Selecting the general options child opens ctrlGeneral, so the focus call that
            // follows lands on the new gate's fields.
            tvGates.SelectedNode = newNode.FirstNode;
            ctrlGeneral.SetFocus();
            Modified = true;
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            // The tree extension moves the node and, through the Move behavior, its gate config,
            // so the saved order follows the tree.
            tvGates.MoveUpSelectedNode(TreeNodeBehavior.Move);
            Modified = true;
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            tvGates.MoveDownSelectedNode(TreeNodeBehavior.Move);
            Modified = true;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Removes the selected gate node and its config together.
            tvGates.RemoveSelectedNode();
            Modified = true;

            // Once the last gate is gone nothing is selected, so the empty-tree state is set up by
            // hand, as in FillTreeView.
            if (tvGates.Nodes.Count == 0)
            {
                SetButtonsEnabled();
                HideControls();
                lblHint.Visible = true;
                lblHint.Text = ModulePhrases.AddGates;
            }
        }

        private void btnCut_Click(object sender, EventArgs e)
        {
            // Cut stores the original object, not a clone, because the object leaves the
            // configuration right away; Paste clones it anyway.
            object tag = tvGates.SelectedNode?.Tag;

            if (tag != null)
            {
                clipboard = tag;
                btnPaste.Enabled = true;
            }

            // The delete handler is reused with null arguments, since it does not read them.
            btnDelete_Click(null, null);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            object tag = tvGates.SelectedNode?.Tag;

            if (tag != null)
            {
                // Copy clones at copy time, so later edits to the source gate do not change what
                // is pasted.
                clipboard = tag.DeepClone();
                btnPaste.Enabled = true;
            }
        }

        private void btnPaste_Click(object sender, EventArgs e)
        {
            // Only a gate can be pasted; any other clipboard object is ignored.
            if (clipboard is GateConfig gateConfig)
            {
                // insert gate
                GateConfig newGateConfig = gateConfig.DeepClone();
                // The clipboard object is cloned again on each paste, so pasting twice yields two
                // independent gates. The copy suffix keeps the pasted name from matching its
                // source, which would fail validation.
                newGateConfig.GeneralOptions.Name += ModulePhrases.CopySuffix;
                // A fresh ID is drawn from the current list; the copied ID is replaced, so it
                // never duplicates an existing one.
                newGateConfig.GeneralOptions.ID = GetNextGateID();
                newGateConfig.Parent = config;
                // The clone is given this config as its parent and then has its hierarchy restored
                // before its node is built.
                newGateConfig.RestoreHierarchy();

                TreeNode newNode = CreateGateNode(newGateConfig);
                tvGates.Insert(null, newNode, config.Gates, newGateConfig);
                tvGates.SelectedNode = newNode.FirstNode;
                ctrlGeneral.SetFocus();
                Modified = true;
            }
        }

        private void ctrl_ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            // Shared handler for every editor except ctrlGeneral and the connection editor; any
            // change marks the configuration modified.
            Modified = true;
        }

        private void ctrlClientConnection_ConnectionOptionsChanged(object sender, EventArgs e)
        {
            Modified = true;
        }

        private void ctrlGeneral_ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            // A general options node is always a child of its gate node, so Parent here is the
            // gate node whose text shows the title.
            if (tvGates.SelectedNode != null)
            {
                // The gate node is renamed when the change argument is not a TreeUpdateTypes value
                // at all, or is one carrying the GateName flag, and only if the changed object is
                // a GeneralOptions.
                if ((e.ChangeArgument is not TreeUpdateTypes updateType ||
                    updateType.HasFlag(TreeUpdateTypes.GateName)) &&
                    e.ChangedObject is GeneralOptions generalOptions)
                {
                    tvGates.SelectedNode.Parent.Text = generalOptions.Title;
                }
            }

            Modified = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Nothing is written if validation fails; the error has already been shown.
            if (ValidateConfig())
            {
                if (config.Save(configFileName, out string errMsg))
                {
                    // After a successful save the new state becomes the Cancel baseline and the
                    // unsaved flag is cleared.
                    configCopy = config.DeepClone();
                    Modified = false;
                }
                else
                {
                    // On a failed save the changes stay in memory and Modified stays set, so the
                    // user can retry.
                    ScadaUiUtils.ShowError(errMsg);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The baseline itself becomes the working config, and a fresh deep copy replaces it,
            // so a later Cancel still has an untouched copy to restore.
            config = configCopy;
            configCopy = config.DeepClone();
            // The hierarchy is restored on the swapped-in config before the tree is rebuilt from
            // it.
            config.RestoreHierarchy();
            // The rebuild is needed because the old nodes' tags point at objects of the discarded
            // config.
            FillTreeView();
            Modified = false;
        }

        private void miCollapseAll_Click(object sender, EventArgs e)
        {
            // With no nodes there is nothing to collapse or select.
            if (tvGates.Nodes.Count > 0)
            {
                // The selection is cleared before collapsing, then the first gate is selected,
                // which raises AfterSelect and shows the hint for a gate node.
                tvGates.SelectedNode = null;
                tvGates.CollapseAll();
                tvGates.SelectedNode = tvGates.Nodes[0];
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container frees the image list and context menu created with it.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            toolStrip = new ToolStrip();
            btnAdd = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            btnMoveUp = new ToolStripButton();
            btnMoveDown = new ToolStripButton();
            btnDelete = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            btnCut = new ToolStripButton();
            btnCopy = new ToolStripButton();
            btnPaste = new ToolStripButton();
            pnlMain = new Panel();
            ctrlClientConnection = new CtrlClientConnection();
            lblHint = new Label();
            ctrlArcReplication = new CtrlArcReplication();
            ctrlCurDataTransfer = new CtrlCurDataTransfer();
            ctrlEventTransfer = new CtrlEventTransfer();
            ctrlGeneral = new CtrlGeneral();
            ctrlHistDataTransfer = new CtrlHistDataTransfer();
            ctrlInCmdTransfer = new CtrlInCmdTransfer();
            ctrlMapping = new CtrlMapping();
            ctrlOutCmdTransfer = new CtrlOutCmdTransfer();
            gbGates = new GroupBox();
            tvGates = new TreeView();
            cmsTree = new ContextMenuStrip(components);
            miCollapseAll = new ToolStripMenuItem();
            ilTree = new ImageList(components);
            pnlBottom = new Panel();
            btnClose = new Button();
            btnCancel = new Button();
            btnSave = new Button();
            toolStrip.SuspendLayout();
            pnlMain.SuspendLayout();
            gbGates.SuspendLayout();
            cmsTree.SuspendLayout();
            pnlBottom.SuspendLayout();
            SuspendLayout();
            // 
            // toolStrip
            // 
            toolStrip.Items.AddRange(new ToolStripItem[] { btnAdd, toolStripSeparator1, btnMoveUp, btnMoveDown,
                btnDelete, toolStripSeparator2, btnCut, btnCopy, btnPaste });
            toolStrip.Location = new Point(0, 0);
            toolStrip.Name = "toolStrip";
            toolStrip.Size = new Size(734, 25);
            toolStrip.TabIndex = 0;
            toolStrip.Text = "toolStrip1";
            // 
            // btnAdd
            // 
            btnAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnAdd.Image = Properties.Resources.add;
            btnAdd.ImageTransparentColor = Color.Magenta;
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new Size(23, 22);
            btnAdd.Text = "Add";
            btnAdd.ToolTipText = "Add";
            btnAdd.Click += btnAdd_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 25);
            // 
            // btnMoveUp
            // 
            btnMoveUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnMoveUp.Image = Properties.Resources.move_up;
            btnMoveUp.ImageTransparentColor = Color.Magenta;
            btnMoveUp.Name = "btnMoveUp";
            btnMoveUp.Size = new Size(23, 22);
            btnMoveUp.Text = "Move Up";
            btnMoveUp.ToolTipText = "Move Up";
            btnMoveUp.Click += btnMoveUp_Click;
            // 
            // btnMoveDown
            // 
            btnMoveDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnMoveDown.Image = Properties.Resources.move_down;
            btnMoveDown.ImageTransparentColor = Color.Magenta;
            btnMoveDown.Name = "btnMoveDown";
            btnMoveDown.Size = new Size(23, 22);
            btnMoveDown.Text = "Move Down";
            btnMoveDown.ToolTipText = "Move Down";
            btnMoveDown.Click += btnMoveDown_Click;
            // 
            // btnDelete
            // 
            btnDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnDelete.Image = Properties.Resources.delete;
            btnDelete.ImageTransparentColor = Color.Magenta;
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size(23, 22);
            btnDelete.Text = "Delete";
            btnDelete.ToolTipText = "Delete";
            btnDelete.Click += btnDelete_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 25);
            // 
            // btnCut
            // 
            btnCut.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnCut.Image = Properties.Resources.cut;
            btnCut.ImageTransparentColor = Color.Magenta;
            btnCut.Name = "btnCut";
            btnCut.Size = new Size(23, 22);
            btnCut.Text = "Cut";
            btnCut.ToolTipText = "Cut";
            btnCut.Click += btnCut_Click;
            // 
            // btnCopy
            // 
            btnCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnCopy.Image = Properties.Resources.copy;
            btnCopy.ImageTransparentColor = Color.Magenta;
            btnCopy.Name = "btnCopy";
            btnCopy.Size = new Size(23, 22);
            btnCopy.Text = "Copy";
            btnCopy.ToolTipText = "Copy";
            btnCopy.Click += btnCopy_Click;
            // 
            // btnPaste
            // 
            btnPaste.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnPaste.Image = Properties.Resources.paste;
            btnPaste.ImageTransparentColor = Color.Magenta;
            btnPaste.Name = "btnPaste";
            btnPaste.Size = new Size(23, 22);
            btnPaste.Text = "Paste";
            btnPaste.ToolTipText = "Paste";
            btnPaste.Click += btnPaste_Click;
            // 
            // pnlMain
            // 
            pnlMain.Controls.Add(ctrlClientConnection);
            pnlMain.Controls.Add(lblHint);
            pnlMain.Controls.Add(ctrlArcReplication);
            pnlMain.Controls.Add(ctrlCurDataTransfer);
            pnlMain.Controls.Add(ctrlEventTransfer);
            pnlMain.Controls.Add(ctrlGeneral);
            pnlMain.Controls.Add(ctrlHistDataTransfer);
            pnlMain.Controls.Add(ctrlInCmdTransfer);
            pnlMain.Controls.Add(ctrlMapping);
            pnlMain.Controls.Add(ctrlOutCmdTransfer);
            pnlMain.Controls.Add(gbGates);
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new Point(0, 25);
            pnlMain.Name = "pnlMain";
            pnlMain.Padding = new Padding(10, 3, 10, 10);
            pnlMain.Size = new Size(734, 516);
            pnlMain.TabIndex = 1;
            // 
            // ctrlClientConnection
            // 
            ctrlClientConnection.ConnectionOptions = null;
            ctrlClientConnection.InstanceEnabled = false;
            ctrlClientConnection.Location = new Point(318, 3);
            ctrlClientConnection.Name = "ctrlClientConnection";
            ctrlClientConnection.NameEnabled = false;
            ctrlClientConnection.Size = new Size(404, 462);
            ctrlClientConnection.TabIndex = 1;
            ctrlClientConnection.ConnectionOptionsChanged += ctrlClientConnection_ConnectionOptionsChanged;
            // 
            // lblHint
            // 
            lblHint.Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point);
            lblHint.ForeColor = SystemColors.GrayText;
            lblHint.Location = new Point(318, 352);
            lblHint.Name = "lblHint";
            lblHint.Size = new Size(404, 100);
            lblHint.TabIndex = 2;
            lblHint.Text = "Add gates";
            lblHint.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ctrlArcReplication
            // 
            ctrlArcReplication.ConfigDataset = null;
            ctrlArcReplication.Location = new Point(318, 3);
            ctrlArcReplication.Margin = new Padding(3, 3, 3, 10);
            ctrlArcReplication.Name = "ctrlArcReplication";
            ctrlArcReplication.Size = new Size(404, 462);
            ctrlArcReplication.TabIndex = 3;
            ctrlArcReplication.ObjectChanged += ctrl_ObjectChanged;
            // 
            // ctrlCurDataTransfer
            // 
            ctrlCurDataTransfer.Location = new Point(318, 3);
            ctrlCurDataTransfer.Margin = new Padding(3, 3, 3, 10);
            ctrlCurDataTransfer.Name = "ctrlCurDataTransfer";
            ctrlCurDataTransfer.Size = new Size(404, 462);
            ctrlCurDataTransfer.TabIndex = 9;
            ctrlCurDataTransfer.ObjectChanged += ctrl_ObjectChanged;
            // 
            // ctrlEventTransfer
            // 
            ctrlEventTransfer.Location = new Point(318, 3);
            ctrlEventTransfer.Margin = new Padding(3, 3, 3, 10);
            ctrlEventTransfer.Name = "ctrlEventTransfer";
            ctrlEventTransfer.Size = new Size(404, 462);
            ctrlEventTransfer.TabIndex = 8;
            ctrlEventTransfer.ObjectChanged += ctrl_ObjectChanged;
            // 
            // ctrlGeneral
            // 
            ctrlGeneral.ConfigDataset = null;
            ctrlGeneral.Location = new Point(318, 3);
            ctrlGeneral.Margin = new Padding(3, 3, 3, 10);
            ctrlGeneral.Name = "ctrlGeneral";
            ctrlGeneral.Size = new Size(404, 462);
            ctrlGeneral.TabIndex = 7;
            ctrlGeneral.ObjectChanged += ctrlGeneral_ObjectChanged;
            // 
            // ctrlHistDataTransfer
            // 
            ctrlHistDataTransfer.Location = new Point(318, 3);
            ctrlHistDataTransfer.Margin = new Padding(3, 3, 3, 10);
            ctrlHistDataTransfer.Name = "ctrlHistDataTransfer";
            ctrlHistDataTransfer.Size = new Size(404, 462);
            ctrlHistDataTransfer.TabIndex = 6;
            ctrlHistDataTransfer.ObjectChanged += ctrl_ObjectChanged;
            // 
            // ctrlInCmdTransfer
            // 
            ctrlInCmdTransfer.Location = new Point(318, 3);
            ctrlInCmdTransfer.Margin = new Padding(3, 3, 3, 10);
            ctrlInCmdTransfer.Name = "ctrlInCmdTransfer";
            ctrlInCmdTransfer.Size = new Size(404, 462);
            ctrlInCmdTransfer.TabIndex = 5;
            ctrlInCmdTransfer.ObjectChanged += ctrl_ObjectChanged;
            // 
            // ctrlMapping
            // 
            ctrlMapping.Location = new Point(318, 3);
            ctrlMapping.Margin = new Padding(3, 3, 3, 10);
            ctrlMapping.Name = "ctrlMapping";
            ctrlMapping.Size = new Size(404, 462);
            ctrlMapping.TabIndex = 4;
            ctrlMapping.ObjectChanged += ctrl_ObjectChanged;
            // 
            // ctrlOutCmdTransfer
            // 
            ctrlOutCmdTransfer.Location = new Point(318, 3);
            ctrlOutCmdTransfer.Margin = new Padding(3, 3, 3, 10);
            ctrlOutCmdTransfer.Name = "ctrlOutCmdTransfer";
            ctrlOutCmdTransfer.Size = new Size(404, 462);
            ctrlOutCmdTransfer.TabIndex = 3;
            ctrlOutCmdTransfer.ObjectChanged += ctrl_ObjectChanged;
            // 
            // gbGates
            // 
            gbGates.Controls.Add(tvGates);
            gbGates.Location = new Point(12, 3);
            gbGates.Name = "gbGates";
            gbGates.Padding = new Padding(10, 3, 10, 10);
            gbGates.Size = new Size(300, 462);
            gbGates.TabIndex = 0;
            gbGates.TabStop = false;
            gbGates.Text = "Gates";
            // 
            // tvGates
            // 
            tvGates.ContextMenuStrip = cmsTree;
            tvGates.HideSelection = false;
            tvGates.ImageIndex = 0;
            tvGates.ImageList = ilTree;
            tvGates.Location = new Point(13, 22);
            tvGates.Name = "tvGates";
            tvGates.SelectedImageIndex = 0;
            tvGates.Size = new Size(274, 427);
            tvGates.TabIndex = 0;
            tvGates.AfterSelect += tvGates_AfterSelect;
            // 
            // cmsTree
            // 
            cmsTree.Items.AddRange(new ToolStripItem[] { miCollapseAll });
            cmsTree.Name = "cmsTree";
            cmsTree.Size = new Size(137, 26);
            cmsTree.Click += miCollapseAll_Click;
            // 
            // miCollapseAll
            // 
            miCollapseAll.Image = Properties.Resources.collapse_all;
            miCollapseAll.Name = "miCollapseAll";
            miCollapseAll.Size = new Size(136, 22);
            miCollapseAll.Text = "Collapse All";
            miCollapseAll.Click += miCollapseAll_Click;
            // 
            // ilTree
            // 
            ilTree.ColorDepth = ColorDepth.Depth24Bit;
            ilTree.ImageSize = new Size(16, 16);
            ilTree.TransparentColor = Color.Transparent;
            // 
            // pnlBottom
            // 
            pnlBottom.Controls.Add(btnClose);
            pnlBottom.Controls.Add(btnCancel);
            pnlBottom.Controls.Add(btnSave);
            pnlBottom.Dock = DockStyle.Bottom;
            pnlBottom.Location = new Point(0, 496);
            pnlBottom.Name = "pnlBottom";
            pnlBottom.Size = new Size(734, 45);
            pnlBottom.TabIndex = 2;
            // 
            // btnClose
            // 
            btnClose.Location = new Point(647, 10);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 2;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.Location = new Point(566, 10);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnSave
            // 
            btnSave.Location = new Point(485, 10);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(75, 23);
            btnSave.TabIndex = 0;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // FrmModuleConfig
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(734, 541);
            Controls.Add(pnlBottom);
            Controls.Add(pnlMain);
            Controls.Add(toolStrip);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmModuleConfig";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Rapid Gate";
            FormClosing += FrmModuleConfig_FormClosing;
            Load += FrmModuleConfig_Load;
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            pnlMain.ResumeLayout(false);
            gbGates.ResumeLayout(false);
            cmsTree.ResumeLayout(false);
            pnlBottom.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
