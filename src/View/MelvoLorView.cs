using Scada.Lang;
using Scada.Server.Modules.MelvoLor.View.Forms;
using Scada.Forms;

namespace Scada.Server.Modules.MelvoLor.View
{
    /// <summary>
    /// Представляет функционал графического представления модуля.
    /// <para>Represents functionality of module view.</para>
    /// </summary>
    public class MelvoLorView : ModuleView
    {
        /// <summary>
        /// Инициализирует новый экземпляр класса.
        /// </summary>
        public MelvoLorView()
        {
            // Properties can be shown, the module requires registration, and ProductCode must
            // match the module name for that check.
            CanShowProperties = true;
            RequireRegistration = true;
            ProductCode = "MelvoLor";
        }


        /// <summary>
        /// Получает текст, отображаемый в интерфейсе для идентификации модуля.
        /// <para>Gets the text displayed in the interface to identify the module.</para>
        /// </summary>
        public override string Name
        {
            get
            {
                // Only Russian has its own text. Every other locale gets the English name.
                return Locale.IsRussian ?
                    "Быстрый шлюз" :
                    "Rapid Gate";
            }
        }

        /// <summary>
        /// Получает описание модуля.
        /// <para>Gets the module description.</para>
        /// </summary>
        public override string Descr
        {
            get
            {
                return Locale.IsRussian ?
                    "Модуль предоставляет шлюз для взаимодействия с другим экземпляром Rapid SCADA." :
                    "The module provides a gateway to interact with another instance of Rapid SCADA.";
            }
        }


        /// <summary>
        /// Загружает переводы модуля.
        /// </summary>
        public override void LoadDictionaries()
        {
            // A dictionary load error is shown, but ModulePhrases.Init still runs afterwards.
            if (!Locale.LoadDictionaries(AppDirs.LangDir, ModuleUtils.ModuleCode, out string errMsg))
                ScadaUiUtils.ShowError(errMsg);

            // This must run after the dictionaries load, or the phrases take the wrong values.
            ModulePhrases.Init();
        }

        /// <summary>
        /// Выводит свойства модуля.
        /// <para>Displays module properties.</para>
        /// </summary>
        public override bool ShowProperties()
        {
            // The dialog edits ConfigDataset and AppDirs. Only an OK result reports the properties
            // as changed.
            var frmModuleConfig = new FrmModuleConfig(ConfigDataset, AppDirs);
            return frmModuleConfig.ShowDialog() == System.Windows.Forms.DialogResult.OK;
        }
    }
}
