// Stand-in for the host program, the ground control station that loads the plug-in: the plug-in
// interface, the main window with its menu strip, document area and progress bar, and the host's
// helpers for threads, colours, translations and settings.
using DarkUI.Docking;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GDPlugin
{
    /// <summary>
    /// A plug-in that the host loads and starts from its menu.
    /// </summary>
    public interface IPlugin
    {
        DarkToolWindow pluginUI { get; set; }

        bool isWidget { get; }

        string Name { get; }

        string MenuPath { get; }

        string gcsVersion { get; }

        bool isLicenseValidated { get; set; }

        void Run();

        void RunOnClose();

        void RunOnStart();
    }
}

namespace gdGCS
{
    /// <summary>
    /// The host's one main window.
    /// </summary>
    public class MainView : Form
    {
        private static MainView instance;

        /// <summary>
        /// The MAVLink link; it has a vehicle while connected.
        /// </summary>
        public static MAVLinkInterface MavInterface = new MAVLinkInterface();

        public static bool isDayMode;

        private readonly Panel documentArea = new Panel { Dock = DockStyle.Fill };

        private MainView()
        {
            this.Text = "Ground control station";
            this.Size = new Size(1000, 700);
            this.Controls.Add(this.documentArea);
            this.Controls.Add(this.MainProgressBar);
            this.Controls.Add(this.MainMenu);
            this.MainMenuStrip = this.MainMenu;

            // Made now, on the window's thread: Mono makes a hidden control's window on the first
            // thread that touches it, and other threads would not reach the bar through Invoke.
            IntPtr progressBarHandle = this.MainProgressBar.Handle;
        }

        public MenuStrip MainMenu { get; } = new MenuStrip();

        public ProgressBar MainProgressBar { get; } = new ProgressBar { Dock = DockStyle.Bottom, Visible = false };

        public bool IsConnected => MavInterface.Vehicle != null;

        public static MainView GetInstance()
        {
            if (instance == null)
            {
                instance = new MainView();
            }
            return instance;
        }

        /// <summary>
        /// Docks the document into the document area, filling it, in front of the others.
        /// </summary>
        public void CreateActivateDocument(DarkDocument document, string key)
        {
            document.Dock = DockStyle.Fill;
            this.documentArea.Controls.Add(document);
            document.BringToFront();
        }
    }
}

namespace gdGCS.GDCommon
{
    public static class ControlPropertyHelper
    {
        /// <summary>
        /// Sets the named property of the control, on the control's own thread.
        /// </summary>
        public static void SetControlPropertyThreadSafe(Control control, string propertyName, object propertyValue)
        {
            if (control.InvokeRequired)
            {
                control.Invoke((MethodInvoker)(() => SetControlPropertyThreadSafe(control, propertyName, propertyValue)));
                return;
            }
            control.GetType().GetProperty(propertyName).SetValue(control, propertyValue);
        }
    }

    /// <summary>
    /// The host's colours for day and night mode.
    /// </summary>
    public class ColorTheme
    {
        public enum ColorScheme
        {
            Day,
            Night
        }

        public ColorScheme Theme { get; set; }

        public Color BackColor => this.Theme == ColorScheme.Day ? Color.White : Color.FromArgb(43, 43, 43);

        public Color ForeColor => this.Theme == ColorScheme.Day ? Color.Black : Color.FromArgb(220, 220, 220);
    }
}

namespace Localization
{
    /// <summary>
    /// The host's translations; none ship, so each key is its own text.
    /// </summary>
    public class LanguageProvider
    {
        public LanguageProvider(Type type)
        {
        }

        public string GetResourceValue(string key)
        {
            return key;
        }
    }
}

namespace Utilities
{
    /// <summary>
    /// The host's settings, kept in memory.
    /// </summary>
    public class Settings
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static Settings Instance { get; } = new Settings();

        public string this[string key]
        {
            get { return this.values.TryGetValue(key, out string value) ? value : null; }
            set { this.values[key] = value; }
        }

        /// <summary>
        /// The folder that the plug-in assemblies are loaded from.
        /// </summary>
        public static string GetUserPluginsDirectory()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
