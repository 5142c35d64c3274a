/*
 * Plugin entry point that appears under the Settings menu. Each Run call opens a new
 * ParameterSetupUI document in the main view, and the start and close hooks do nothing.
 */
using DarkUI.Docking;
using GDPlugin;
using gdGCS;

namespace ParameterSetupPlugin
{
    public class ParameterSetup : IPlugin
    {
        #region Variables

        public DarkToolWindow pluginUI { get; set; }

        public bool isWidget => false;

        public string Name => "Parameters setup";

        public string MenuPath => "Settings/Parameters setup";

        public string gcsVersion => "1.5.0.x";

        public bool isLicenseValidated { get; set; }

        #endregion

        public void Run()
        {
            MainView.GetInstance().CreateActivateDocument(new ParameterSetupUI(), "ParameterSetupUI");
        }

        public void RunOnClose()
        {
        }

        public void RunOnStart()
        {
        }
    }
}
