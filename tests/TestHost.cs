using Scada.Config;
using Scada.Data.Models;
using Scada.Server.Modules.MelvoLor.Config;
using Scada.Server.Modules.MelvoLor.View;
using Scada.Server.Modules.MelvoLor.View.Forms;
using System.Reflection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Scada.Server.Modules.MelvoLor.Tests
{
    /// <summary>
    /// Does the host's part for the tests and drives the forms.
    /// </summary>
    internal static class TestHost
    {
        /// <summary>
        /// Gets the Lang folder beside the built module.
        /// </summary>
        public static string LangDir => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang");

        /// <summary>
        /// Creates a view as the host does, on a new empty configuration folder.
        /// </summary>
        public static MelvoLorView CreateView(string langDir = null)
        {
            string configDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(configDir);
            ConfigDataset configDataset = new();
            configDataset.ArchiveTable.Add(new Archive { Bit = 1, Name = "Minute" });
            configDataset.ArchiveTable.Add(new Archive { Bit = 4, Name = "Events" });
            configDataset.CnlTable.Add(new Cnl { CnlNum = 101, Name = "Pump" });
            configDataset.CnlTable.Add(new Cnl { CnlNum = 900, Name = "Available" });
            return new MelvoLorView
            {
                AppDirs = new AppDirs { ConfigDir = configDir, LangDir = langDir ?? LangDir },
                ConfigDataset = configDataset
            };
        }

        /// <summary>
        /// Opens the configuration form, not modally, on a configuration file with the gates of the names.
        /// </summary>
        public static FrmModuleConfig OpenForm(out string fileName, params string[] gateNames)
        {
            MelvoLorView view = CreateView();
            view.LoadDictionaries();
            fileName = Path.Combine(view.AppDirs.ConfigDir, ModuleConfig.DefaultFileName);

            if (gateNames.Length > 0)
            {
                ModuleConfig config = new();

                for (int i = 0; i < gateNames.Length; i++)
                {
                    GateConfig gate = new();
                    gate.GeneralOptions.ID = i + 1;
                    gate.GeneralOptions.Name = gateNames[i];
                    config.Gates.Add(gate);
                }

                Assert.True(config.Save(fileName, out string errMsg), errMsg);
            }

            FrmModuleConfig form = new(view.ConfigDataset, view.AppDirs);
            form.Show();
            return form;
        }

        /// <summary>
        /// Loads the configuration file.
        /// </summary>
        public static ModuleConfig LoadConfig(string fileName)
        {
            ModuleConfig config = new();
            Assert.True(config.Load(fileName, out string errMsg), errMsg);
            return config;
        }

        /// <summary>
        /// Finds the control by its name.
        /// </summary>
        public static T Find<T>(this Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Gets the tool strip item of the configuration form by its name.
        /// </summary>
        public static ToolStripItem Tool(this FrmModuleConfig form, string name)
        {
            return form.Find<ToolStrip>("toolStrip").Items[name];
        }

        /// <summary>
        /// Gets the tree of gates.
        /// </summary>
        public static TreeView Tree(this FrmModuleConfig form)
        {
            return form.Find<TreeView>("tvGates");
        }

        /// <summary>
        /// Selects the tree node by the indices of the path from a gate.
        /// </summary>
        public static TreeNode Select(this FrmModuleConfig form, params int[] path)
        {
            TreeNodeCollection nodes = form.Tree().Nodes;
            TreeNode node = null;

            foreach (int index in path)
            {
                node = nodes[index];
                nodes = node.Nodes;
            }

            return form.Tree().SelectedNode = node;
        }

        /// <summary>
        /// Gets the gate name box of the general options.
        /// </summary>
        public static TextBox GateName(this FrmModuleConfig form)
        {
            return form.Find<Control>("ctrlGeneral").Find<TextBox>("txtName");
        }

        /// <summary>
        /// Clicks the Save button.
        /// </summary>
        public static void Save(this FrmModuleConfig form)
        {
            form.Find<Button>("btnSave").PerformClick();
        }

        /// <summary>
        /// Does the action, answering the modal forms that it opens, in turn, from a timer. Returns the text of
        /// the first form, the message for a message box, or null if no form opened.
        /// </summary>
        public static string Answer(Action action, params Action<Form>[] answers)
        {
            List<Form> formsBefore = Application.OpenForms.Cast<Form>().ToList();
            string text = null;
            int answered = 0;
            using System.Windows.Forms.Timer timer = new() { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                if (Application.OpenForms.Cast<Form>().LastOrDefault(f => !formsBefore.Contains(f) && f.Visible)
                    is Form form && answered < answers.Length)
                {
                    formsBefore.Add(form);
                    text ??= form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)
                        ?.GetValue(form) as string ?? form.Text;
                    answers[answered++](form);
                }
            };
            timer.Start();
            action();
            timer.Stop();
            return text;
        }

        /// <summary>
        /// Clicks the button of the form that has the text.
        /// </summary>
        public static void ClickButton(this Form form, string buttonText)
        {
            form.Controls.Cast<Control>().OfType<Button>().First(b => b.Text == buttonText).PerformClick();
        }
    }
}
