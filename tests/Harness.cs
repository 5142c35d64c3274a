using gdGCS;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ParameterSetupPlugin.Tests
{
    /// <summary>
    /// The host's window on one UI thread for all tests, and ways into the plug-in's document.
    /// </summary>
    internal static class Harness
    {
        private static readonly BlockingCollection<Action> Work = StartUiThread();

        /// <summary>
        /// Shows the host's window on a thread of its own, which then runs the tests' bodies.
        /// </summary>
        private static BlockingCollection<Action> StartUiThread()
        {
            BlockingCollection<Action> work = new BlockingCollection<Action>();
            Thread thread = new Thread(() =>
            {
                MainView.GetInstance().Show();
                foreach (Action body in work.GetConsumingEnumerable())
                {
                    body();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        /// <summary>
        /// Runs a test's body on the UI thread.
        /// </summary>
        public static void OnUiThread(Action body)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try
                    {
                        body();
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Connects a new link to a vehicle loaded from the tests' test.params.
        /// </summary>
        public static SimulatedVehicle Connect()
        {
            SimulatedVehicle vehicle = SimulatedVehicle.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test.params"));
            MainView.MavInterface = new MAVLinkInterface { Vehicle = vehicle };
            return vehicle;
        }

        /// <summary>
        /// Closes the documents left open, then opens one as the host's menu item does.
        /// </summary>
        public static ParameterSetupUI Open()
        {
            Documents().ToList().ForEach(d => d.Close());
            new ParameterSetup().Run();
            return Documents().Single();
        }

        public static IEnumerable<ParameterSetupUI> Documents()
        {
            return Descendants(MainView.GetInstance()).OfType<ParameterSetupUI>();
        }

        public static IEnumerable<Control> Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        public static T Get<T>(ParameterSetupUI ui, string field)
        {
            return (T)typeof(ParameterSetupUI).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ui);
        }

        /// <summary>
        /// Lets the window work until the condition holds.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Clicks Refresh and waits until the list is read.
        /// </summary>
        public static void Refresh(ParameterSetupUI ui)
        {
            Button refresh = Get<Button>(ui, "BTN_Refresh");
            refresh.PerformClick();
            WaitFor(() => refresh.Text == "Cancel");
            WaitFor(() => refresh.Text == "Refresh");
        }

        /// <summary>
        /// Clicks the named parameter's row as the mouse does.
        /// </summary>
        public static void Click(ParameterSetupUI ui, string name)
        {
            DataGridView grid = Get<DataGridView>(ui, "paramDataGrid");
            int row = grid.Rows.Cast<DataGridViewRow>().Single(r => name.Equals(r.Cells[0].Value)).Index;
            Rectangle cell = grid.GetCellDisplayRectangle(0, row, false);
            MouseEventArgs mouse = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + cell.Height / 2, 0);
            foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
            {
                typeof(DataGridView).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { mouse });
            }
        }

        /// <summary>
        /// Clicks the button and answers the modal dialog that it shows; gives the dialog's texts,
        /// or null where none showed.
        /// </summary>
        public static string[] ClickThroughDialog(ParameterSetupUI ui, string button, Action<Form> answer)
        {
            string[] texts = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                    if (dialog != null)
                    {
                        timer.Stop();
                        texts = new[] { dialog.Text }.Concat(Descendants(dialog).Select(c => c.Text)).ToArray();
                        answer(dialog);
                    }
                };
                timer.Start();
                Get<Button>(ui, button).PerformClick();
            }
            return texts;
        }

        /// <summary>
        /// The table's rows, "name | value | description" each, in name order.
        /// </summary>
        public static string[] Rows(ParameterSetupUI ui)
        {
            return Get<DataGridView>(ui, "paramDataGrid").Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join(" | ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value)))
                .OrderBy(r => r, StringComparer.Ordinal).ToArray();
        }
    }
}
