using gdGCS;
using gdGCS.GDCommon;
using System;
using System.IO;
using System.Linq;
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
            OnUiThread(() =>
            {
                foreach (bool day in new[] { true, false })
                {
                    MainView.isDayMode = day;
                    ParameterSetupUI ui = Open();
                    DataGridView grid = Get<DataGridView>(ui, "paramDataGrid");
                    ColorTheme theme = new ColorTheme { Theme = day ? ColorTheme.ColorScheme.Day : ColorTheme.ColorScheme.Night };
                    Assert.Same(MainView.GetInstance(), ui.FindForm());
                    Assert.Equal(theme.BackColor, grid.BackgroundColor);
                    Assert.Equal(theme.ForeColor, grid.DefaultCellStyle.ForeColor);

                    for (int grow = 0; grow <= 300; grow += 300)
                    {
                        MainView.GetInstance().Width += grow;
                        Application.DoEvents();
                        int width = grid.Width;
                        Assert.Equal((int)(width * 0.2f), grid.Columns[0].Width);
                        Assert.Equal((int)(width * 0.2f), grid.Columns[1].Width);
                        Assert.Equal(width, grid.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width));
                    }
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
                Refresh(Open());

                Assert.Equal(4, Get<DataGridView>(Open(), "paramDataGrid").Rows.Count);

                MainView.MavInterface.setParam("MC_ROLL_P", 7, false);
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
                WaitFor(() => refresh.Text == "Cancel");
                Assert.All(new[] { "BTN_Close", "BTN_SaveToFile", "BTN_SetParam", "TB_FilterTextBox" },
                    name => Assert.False(Get<Control>(ui, name).Enabled));
                refresh.PerformClick();
                WaitFor(() => refresh.Text == "Refresh");
                Assert.True(Get<DataGridView>(ui, "paramDataGrid").Rows.Count < 4);

                refresh.PerformClick();
                WaitFor(() => progress.Visible);
                WaitFor(() => refresh.Text == "Refresh");
                Assert.False(progress.Visible);
                Assert.Equal(100, progress.Value);
                Assert.True(Get<Control>(ui, "BTN_SaveToFile").Enabled);
                string hash = vehicle.Parameters.Last().Value.ToString();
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
                Assert.Equal("6.50", Get<TextBox>(ui, "TB_ParamValue").Text);
            });
        }

        [Fact]
        public void FindMetaByParamName_FindsANameInAnyCase()
        {
            Assert.Equal("Roll P gain", ParamMetaData.GetInstance().FindMetaByParamName("mc_Roll_p").ShortDesc);
        }

        [Fact]
        public void SaveBackup_SavesATableFilteredToOneRow()
        {
            OnUiThread(() =>
            {
                Connect();
                ParameterSetupUI ui = Open();
                Refresh(ui);
                Get<TextBox>(ui, "TB_FilterTextBox").Text = "roll";
                Assert.Single(Rows(ui));

                string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".params");
                ClickThroughDialog(ui, "BTN_SaveToFile", dialog =>
                {
                    Descendants(dialog).OfType<ComboBox>().Single(c => c.Text == "backup").Text = path;
                    Descendants(dialog).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                });
                Assert.True(File.Exists(path));
                File.Delete(path);
            });
        }
    }
}
