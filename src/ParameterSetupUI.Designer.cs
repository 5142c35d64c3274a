namespace ParameterSetupPlugin
{
    using DarkUI.Controls;
    using gdGCS;
    using gdGCS.GDCommon;
    using Localization;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    internal class ParameterSetupUI : DarkUI.Docking.DarkDocument
    {
        /// <summary>
        /// Whether a parameter list refresh is in progress.
        /// </summary>
        private bool isLocked;

        /// <summary> 
        /// Designate interface components.
        /// </summary>
        private Panel PanelContainer;
        private Panel BottomControls;
        private Panel InfoContainer;
        private DarkButton BTN_Close;
        private DarkButton BTN_Refresh;
        private DarkButton BTN_SaveToFile;
        private DataGridView paramDataGrid;
        private DataGridViewTextBoxColumn Parameter_name;
        private DataGridViewTextBoxColumn Parameter_value;
        private Panel panel2;
        private DarkTextBox TB_ParamValue;
        private Panel panel1;
        private DarkButton BTN_SetParam;
        private DarkButton BTN_ResetTodefault;
        private Panel panel3;
        private DarkLabel LBL_LongDescription;
        private DarkLabel LBL_ParamName;
        private DarkLabel LBL_Units;
        private Panel TopControls;
        private DarkTextBox TB_FilterTextBox;
        private DarkLabel SortLabel;
        private DataGridViewTextBoxColumn Parameter_description;

        /// <summary>
        /// Shared instance of the ParamMetaData class.
        /// </summary>
        private ParamMetaData MetaDataInstance = ParamMetaData.GetInstance();

        /// <summary>
        /// Localization manager object
        /// </summary>
        private LanguageProvider L = new LanguageProvider(typeof(ParameterSetupUI));

        /// <summary>
        /// Source of the parameter list update cancellation
        /// </summary>
        System.Threading.CancellationTokenSource cancellationTokenSource = new System.Threading.CancellationTokenSource();

        /// <summary>
        /// Constructor
        /// </summary>
        public ParameterSetupUI()
        {
            InitializeComponent();
            HookEvents();
            InitTableStyles();
            InitTableSize();
            HandleCreated += (s, e) =>
            {
                if (CheckParamHash())
                {
                    InitializeParameterTable();
                }
            };
        }

        /// <summary>
        /// Initialize table visuals.
        /// </summary>
        private void InitTableStyles()
        {
            ColorTheme theme = new ColorTheme
            {
                Theme = MainView.isDayMode ? ColorTheme.ColorScheme.Day : ColorTheme.ColorScheme.Night
            };

            paramDataGrid.BackgroundColor = theme.BackColor;
            paramDataGrid.ForeColor = theme.ForeColor;
            paramDataGrid.DefaultCellStyle.BackColor = theme.BackColor;
            paramDataGrid.DefaultCellStyle.ForeColor = theme.ForeColor;


            paramDataGrid.ColumnHeadersDefaultCellStyle.BackColor = theme.BackColor;
            paramDataGrid.ColumnHeadersDefaultCellStyle.ForeColor = theme.ForeColor;

            paramDataGrid.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font
                    (
                        "Microsoft Sans Serif",
                        8.25f,
                        System.Drawing.FontStyle.Bold
                    );

            paramDataGrid.EnableHeadersVisualStyles = false;
        }

        /// <summary>
        /// Initialize table size
        /// </summary>
        private void InitTableSize()
        {
            int tableWidth = paramDataGrid.Width;
            paramDataGrid.Columns[0].Width = (int)Math.Floor(tableWidth * 0.2f);
            paramDataGrid.Columns[1].Width = (int)Math.Floor(tableWidth * 0.2f);
            paramDataGrid.Columns[2].Width = tableWidth - paramDataGrid.Columns[0].Width - paramDataGrid.Columns[1].Width;
        }

        /// <summary>
        /// Checks current parameter list hash
        /// </summary>
        /// <returns>true, if the stored hash matches the vehicle's hash</returns>
        private bool CheckParamHash()
        {
            if (MainView.GetInstance().IsConnected && Utilities.Settings.Instance["_HASH_CHECK"] != null)
            {
                string current_hash = Utilities.Settings.Instance["_HASH_CHECK"];
                MainView.MavInterface.RequestParam("_HASH_CHECK");
                System.Threading.Thread.Sleep(100);
                MainView.MavInterface.ReadPacket();
                if (MainView.MavInterface.MAV.param.Any(p => p.Name.Equals("_HASH_CHECK")))
                {
                    var newHashValue = MainView.MavInterface.MAV.param.First(p => p.Name.Equals("_HASH_CHECK"));
                    if (newHashValue != null)
                    {
                        return current_hash.Equals(newHashValue.Value.ToString());
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Read parameter list from vehicle
        /// </summary>
        /// <param name="token">cancellation token</param>
        private void ReadAllParams(System.Threading.CancellationToken token)
        {
            if (MainView.GetInstance().IsConnected)
            {
                MainView.MavInterface.MAV.param.Clear();
                ControlPropertyHelper.SetControlPropertyThreadSafe(MainView.GetInstance().MainProgressBar,
                    "Visible", true);

                MainView.MavInterface.RequestParamList();
                ushort paramCount = MainView.MavInterface.MAV.params_count;
                DateTime lastRequestTime = DateTime.Now;
                int tryCounter = 3;
                int progressCounter = MainView.MavInterface.MAV.param.Count;

                while (MainView.MavInterface.MAV.param.Count < paramCount && !token.IsCancellationRequested)
                {
                    MainView.MavInterface.ReadPacket();
                    System.Threading.Thread.Sleep(10);
                    if ((MainView.MavInterface.MAV.param.Count - progressCounter) == 0)
                    {
                        if ((DateTime.Now - lastRequestTime).TotalSeconds > 5)
                        {
                            if (tryCounter-- < 0)
                            {
                                break;
                            }

                            // Restart param list request.
                            MainView.MavInterface.RequestParamList();
                            lastRequestTime = DateTime.Now;
                        }
                    }
                    else
                    {
                        tryCounter = 3;
                    }
                    progressCounter = MainView.MavInterface.MAV.param.Count;

                    // Update progress bar.
                    var progress = (int)(MainView.MavInterface.MAV.param.Count / ((float)paramCount * 0.01f));
                    ControlPropertyHelper.SetControlPropertyThreadSafe(
                        MainView.GetInstance().MainProgressBar,
                        "Value", 
                        progress
                        );
                }

                // Only a complete list is kept as current; a cancelled or timed out read forgets the hash.
                var hashParam = MainView.MavInterface.MAV.param.FirstOrDefault(p => p.Name.Equals("_HASH_CHECK"));
                if (hashParam != null && MainView.MavInterface.MAV.param.Count >= paramCount)
                {
                    Utilities.Settings.Instance["_HASH_CHECK"] = hashParam.Value.ToString();
                }
                else
                {
                    Utilities.Settings.Instance["_HASH_CHECK"] = null;
                }

                ControlPropertyHelper.SetControlPropertyThreadSafe(MainView.GetInstance().MainProgressBar,
                    "Visible", false);
            }
        }

        /// <summary>
        /// Update data grid.
        /// </summary>
        /// <param name="filter">Filter to apply</param>
        private void InitializeParameterTable(string filter = null)
        {
            // Clear all current rows.
            Invoke((MethodInvoker)delegate { paramDataGrid.Rows.Clear(); });

            foreach (KeyValuePair<string, double> parameter in (Dictionary<string, double>)MainView.MavInterface.MAV.param)
            {
                if (!string.IsNullOrEmpty(filter) && !parameter.Key.ToUpper().Contains(filter.ToUpper()))
                    continue;

                string description = "";

                // Set value and initialize
                string paramValue = parameter.Value.ToString();
                Metadata paramMetaData = this.MetaDataInstance.FindMetaByParamName(parameter.Key.ToUpper());
                if (paramMetaData != null)
                {
                    description = paramMetaData.ShortDesc;
                }
        
                Invoke((MethodInvoker)delegate
                    {
                        this.paramDataGrid.Rows.Add(
                        new object[]
                            {
                                parameter.Key,
                                paramValue,
                                description ?? ""
                            });
                    });
            }
        }

        /// <summary>
        /// Set parameter value to param view table.
        /// </summary>
        private void MapModelToUi(string paramName)
        {
            // Search parameter info and fill the appropriate fields.
            this.MapModelToUi(null, paramName);
        }

        /// <summary>
        /// Set parameter value to param view table.
        /// </summary>
        /// <param name="paramMeta">Parameter metadata</param>
        /// <param name="paramName">parameter name</param>
        private void MapModelToUi(Metadata paramMeta, string paramName)
        {
            // Search parameter info and fill the appropriate fields.
            if (paramMeta != null)
            {
                System.Text.StringBuilder description = new System.Text.StringBuilder(L.GetResourceValue("Description:"));
                description.AppendLine(string.Empty);
                description.AppendLine(paramMeta.ShortDesc);
                description.AppendLine(string.Empty);
                description.AppendLine(paramMeta.LongDesc);
                description.AppendLine(string.Empty);
                description.AppendLine($"{L.GetResourceValue("Min")} :{paramMeta.MinValue}");
                description.AppendLine($"{L.GetResourceValue("Max")} :{paramMeta.MaxValue}");
                description.AppendLine($"{L.GetResourceValue("Default")} :{paramMeta.Default}");

                this.LBL_LongDescription.Text = description.ToString();
                this.LBL_Units.Text = paramMeta.Units;
            }
            else
            {
                this.LBL_LongDescription.Text = L.GetResourceValue("Description is missing");
                this.LBL_Units.Text = string.Empty;
            }

            switch (MainView.MavInterface.MAV.param[paramName].Type)
            {
                case MAVLink.MAV_PARAM_TYPE.INT32:
                case MAVLink.MAV_PARAM_TYPE.INT16:
                case MAVLink.MAV_PARAM_TYPE.INT8:
                case MAVLink.MAV_PARAM_TYPE.INT64:
                    this.TB_ParamValue.Text = ((int)MainView.MavInterface.MAV.param[paramName].Value).ToString();
                    break;
                default:
                    this.TB_ParamValue.Text = MainView.MavInterface.MAV.param[paramName].Value.ToString();
                    break;
            }

            // Set parameter name to globe variable for approach after assigning new value.
            this.LBL_ParamName.Text = paramName;
        }


        /// <summary>
        /// Hooks the various events to the view class
        /// </summary>
        private void HookEvents()
        {
            BTN_Close.Click += this.BTN_Close_Click;
            BTN_Refresh.Click += this.BTN_Refresh_Click;
            BTN_SaveToFile.Click += this.BTN_SaveToFile_Click;
            Resize += this.ParameterSetupUI_Resize;
            BTN_SetParam.Click += this.BTN_SetParam_Click;
            BTN_ResetTodefault.Click += this.BTN_ResetTodefault_Click;
            paramDataGrid.CellClick += ParamDataGrid_CellClick;
            TB_FilterTextBox.TextChanged += TB_FilterTextBox_TextChanged;
        }

        private void BTN_SaveToFile_Click(object sender, EventArgs e)
        {
            if (paramDataGrid.Rows.Count == 0)
            {
                DarkUI.Forms.DarkMessageBox.ShowInformation(L.GetResourceValue("Table is empty. Please refresh list first.") ?? "", "");
                return;
            }

            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = @"Parameter file|*.params";
                sfd.DefaultExt = ".params";
                sfd.FileName = "backup";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    SaveParamsToFile(sfd.FileName);
                }
            }
        }


        private void SaveParamsToFile(string filename)
        {
            FileStream fs = System.IO.File.Create(filename);

            // Prepeare content for param backup file.
            this.DumptoFileStream(fs, $"# Onboard parameters for Vehicle {MainView.MavInterface.MAV.sysid}\n");
            this.DumptoFileStream(fs, $"#\n");
            this.DumptoFileStream(fs, $"# Stack PX4 Pro\n");
            this.DumptoFileStream(fs, $"# Dump created in GDGCS\n");
            this.DumptoFileStream(fs, $"# on {DateTime.Now}\n");
            this.DumptoFileStream(fs, $"# Vehicle-Id Component-Id Name Value Type\n");


            foreach (var param in MainView.MavInterface.MAV.param)
            {
                if (param.Name.Contains("HASH_CHECK"))
                    continue;

                string parameter_string = $"{MainView.MavInterface.MAV.sysid}\t" +
                                           $"{MainView.MavInterface.MAV.compid}\t" +
                                           $"{param.Name}\t";

                switch (param.Type)
                {
                    case MAVLink.MAV_PARAM_TYPE.INT32:
                    case MAVLink.MAV_PARAM_TYPE.INT16:
                    case MAVLink.MAV_PARAM_TYPE.INT8:
                    case MAVLink.MAV_PARAM_TYPE.INT64:
                        parameter_string += $"{(int)param.Value}\t";
                        break;
                    default:
                        parameter_string += $"{param.Value.ToString().Replace(",", ".")}\t";
                        break;
                }

                parameter_string += $"{(int)param.Type}\n";

                this.DumptoFileStream(fs, parameter_string);
            }
            fs.Close();
        }


        private void DumptoFileStream(System.IO.FileStream fs, string value)
        {
            // Encode the data to match required encoding and write to file.
            byte[] info = new System.Text.UTF8Encoding(true)
                .GetBytes(value);

            if (fs != null) { fs.Write(info, 0, info.Length); }
        }

        private void TB_FilterTextBox_TextChanged(object sender, EventArgs e)
        {
            InitializeParameterTable(TB_FilterTextBox.Text);
        }

        private void BTN_SetParam_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection selectedRows = paramDataGrid.SelectedRows;

            if (selectedRows.Count != 1)
            {
                // Not a single parameter
                return;
            }
            int rowIndex = selectedRows[0].Index;
            string parameterName = paramDataGrid.Rows[rowIndex].Cells[0].Value.ToString();

            if (!MainView.GetInstance().IsConnected)
            {
                return;
            }

            if (!MainView.MavInterface.MAV.param_types.ContainsKey(parameterName))
            {
                DarkUI.Forms.DarkMessageBox.ShowError(
                    $"{L.GetResourceValue("Failed to set parameter value")} {parameterName}, {L.GetResourceValue("please refresh parameter list.")}",
                    L.GetResourceValue("Set parameter failed"),
                    DarkUI.Forms.DarkDialogButton.Close);

                return;
            }

            var parameterType = MainView.MavInterface.MAV.param_types[parameterName];

            switch (parameterType)
            {
                case MAVLink.MAV_PARAM_TYPE.INT32:
                case MAVLink.MAV_PARAM_TYPE.INT16:
                case MAVLink.MAV_PARAM_TYPE.INT8:
                case MAVLink.MAV_PARAM_TYPE.INT64:
                case MAVLink.MAV_PARAM_TYPE.UINT64:
                case MAVLink.MAV_PARAM_TYPE.UINT16:
                case MAVLink.MAV_PARAM_TYPE.UINT32:
                case MAVLink.MAV_PARAM_TYPE.UINT8:

                    var numberStringInt = TB_ParamValue.Text;
                    numberStringInt = numberStringInt.Replace(',', '.');
                    if (numberStringInt.Split(new char[] { '.' }).Length > 2)
                        return;

                    if (long.TryParse(numberStringInt, System.Globalization.NumberStyles.Any,
                            System.Globalization.CultureInfo.InvariantCulture, out long intValue))
                    {
                        MainView.MavInterface.setParam(parameterName, intValue, false);
                        paramDataGrid.Rows[rowIndex].Cells[1].Value = intValue;
                    }
                    else
                    {
                        DarkUI.Forms.DarkMessageBox.ShowError(
                            $"{L.GetResourceValue("Failed to set parameter value")} {parameterName}, {L.GetResourceValue("please retry.")}",
                            L.GetResourceValue("Set parameter failed"),
                            DarkUI.Forms.DarkDialogButton.Close);
                    }

                    break;
                default:

                    var numberStringReal = TB_ParamValue.Text;
                    numberStringReal = numberStringReal.Replace(',', '.');
                    if (numberStringReal.Split(new char[] { '.' }).Length > 2)
                        return;

                    if (double.TryParse(numberStringReal, System.Globalization.NumberStyles.Any,
                            System.Globalization.CultureInfo.InvariantCulture, out double realValue))
                    {
                        MainView.MavInterface.setParam(parameterName, realValue, false);
                        paramDataGrid.Rows[rowIndex].Cells[1].Value = realValue;
                    }
                    else
                    {
                        DarkUI.Forms.DarkMessageBox.ShowError(
                            $"{L.GetResourceValue("Failed to set parameter value")} {parameterName}, {L.GetResourceValue("please retry.")}",
                            L.GetResourceValue("Set parameter failed"),
                            DarkUI.Forms.DarkDialogButton.Close);
                    }

                    break;
            }
        }

        private void BTN_ResetTodefault_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection selectedRows = paramDataGrid.SelectedRows;

            if (selectedRows.Count != 1)
            {
                // Not a single parameter
                return;
            }

            int rowIndex = selectedRows[0].Index;
            string parameterName = paramDataGrid.Rows[rowIndex].Cells[0].Value.ToString();

            Metadata paramMetaData = this.MetaDataInstance.FindMetaByParamName(parameterName);
            if (paramMetaData != null)
            {
                this.TB_ParamValue.Text = string.Format("{0:F" + paramMetaData.DecimalPlaces + "}", paramMetaData.Default);
            }
        }

        private void ParamDataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewSelectedRowCollection selectedRows = paramDataGrid.SelectedRows;

            if (selectedRows.Count != 1 || e.RowIndex < 0)
            {
                // Not a single parameter
                return;
            }

            // The clicked row: under Mono the selection changes only after CellClick.
            int rowIndex = e.RowIndex;
            string parameterName = paramDataGrid.Rows[rowIndex].Cells[0].Value.ToString();

            Metadata paramMetaData = this.MetaDataInstance.FindMetaByParamName(parameterName);
            if (paramMetaData != null)
            {
                this.MapModelToUi(paramMetaData, parameterName);
            }
            else
            {
                this.MapModelToUi(parameterName);
            }
        }

        private void ParameterSetupUI_Resize(object sender, EventArgs e)
        {
            this.InitTableSize();
        }

        private void ToggleButtons(bool isLocked)
        {
            this.isLocked = isLocked;
            Invoke((MethodInvoker)delegate
            {
                BTN_Refresh.Text = isLocked ? "Cancel" : "Refresh";

                // Disable other buttons
                this.BTN_Close.Enabled = !isLocked;
                this.BTN_SaveToFile.Enabled = !isLocked;
                this.BTN_SetParam.Enabled = !isLocked;
                this.TB_FilterTextBox.Enabled = !isLocked;
            });
        }

        private void BTN_Refresh_Click(object sender, EventArgs e)
        {
            if (!this.isLocked)
            {
                // Read parameters in another thread to refresh UI during read process
                this.isLocked = true;
                this.cancellationTokenSource = new System.Threading.CancellationTokenSource();
                System.Threading.Tasks.Task.Run(
                    () =>
                    {
                        this.ToggleButtons(true);
                        this.ReadAllParams(this.cancellationTokenSource.Token);
                        this.InitializeParameterTable();
                        this.ToggleButtons(false);
                    });
            }
            else
            {
                cancellationTokenSource.Cancel();
            }
        }

        /// <summary>
        /// Close button click handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BTN_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            this.PanelContainer = new Panel();
            this.paramDataGrid = new DataGridView();
            this.Parameter_name = new DataGridViewTextBoxColumn();
            this.Parameter_value = new DataGridViewTextBoxColumn();
            this.Parameter_description = new DataGridViewTextBoxColumn();
            this.TopControls = new Panel();
            this.TB_FilterTextBox = new DarkTextBox();
            this.SortLabel = new DarkLabel();
            this.InfoContainer = new Panel();
            this.panel3 = new Panel();
            this.LBL_LongDescription = new DarkLabel();
            this.panel2 = new Panel();
            this.LBL_Units = new DarkLabel();
            this.TB_ParamValue = new DarkTextBox();
            this.panel1 = new Panel();
            this.LBL_ParamName = new DarkLabel();
            this.BTN_SetParam = new DarkButton();
            this.BTN_ResetTodefault = new DarkButton();
            this.BottomControls = new Panel();
            this.BTN_Refresh = new DarkButton();
            this.BTN_SaveToFile = new DarkButton();
            this.BTN_Close = new DarkButton();
            this.PanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.paramDataGrid)).BeginInit();
            this.TopControls.SuspendLayout();
            this.InfoContainer.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.BottomControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelContainer
            // 
            this.PanelContainer.Controls.Add(this.paramDataGrid);
            this.PanelContainer.Controls.Add(this.TopControls);
            this.PanelContainer.Controls.Add(this.InfoContainer);
            this.PanelContainer.Controls.Add(this.BottomControls);
            this.PanelContainer.Dock = DockStyle.Fill;
            this.PanelContainer.Location = new System.Drawing.Point(5, 5);
            this.PanelContainer.Name = "PanelContainer";
            this.PanelContainer.Padding = new Padding(10);
            this.PanelContainer.Size = new System.Drawing.Size(868, 591);
            this.PanelContainer.TabIndex = 0;
            // 
            // paramDataGrid
            // 
            this.paramDataGrid.AllowUserToAddRows = false;
            this.paramDataGrid.AllowUserToDeleteRows = false;
            this.paramDataGrid.AllowUserToResizeColumns = false;
            this.paramDataGrid.AllowUserToResizeRows = false;
            this.paramDataGrid.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.paramDataGrid.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.paramDataGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
            this.paramDataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.paramDataGrid.ColumnHeadersHeight = 25;
            this.paramDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.paramDataGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.Parameter_name,
            this.Parameter_value,
            this.Parameter_description});
            this.paramDataGrid.Dock = DockStyle.Fill;
            this.paramDataGrid.Location = new System.Drawing.Point(10, 48);
            this.paramDataGrid.Name = "paramDataGrid";
            this.paramDataGrid.RowHeadersVisible = false;
            this.paramDataGrid.ScrollBars = ScrollBars.Vertical;
            this.paramDataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.paramDataGrid.Size = new System.Drawing.Size(598, 501);
            this.paramDataGrid.TabIndex = 3;
            // 
            // Parameter_name
            // 
            this.Parameter_name.HeaderText = L.GetResourceValue("Parameter name");
            this.Parameter_name.Name = "Parameter_name";
            this.Parameter_name.ReadOnly = true;
            this.Parameter_name.Width = 188;
            this.Parameter_value.HeaderText = L.GetResourceValue("Parameter value");
            this.Parameter_value.Name = "Parameter_value";
            this.Parameter_value.ReadOnly = true;
            this.Parameter_value.Width = 189;
            this.Parameter_description.HeaderText = L.GetResourceValue("Description");
            this.Parameter_description.Name = "Parameter_description";
            this.Parameter_description.ReadOnly = true;
            this.Parameter_description.Width = 188;
            // 
            // TopControls
            // 
            this.TopControls.Controls.Add(this.TB_FilterTextBox);
            this.TopControls.Controls.Add(this.SortLabel);
            this.TopControls.Dock = DockStyle.Top;
            this.TopControls.Location = new System.Drawing.Point(10, 10);
            this.TopControls.Name = "TopControls";
            this.TopControls.Padding = new Padding(10);
            this.TopControls.Size = new System.Drawing.Size(598, 38);
            this.TopControls.TabIndex = 4;
            // 
            // TB_FilterTextBox
            // 
            this.TB_FilterTextBox.BackColor = System.Drawing.Color.FromArgb(69, 73, 74);
            this.TB_FilterTextBox.BorderStyle = BorderStyle.FixedSingle;
            this.TB_FilterTextBox.Dock = DockStyle.Fill;
            this.TB_FilterTextBox.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.TB_FilterTextBox.Location = new System.Drawing.Point(65, 10);
            this.TB_FilterTextBox.Name = "TB_FilterTextBox";
            this.TB_FilterTextBox.Size = new System.Drawing.Size(523, 20);
            this.TB_FilterTextBox.TabIndex = 1;
            // 
            // SortLabel
            // 
            this.SortLabel.Dock = DockStyle.Left;
            this.SortLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.SortLabel.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.SortLabel.Location = new System.Drawing.Point(10, 10);
            this.SortLabel.Name = "SortLabel";
            this.SortLabel.Padding = new Padding(0, 0, 5, 0);
            this.SortLabel.Size = new System.Drawing.Size(70, 18);
            this.SortLabel.TabIndex = 0;
            this.SortLabel.Text = L.GetResourceValue("Filter:");
            this.SortLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // InfoContainer
            // 
            this.InfoContainer.Controls.Add(this.panel3);
            this.InfoContainer.Controls.Add(this.panel2);
            this.InfoContainer.Controls.Add(this.panel1);
            this.InfoContainer.Dock = DockStyle.Right;
            this.InfoContainer.Location = new System.Drawing.Point(608, 10);
            this.InfoContainer.Name = "InfoContainer";
            this.InfoContainer.Size = new System.Drawing.Size(350, 539);
            this.InfoContainer.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.LBL_LongDescription);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 72);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new Padding(7);
            this.panel3.Size = new System.Drawing.Size(250, 467);
            this.panel3.TabIndex = 3;
            // 
            // LBL_LongDescription
            // 
            this.LBL_LongDescription.Dock = DockStyle.Fill;
            this.LBL_LongDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_LongDescription.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.LBL_LongDescription.Location = new System.Drawing.Point(7, 7);
            this.LBL_LongDescription.Name = "LBL_LongDescription";
            this.LBL_LongDescription.Size = new System.Drawing.Size(236, 453);
            this.LBL_LongDescription.TabIndex = 0;
            this.LBL_LongDescription.Text = L.GetResourceValue("Description:");
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.LBL_Units);
            this.panel2.Controls.Add(this.BTN_ResetTodefault);
            this.panel2.Controls.Add(this.BTN_SetParam);
            this.panel2.Controls.Add(this.TB_ParamValue);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 38);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new Padding(7);
            this.panel2.Size = new System.Drawing.Size(250, 34);
            this.panel2.TabIndex = 2;
            // 
            // LBL_Units
            // 
            this.LBL_Units.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.LBL_Units.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.LBL_Units.Location = new System.Drawing.Point(110, 7);
            this.LBL_Units.Name = "LBL_Units";
            this.LBL_Units.Size = new System.Drawing.Size(31, 20);
            this.LBL_Units.TabIndex = 2;
            this.LBL_Units.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TB_ParamValue
            // 
            this.TB_ParamValue.BackColor = System.Drawing.Color.FromArgb(69, 73, 74);
            this.TB_ParamValue.BorderStyle = BorderStyle.FixedSingle;
            this.TB_ParamValue.Dock = DockStyle.Left;
            this.TB_ParamValue.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.TB_ParamValue.Location = new System.Drawing.Point(7, 7);
            this.TB_ParamValue.Name = "TB_ParamValue";
            this.TB_ParamValue.Size = new System.Drawing.Size(97, 20);
            this.TB_ParamValue.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.LBL_ParamName);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(7);
            this.panel1.Size = new System.Drawing.Size(250, 38);
            this.panel1.TabIndex = 1;
            // 
            // LBL_ParamName
            // 
            this.LBL_ParamName.Dock = DockStyle.Fill;
            this.LBL_ParamName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.LBL_ParamName.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.LBL_ParamName.Location = new System.Drawing.Point(7, 7);
            this.LBL_ParamName.Name = "LBL_ParamName";
            this.LBL_ParamName.Size = new System.Drawing.Size(236, 24);
            this.LBL_ParamName.TabIndex = 1;
            this.LBL_ParamName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BTN_SetParam
            // 
            this.BTN_SetParam.Dock = DockStyle.Right;
            this.BTN_SetParam.Location = new System.Drawing.Point(160, 7);
            this.BTN_SetParam.Name = "BTN_SetParam";
            this.BTN_SetParam.Padding = new Padding(5);
            this.BTN_SetParam.Size = new System.Drawing.Size(83, 20);
            this.BTN_SetParam.TabIndex = 0;
            BTN_SetParam.Text = L.GetResourceValue("Set value");
            // 
            // BTN_ResetTodefault
            // 
            this.BTN_ResetTodefault.Dock = DockStyle.Right;
            this.BTN_ResetTodefault.Location = new System.Drawing.Point(155, 7);
            this.BTN_ResetTodefault.Name = "BTN_ResetTodefault";
            this.BTN_ResetTodefault.Padding = new Padding(5);
            this.BTN_ResetTodefault.Size = new System.Drawing.Size(105, 20);
            this.BTN_ResetTodefault.TabIndex = 1;
            BTN_ResetTodefault.Text = L.GetResourceValue("Reset to default");
            // 
            // BottomControls
            // 
            this.BottomControls.Controls.Add(this.BTN_Refresh);
            this.BottomControls.Controls.Add(this.BTN_SaveToFile);
            this.BottomControls.Controls.Add(this.BTN_Close);
            this.BottomControls.Dock = DockStyle.Bottom;
            this.BottomControls.Location = new System.Drawing.Point(10, 549);
            this.BottomControls.Name = "BottomControls";
            this.BottomControls.Size = new System.Drawing.Size(848, 32);
            this.BottomControls.TabIndex = 0;
            // 
            // BTN_Refresh
            // 
            this.BTN_Refresh.Location = new System.Drawing.Point(6, 5);
            this.BTN_Refresh.Name = "BTN_Refresh";
            this.BTN_Refresh.Padding = new Padding(5);
            this.BTN_Refresh.Size = new System.Drawing.Size(89, 23);
            this.BTN_Refresh.TabIndex = 1;
            BTN_Refresh.Text = L.GetResourceValue("Refresh");
            // 
            // BTN_SaveToFile
            // 
            this.BTN_SaveToFile.Location = new System.Drawing.Point(195, 5);
            this.BTN_SaveToFile.Name = "BTN_SaveToFile";
            this.BTN_SaveToFile.Padding = new Padding(5);
            this.BTN_SaveToFile.Size = new System.Drawing.Size(89, 23);
            this.BTN_SaveToFile.TabIndex = 1;
            BTN_SaveToFile.Text = L.GetResourceValue("Save backup");
            // 
            // BTN_Close
            // 
            this.BTN_Close.Location = new System.Drawing.Point(101, 5);
            this.BTN_Close.Name = "BTN_Close";
            this.BTN_Close.Padding = new Padding(5);
            this.BTN_Close.Size = new System.Drawing.Size(89, 23);
            this.BTN_Close.TabIndex = 0;
            BTN_Close.Text = L.GetResourceValue("Close");
            // 
            // ParameterSetupUI
            // 
            this.Controls.Add(this.PanelContainer);
            this.Name = "ParameterSetupUI";
            this.Padding = new Padding(5);
            this.SerializationKey = "ParameterSetupUI";
            this.Size = new System.Drawing.Size(878, 601);
            this.PanelContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.paramDataGrid)).EndInit();
            this.TopControls.ResumeLayout(false);
            this.TopControls.PerformLayout();
            this.InfoContainer.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.BottomControls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
