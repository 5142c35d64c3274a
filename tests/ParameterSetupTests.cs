/*
 * Tests of the parameter setup plug-in, run one at a time against the host's window and a
 * simulated vehicle loaded from test.params. Most bodies go through OnUiThread, so they run on the
 * harness's one UI thread and any failure is rethrown to xUnit. A typical test calls Connect for a
 * fresh link, then Open to close earlier documents and dock a new one, then Refresh before it
 * clicks any rows. Tests share Settings.Instance, which holds the stored _HASH_CHECK, and the
 * static MainView.MavInterface, so each test sets up the link it needs.
 */
using gdGCS;
using gdGCS.GDCommon;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static ParameterSetupPlugin.Tests.Harness;

namespace ParameterSetupPlugin.Tests
{
    public class ParameterSetupTests
    {
        [Fact]
        public void Open_DocksTheDocumentWithColumnsOfTheTablesWidthAndTheHostsColours()
        {
            // The body runs on the UI thread, because layout and colours are read from live
            // controls.
            OnUiThread(() =>
            {
                foreach (bool day in new[] { true, false })
                {
                    // The mode is set before each Open, so each pass checks a freshly opened
                    // document against that mode's theme.
                    MainView.isDayMode = day;
                    ParameterSetupUI ui = Open();
                    DataGridView grid = Get<DataGridView>(ui, "paramDataGrid");
                    // A ColorTheme with the same scheme gives the expected colours: White on Black
                    // for day, and (43,43,43) with (220,220,220) for night.
                    ColorTheme theme = new ColorTheme { Theme = day ? ColorTheme.ColorScheme.Day : ColorTheme.ColorScheme.Night };
                    Assert.Same(MainView.GetInstance(), ui.FindForm());
                    Assert.Equal(theme.BackColor, grid.BackgroundColor);
                    Assert.Equal(theme.ForeColor, grid.DefaultCellStyle.ForeColor);

                    // grow is 0 and then 300: the first pass checks the current size and the
                    // second widens the window by 300.
                    for (int grow = 0; grow <= 300; grow += 300)
                    {
                        MainView.GetInstance().Width += grow;
                        // DoEvents lets the docked controls lay out again before the widths are
                        // read.
                        Application.DoEvents();
                        int width = grid.Width;
                        // The first two columns each take 20% of the grid, truncated; a grid 803
                        // wide gives 160 each, and the other columns must take the rest exactly.
                        Assert.Equal((int)(width * 0.2f), grid.Columns[0].Width);
                        Assert.Equal((int)(width * 0.2f), grid.Columns[1].Width);
                        Assert.Equal(width, grid.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width));
                    }
                    // This undoes the 300 added, so the next pass and later tests start from the
                    // original width.
                    MainView.GetInstance().Width -= 300;
                }
            });
        }

        [Fact]
        public void Open_FillsTheTableAtOnceWhileTheStoredHashMatchesTheVehicles()
        {
            OnUiThread(() =>
            {
                Connect();
                // A full read stores the vehicle's hash in Settings, as the refresh test asserts.
                Refresh(Open());

                // The stored hash matches the vehicle's, so reopening shows all four rows (three
                // parameters plus _HASH_CHECK) with no Refresh.
                Assert.Equal(4, Get<DataGridView>(Open(), "paramDataGrid").Rows.Count);

                // Changing a value on the vehicle changes its hash, so the reopened table stays
                // empty.
                MainView.MavInterface.setParam("MC_ROLL_P", 7, false);
                Assert.Equal(0, Get<DataGridView>(Open(), "paramDataGrid").Rows.Count);

                // A read cancelled after the hash arrived leaves no hash that the part read would match.
                ParameterSetupUI ui = Open();
                Refresh(ui);
                // The hash, requested before the click, sits in the queue ahead of the list that
                // the next read requests, so it is the first parameter taken in.
                MainView.MavInterface.RequestParam("_HASH_CHECK");
                Button refresh = Get<Button>(ui, "BTN_Refresh");
                refresh.PerformClick();
                // Once exactly one parameter has arrived, the second click cancels the read.
                WaitFor(() => MainView.MavInterface.MAV.param.Count == 1);
                refresh.PerformClick();
                WaitFor(() => refresh.Text == "Refresh");
                Assert.Equal(0, Get<DataGridView>(Open(), "paramDataGrid").Rows.Count);
            });
        }

        [Fact]
        public void Refresh_ReadsTheListWithDescriptionsAndLocksTheDocumentMeanwhile()
        {
            OnUiThread(() =>
            {
                SimulatedVehicle vehicle = Connect();
                ParameterSetupUI ui = Open();
                Button refresh = Get<Button>(ui, "BTN_Refresh");
                ProgressBar progress = MainView.GetInstance().MainProgressBar;

                refresh.PerformClick();
                // The button's caption turns to Cancel while a read is under way, and the other
                // controls stay disabled until the read ends.
                WaitFor(() => refresh.Text == "Cancel");
                Assert.All(new[] { "BTN_Close", "BTN_SaveToFile", "BTN_SetParam", "TB_FilterTextBox" },
                    name => Assert.False(Get<Control>(ui, name).Enabled));
                refresh.PerformClick();
                WaitFor(() => refresh.Text == "Refresh");
                // Cancelling part way leaves fewer than the full four rows.
                Assert.True(Get<DataGridView>(ui, "paramDataGrid").Rows.Count < 4);

                refresh.PerformClick();
                WaitFor(() => progress.Visible);
                WaitFor(() => refresh.Text == "Refresh");
                Assert.False(progress.Visible);
                Assert.Equal(100, progress.Value);
                Assert.True(Get<Control>(ui, "BTN_SaveToFile").Enabled);
                // The hash is the last entry that the vehicle sends, and it is formatted as the
                // row shows it.
                string hash = vehicle.Parameters.Last().Value.ToString();
                // Rows sorts ordinally, so _HASH_CHECK comes last; parameters without metadata
                // have an empty description.
                Assert.Equal(
                    new[] { "CAL_ACC0_ID | 1310988 | ", "MC_ROLL_P | 6.5 | Roll P gain", "NAV_RCL_ACT | 2 | RC loss action", $"_HASH_CHECK | {hash} | " },
                    Rows(ui));
                Assert.Equal(hash, Utilities.Settings.Instance["_HASH_CHECK"]);
            });
        }

        [Fact]
        public void ResetToDefault_FillsTheValueBoxWithTheSelectedRowsDefaultToItsDecimalPlaces()
        {
            OnUiThread(() =>
            {
                Connect();
                ParameterSetupUI ui = Open();
                Refresh(ui);
                Click(ui, "MC_ROLL_P");
                Get<Button>(ui, "BTN_ResetTodefault").PerformClick();
                // The expected text is the default 6.5 written with two decimal places.
                Assert.Equal("6.50", Get<TextBox>(ui, "TB_ParamValue").Text);
            });
        }

        [Fact]
        public void FindMetaByParamName_FindsANameInAnyCase()
        {
            // This test runs off the UI thread, since the lookup touches no control.
            Assert.Equal("Roll P gain", ParamMetaData.GetInstance().FindMetaByParamName("mc_Roll_p").ShortDesc);
        }

        [Fact]
        public void Filter_KeepsTheRowsWhoseNamesContainTheTextInAnyCase()
        {
            OnUiThread(() =>
            {
                Connect();
                ParameterSetupUI ui = Open();
                Refresh(ui);
                TextBox filter = Get<TextBox>(ui, "TB_FilterTextBox");

                // "aC" matches ACC in CAL_ACC0_ID and ACT in NAV_RCL_ACT, but neither MC_ROLL_P
                // nor _HASH_CHECK.
                filter.Text = "aC";
                Assert.Equal(new[] { "CAL_ACC0_ID", "NAV_RCL_ACT" }, Rows(ui).Select(r => r.Split(' ')[0]));
                filter.Text = "";
                // Clearing the filter brings back all four rows.
                Assert.Equal(4, Rows(ui).Length);
            });
        }

        [Fact]
        public void ClickingARow_ShowsItsDetailsOrThatTheDescriptionIsMissing()
        {
            OnUiThread(() =>
            {
                Connect();
                ParameterSetupUI ui = Open();
                Refresh(ui);
                Func<string, string> text = name => Get<Control>(ui, name).Text;

                Click(ui, "MC_ROLL_P");
                Assert.Equal(new[] { "MC_ROLL_P", "6.5", "1/s" }, new[] { text("LBL_ParamName"), text("TB_ParamValue"), text("LBL_Units") });
                Assert.Equal(
                    "Description:\nRoll P gain\n\nRoll angle error as a roll rate setpoint.\n\nMin :0\nMax :12\nDefault :6.5\n",
                    text("LBL_LongDescription").Replace(Environment.NewLine, "\n"));

                Click(ui, "CAL_ACC0_ID");
                Assert.Equal(new[] { "CAL_ACC0_ID", "1310988", "", "Description is missing" },
                    new[] { text("LBL_ParamName"), text("TB_ParamValue"), text("LBL_Units"), text("LBL_LongDescription") });
            });
        }

        [Fact]
        public void SetValue_SendsTheTypedValueOrSaysWhyItCannot()
        {
            OnUiThread(() =>
            {
                SimulatedVehicle vehicle = Connect();
                ParameterSetupUI ui = Open();
                Refresh(ui);
                TextBox value = Get<TextBox>(ui, "TB_ParamValue");
                Func<string, double> onVehicle = name => vehicle.Parameters.Single(p => p.Name == name).Value;

                Click(ui, "NAV_RCL_ACT");
                // A comma is typed as the decimal separator, and the vehicle is expected to end up
                // with 4 and 7.25.
                value.Text = "4,0";
                Get<Button>(ui, "BTN_SetParam").PerformClick();
                Click(ui, "MC_ROLL_P");
                value.Text = "7,25";
                Get<Button>(ui, "BTN_SetParam").PerformClick();
                Assert.Equal(new[] { 4, 7.25 }, new[] { onVehicle("NAV_RCL_ACT"), onVehicle("MC_ROLL_P") });
                Assert.Contains("MC_ROLL_P | 7.25 | Roll P gain", Rows(ui));
                Assert.Contains("NAV_RCL_ACT | 4 | RC loss action", Rows(ui));

                Click(ui, "NAV_RCL_ACT");
                // A fraction for the integer parameter is refused with a dialog, and the row keeps
                // 4.
                value.Text = "4,5";
                Assert.Contains("Set parameter failed", ClickThroughDialog(ui, "BTN_SetParam", dialog => dialog.Close()));
                Assert.Contains("NAV_RCL_ACT | 4 | RC loss action", Rows(ui));

                Click(ui, "MC_ROLL_P");
                // Text that is not a number is refused as well, and the vehicle keeps its value.
                value.Text = "seven";
                Assert.Contains("Set parameter failed", ClickThroughDialog(ui, "BTN_SetParam", dialog => dialog.Close()));
                Assert.Equal(7.25, onVehicle("MC_ROLL_P"));
                Assert.Contains("MC_ROLL_P | 7.25 | Roll P gain", Rows(ui));

                // A new link to the same vehicle has received no parameters, so setting MC_ROLL_P,
                // which is still selected, brings up a request to refresh instead.
                MainView.MavInterface = new MAVLinkInterface { Vehicle = vehicle };
                value.Text = "8";
                string[] message = ClickThroughDialog(ui, "BTN_SetParam", dialog => dialog.Close());
                Assert.Contains(message, m => m.EndsWith("please refresh parameter list."));
                Assert.Equal(7.25, onVehicle("MC_ROLL_P"));
            });
        }

        [Fact]
        public void SaveBackup_WritesTheVehiclesListOnceTheTableHasARow()
        {
            OnUiThread(() =>
            {
                // A link with no vehicle leaves the table empty, so Save is refused with a
                // message.
                MainView.MavInterface = new MAVLinkInterface();
                ParameterSetupUI ui = Open();
                string[] message = ClickThroughDialog(ui, "BTN_SaveToFile", dialog => dialog.Close());
                Assert.Contains("Table is empty. Please refresh list first.", message);

                Connect();
                Refresh(ui);
                // Filtering down to one row shows that the saved file holds the vehicle's whole
                // list, not only the visible rows.
                Get<TextBox>(ui, "TB_FilterTextBox").Text = "roll";
                Assert.Single(Rows(ui));
                string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".params");
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // Saving under de-DE, which writes decimals with a comma, checks that the file
                // still matches the invariant-culture lines of test.params; the finally block
                // restores the culture for later tests.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    ClickThroughDialog(ui, "BTN_SaveToFile", dialog =>
                    {
                        // The save dialog's file-name box starts as "backup" and is replaced with
                        // a unique temporary path before Save is clicked.
                        Descendants(dialog).OfType<ComboBox>().Single(c => c.Text == "backup").Text = path;
                        Descendants(dialog).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                    });
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                }

                string[] saved = File.ReadAllLines(path);
                File.Delete(path);
                Assert.Equal("# Onboard parameters for Vehicle 1", saved[0]);
                // Comment lines are skipped, and every remaining line must match test.params in
                // order.
                Assert.Equal(
                    File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test.params")).Where(l => !l.StartsWith("#")),
                    saved.Where(l => !l.StartsWith("#")));
            });
        }

        [Fact]
        public void Close_TakesTheDocumentOutOfTheHost()
        {
            OnUiThread(() =>
            {
                ParameterSetupUI ui = Open();
                // The Close button is expected to dispose the document and remove it from the
                // host's window.
                Get<Button>(ui, "BTN_Close").PerformClick();
                Assert.True(ui.IsDisposed);
                Assert.Empty(Documents());
            });
        }
    }
}
