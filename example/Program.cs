// The host's part, to try the plug-in: connects the vehicle stand-in loaded from the .params file
// named on the command line (none: not connected), puts the plug-in's menu item into the host
// window and runs the window.
using gdGCS;
using ParameterSetupPlugin;
using System;
using System.Windows.Forms;

namespace Example
{
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                MainView.MavInterface.Vehicle = SimulatedVehicle.Load(args[0]);
            }

            ParameterSetup plugin = new ParameterSetup();
            MainView window = MainView.GetInstance();
            ToolStripItemCollection items = window.MainMenu.Items;
            string[] path = plugin.MenuPath.Split('/');
            for (int i = 0; i < path.Length - 1; i++)
            {
                ToolStripMenuItem menu = new ToolStripMenuItem(path[i]);
                items.Add(menu);
                items = menu.DropDownItems;
            }
            items.Add(path[path.Length - 1], null, (s, e) => plugin.Run());

            plugin.RunOnStart();
            window.FormClosed += (s, e) => plugin.RunOnClose();
            Application.Run(window);
        }
    }
}
