// Stand-in for the host's library: message, translation and change-event helpers of the forms.
using Scada.Data.Models;
using Scada.Lang;
using System.Text;

namespace Scada.Forms
{
    /// <summary>
    /// Provides helper methods for the user interface.
    /// </summary>
    public static class ScadaUiUtils
    {
        /// <summary>
        /// Shows an error message.
        /// </summary>
        public static void ShowError(string text)
        {
            MessageBox.Show(text, CommonPhrases.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Appends an error about the field that the label names.
        /// </summary>
        public static void AppendError(StringBuilder errors, Label label, string message)
        {
            errors.AppendLine($"{label.Text}: {message}");
        }
    }

    /// <summary>
    /// Represents the options of a form translation.
    /// </summary>
    public class FormTranslatorOptions
    {
        /// <summary>
        /// Gets or sets the context menus to translate.
        /// </summary>
        public ContextMenuStrip[] ContextMenus { get; set; }

        /// <summary>
        /// Gets or sets the tool tip whose texts are translated by the keys "ControlName.ToolTip".
        /// </summary>
        public ToolTip ToolTip { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to leave nested user controls untranslated.
        /// </summary>
        public bool SkipUserControls { get; set; } = true;
    }

    /// <summary>
    /// Translates forms and controls by the loaded dictionaries.
    /// </summary>
    public static class FormTranslator
    {
        /// <summary>
        /// Sets the texts of the controls that the dictionary names.
        /// </summary>
        public static void Translate(Control control, string dictKey, FormTranslatorOptions options = null)
        {
            if (!Locale.Dictionaries.TryGetValue(dictKey, out LocaleDict dict))
                return;

            options ??= new FormTranslatorOptions();
            TranslateControl(control, dict, options);

            foreach (ContextMenuStrip contextMenu in options.ContextMenus ?? [])
            {
                TranslateItems(contextMenu.Items, dict);
            }
        }

        /// <summary>
        /// Translates the control and its children.
        /// </summary>
        private static void TranslateControl(Control control, LocaleDict dict, FormTranslatorOptions options)
        {
            if (dict.Phrases.TryGetValue(control.Name, out string text))
                control.Text = text;

            if (options.ToolTip != null && dict.Phrases.TryGetValue(control.Name + ".ToolTip", out string toolTip))
                options.ToolTip.SetToolTip(control, toolTip);

            if (control is ToolStrip toolStrip)
                TranslateItems(toolStrip.Items, dict);

            foreach (Control child in control.Controls)
            {
                if (!(options.SkipUserControls && child is UserControl))
                    TranslateControl(child, dict, options);
            }
        }

        /// <summary>
        /// Translates the tool strip items.
        /// </summary>
        private static void TranslateItems(ToolStripItemCollection items, LocaleDict dict)
        {
            foreach (ToolStripItem item in items)
            {
                if (dict.Phrases.TryGetValue(item.Name, out string text))
                    item.Text = item.ToolTipText = text;
            }
        }
    }

    /// <summary>
    /// Provides data for the event of a changed object.
    /// </summary>
    public class ObjectChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public ObjectChangedEventArgs(object changedObject, object changeArgument)
        {
            ChangedObject = changedObject;
            ChangeArgument = changeArgument;
        }

        /// <summary>
        /// Gets the changed object.
        /// </summary>
        public object ChangedObject { get; }

        /// <summary>
        /// Gets the argument that tells what changed.
        /// </summary>
        public object ChangeArgument { get; }
    }

    /// <summary>
    /// Represents a bit with its text.
    /// </summary>
    public class BitItem
    {
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public BitItem(int bit, string text)
        {
            Bit = bit;
            Text = text;
        }

        /// <summary>
        /// Gets the bit number.
        /// </summary>
        public int Bit { get; }

        /// <summary>
        /// Gets the text.
        /// </summary>
        public string Text { get; }

        /// <summary>
        /// Returns the text shown in lists.
        /// </summary>
        public override string ToString() => $"[{Bit}] {Text}";
    }

    /// <summary>
    /// Represents a collection of bits.
    /// </summary>
    public class BitItemCollection : List<BitItem>
    {
        /// <summary>
        /// Creates a collection with one item an archive.
        /// </summary>
        public static BitItemCollection Create(IEnumerable<Archive> archiveTable)
        {
            BitItemCollection bitItems = new();
            bitItems.AddRange(archiveTable.Select(archive => new BitItem(archive.Bit, archive.Name)));
            return bitItems;
        }
    }
}
