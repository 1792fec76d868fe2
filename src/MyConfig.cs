/*
 * Holds the fitting session's shared static state: two ear objects, the programmer handle, and the
 * current ear, memory, graph type and curve toggles. It also creates the SQLite files, refreshes
 * slider, combo box and switch controls, and draws curves on a Chart. The control refresh methods
 * look up a named parameter on the ear object in `m_ear[earid]` for a given memory and copy its
 * label, range and value into the control. `createFrPanel` picks a drawing routine from
 * `current_graphtype`; each routine loads curve strings for `current_memidx` from the ear object
 * and fills fixed series slots (0–2 measured, 4–6 target, 7 UCL). The chart routines need
 * `m_ear[earid]` to be filled first, while the refresh methods just return when it is null.
 */
using ARK;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms.DataVisualization.Charting;

namespace Lanvotia
{
    class MyConfig
    {
        

        /// <summary>
        /// Two ear slots indexed by the `earid` argument of the methods below; both start null
        /// until other code stores ear objects in them.
        /// </summary>
        public static HA3000[] m_ear = new HA3000[2] ;

        public static int current_userid = 0;
        /// <summary>
        /// Set by `init_progbox`; null when creating the programmer threw.
        /// </summary>
        public static IProgrammer2 g_Prog = null;
        public static int current_earid = 1;
        public static int current_agid = 0;
        public static int current_memidx = 0;
        /// <summary>
        /// `createFrPanel` draws the gain view for 1, the noise view for 2, and the
        /// frequency-response view for any other value.
        /// </summary>
        public static int current_graphtype = 0;
        /// <summary>
        /// Entries 0–2 switch series j and j+4 together in every chart routine; entry 3 is not read
        /// here. With the default values, only the 65 dB pair (index 1) is shown.
        /// </summary>
        public static bool[] arr_Curve_enabled = new bool[4] { false, true,false,true};
        public static bool[] arr_showear = new bool[2] { true, true };


        /// <summary>
        /// Builds the display text for a parameter's current value. For discrete, list and
        /// text-list types, `Value` is used directly as the index, not `Value - Min`. If the
        /// numeric value list is empty, the text list supplies the string; otherwise the list entry
        /// is formatted with "G" (e.g. list [0, 2.5, 5] and Value 1 give "2.5"). Data and
        /// single-bit types format the raw integer; all other types give an empty string.
        /// </summary>
        public static string get_paramlabel(Parameter param)
        {
            ParameterConstants tp = param.Type;
            string unit = param.Units;
            int vl = param.Value;
            IValueList vlist = param.List;
            if ((tp == ParameterConstants.fDiscrete) || (tp == ParameterConstants.fList) || (tp == ParameterConstants.fTextList))
            {
                int vlistcount = vlist.Count;
                if (vlistcount == 0)
                {
                    // The cast throws InvalidCastException if the parameter object does not also
                    // implement `IParameter2`.
                    IParameter2 param2 = (IParameter2)param;
                    ITextList txtlist = param2.TextList;
                    return txtlist[vl];
                }
                else
                {
                    double rtn = vlist[vl];
                    return string.Format("{0:G}", rtn);
                }
            }
            else if (tp == ParameterConstants.fData || tp == ParameterConstants.fSingleBit)
            {
                return string.Format("{0:G}", vl);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Opening a connection makes SQLite create the database file if it does not exist; no
        /// tables are created here. The path follows the working directory, so starting the program
        /// from another folder points at a different file.
        /// </summary>
        public static void init_fittingdb()
        {
            SQLiteConnection sqlite_conn = null;
            string conn = "Data Source =" + System.Environment.CurrentDirectory + "/fitting_v3.db";
            sqlite_conn = new SQLiteConnection(conn);
            sqlite_conn.Open();
            sqlite_conn.Close();

        }
        /// <summary>
        /// Does the same for the customers database file and creates its customers and audiogram
        /// tables when they are absent; the path depends on CurrentDirectory, not on the
        /// executable's location.
        /// </summary>
        public static void init_customerdb()
        {
            SQLiteConnection sqlite_conn = null;
            string conn = "Data Source =" + System.Environment.CurrentDirectory + "/fitting_customers_v3.db";
            sqlite_conn = new SQLiteConnection(conn);
            sqlite_conn.Open();
            SQLiteCommand cmd = sqlite_conn.CreateCommand();
            // Both statements run in one `ExecuteNonQuery` call. Because of IF NOT EXISTS, a rerun
            // leaves existing tables untouched, so columns added to this text never reach a
            // database file that already has the table.
            cmd.CommandText = "CREATE TABLE IF NOT EXISTS customers(id INTEGER PRIMARY KEY AUTOINCREMENT, age TEXT, sex TEXT, addr TEXT, contactphone TEXT, note TEXT, newuser TEXT, illtype INTEGER, illleft TEXT, illright TEXT);"
                + "CREATE TABLE IF NOT EXISTS audiogram(id INTEGER PRIMARY KEY AUTOINCREMENT, custid INTEGER, str_left TEXT, str_right TEXT, serial_left TEXT, serial_right TEXT, memenv_left TEXT, memenv_right TEXT, param_left TEXT, param_right TEXT, note TEXT, target_left_fig6 TEXT, target_right_fig6 TEXT, date_created INTEGER);";
            cmd.ExecuteNonQuery();
            sqlite_conn.Close();
        }

        /// <summary>
        /// 打开当前目录下的用户数据库
        /// </summary>
        public static SQLiteConnection open_customerdb()
        {
            // Same path as `init_customerdb`, which must have run for the tables to exist. The
            // caller owns the returned open connection and has to close it.
            SQLiteConnection conn = new SQLiteConnection("Data Source =" + System.Environment.CurrentDirectory + "/fitting_customers_v3.db");
            conn.Open();
            return conn;
        }

        /// <summary>
        /// 创建编程器；名称不对时 g_Prog 为空，状态栏显示原因
        /// </summary>
        public static void init_progbox(string progbox)
        {
            try
            {
                g_Prog = new Core2().CreateProgrammer(progbox);
            }
            catch (Exception e)
            {
                // Without this reset, a failed call would leave the previously created programmer
                // in `g_Prog`, because the assignment above never runs when `CreateProgrammer`
                // throws.
                g_Prog = null;
                MainWindow.pTopWindow.update_statusbar(2, e.Message);
            }
        }

        /// <summary>
        /// Copies one parameter into a slider: the label plus units as text, then the range, then
        /// the value. A null ear slot or an unknown parameter name leaves the slider unchanged.
        /// </summary>
        public static void refresh_sliderctl(int earid,int memidx,string param_name,DevComponents.DotNetBar.Controls.Slider sliderctl)
        {

            HA3000 the_earobj = m_ear[earid];
            if (the_earobj == null)
                return;

            Parameter prm = the_earobj.get_parameter_ha(memidx, param_name);
            if (prm != null)
            {
                System.Diagnostics.Trace.WriteLine("L28:" + prm.Name + " :" + prm.Value.ToString());
                string txt = get_paramlabel(prm);
                sliderctl.Text = txt + " " + prm.Units;
                sliderctl.Minimum = prm.Min;
                sliderctl.Maximum = prm.Max;
                // Assigned after Minimum and Maximum so the value is placed against the new range
                // rather than the previous parameter's range.
                sliderctl.Value = prm.Value;
            }
        }

        /// <summary>
        /// Fills the combo box only while it has no items, with one entry per value from Min to Max
        /// inclusive. Each entry is the list text or number followed by the unit. Items built on
        /// the first call are kept; later calls, even with another `param_name`, only move the
        /// selection.
        /// </summary>
        public static void refresh_comboxctl(int earid,int memidx, string param_name, System.Windows.Forms.ComboBox comctl)
        {
            HA3000 the_earobj = m_ear[earid];
            if (the_earobj == null)
                return;

            Parameter prm = the_earobj.get_parameter_ha(memidx, param_name);
            if (prm != null)
            {
                System.Diagnostics.Trace.WriteLine("L138:" + prm.Name + " :" + prm.Value.ToString());
                string txt = get_paramlabel(prm);
                ParameterConstants paramtype = prm.Type;
                string unit = prm.Units;
                int min = prm.Min;
                int max = prm.Max;


                // For non-list parameter types, an empty combo box stays empty and no selection is
                // made.
                if(comctl.Items.Count==0)
                {
                    comctl.Items.Clear();
                    IValueList vlist = prm.List;
                    if ((paramtype == ParameterConstants.fDiscrete) || (paramtype == ParameterConstants.fList) || (paramtype == ParameterConstants.fTextList))
                    {
                        int vlistcount = vlist.Count;
                        if (vlistcount == 0)
                        {
                            IParameter2 param2 = (IParameter2)prm;
                            ITextList txtlist = param2.TextList;
                            // The text list is indexed by absolute value i, matching
                            // `get_paramlabel`'s use of `Value` as an index.
                            for (int i = min; i <= max; i++)
                            {
                                comctl.Items.Add(txtlist[i]+" "+unit);
                            }
                        }
                        else
                        {
                            for (int i = min; i <= max; i++)
                            {
                                comctl.Items.Add(vlist[i].ToString()+" "+ unit);
                            }
                        }
                        // The selection is the value's offset from Min: with Min 2, Max 5 and
                        // Value 4, four items are added and index 2 is selected.
                        comctl.SelectedIndex = prm.Value - min;
                    }
                    
                }
                else
                    comctl.SelectedIndex = prm.Value - min;

                
            }
        }

        /// <summary>
        /// Turns the switch on when the parameter value is positive and off for zero or negative
        /// values; a missing ear or parameter leaves it unchanged.
        /// </summary>
        public static void refresh_switchctl(int earid, int memidx, string param_name, DevComponents.DotNetBar.Controls.SwitchButton switchctl)
        {
            HA3000 the_earobj = m_ear[earid];
            if (the_earobj == null)
                return;

            Parameter prm = the_earobj.get_parameter_ha(memidx, param_name);
            if (prm != null)
            {
                System.Diagnostics.Trace.WriteLine("L138:" + prm.Name + " :" + prm.Value.ToString());
                string txt = get_paramlabel(prm);
                ParameterConstants paramtype = prm.Type;
                string unit = prm.Units;
                int min = prm.Min;
                int max = prm.Max;
                switchctl.Value = (prm.Value > 0);
            }
        }


        
        /// <summary>
        /// Draws the frequency-response view: measured curves for 50, 65 and 80 dB input, Fig6
        /// target curves raised to output level, and the UCL line. Other graph types are handed off
        /// and return early. The memory drawn is `current_memidx`, not a parameter.
        /// </summary>
        public static void createFrPanel(Chart the_chart, int earid)
        {
            if(current_graphtype == 1)
            {
                createGainPanel(the_chart,earid);
                return;
            }
            else if(current_graphtype == 2)
            {
                createNoisePanel(the_chart, earid);
                return;
            }
                

            // Added to each target value to turn target gain into output level: a 65 dB target of
            // 20 is plotted at 85.
            int[] input_levels = {50,65,80 };
            HA3000 the_earobj = m_ear[earid];
            the_earobj.load_frgraph(current_memidx);
            string[] arrFrGraphs = the_earobj.arr_frgraphs;

            string[] arrAgFreqs = the_earobj.arr_ag_freqs;
            int[] arr_ag_UCLs = the_earobj.arr_ag_ucls;

            the_chart.Legends[0].Enabled = false;
            // The hidden secondary X axis is base-2 logarithmic from 1 to 64, i.e. six octaves,
            // which spans the same width as the primary axis 0..6. A measured point at x = 2^p
            // lines up with primary position p; x = 64 sits at the right edge, and points with x
            // above 64 fall outside the range.
            the_chart.ChartAreas["ChartArea1"].AxisX2.IsMarginVisible = true;
            the_chart.ChartAreas["ChartArea1"].AxisX2.Title = "频率-增益";
            the_chart.ChartAreas["ChartArea1"].AxisX2.Minimum = 1;
            the_chart.ChartAreas["ChartArea1"].AxisX2.Maximum = 64;
            the_chart.ChartAreas["ChartArea1"].AxisX2.LogarithmBase = 2;
            the_chart.ChartAreas["ChartArea1"].AxisX2.IsLogarithmic = true;
            the_chart.ChartAreas["ChartArea1"].AxisX2.LabelStyle.Enabled = false;
            the_chart.ChartAreas["ChartArea1"].AxisX2.Enabled = AxisEnabled.False;
            the_chart.ChartAreas["ChartArea1"].AxisX2.MajorGrid.LineWidth = 1;
            the_chart.ChartAreas["ChartArea1"].AxisX2.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            the_chart.ChartAreas["ChartArea1"].AxisX2.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            the_chart.ChartAreas["ChartArea1"].AxisX2.Interval = 1;


            the_chart.ChartAreas["ChartArea1"].AxisX.IsMarginVisible = false;
            the_chart.ChartAreas["ChartArea1"].AxisX.Title = "";
            the_chart.ChartAreas["ChartArea1"].AxisX.Minimum = 0;
            // Target and UCL points use this axis at x = 0.5·i for i = 0..12, filling 0..6 in half
            // steps.
            the_chart.ChartAreas["ChartArea1"].AxisX.Maximum = 6;
            the_chart.ChartAreas["ChartArea1"].AxisX.MajorGrid.LineWidth = 1;
            the_chart.ChartAreas["ChartArea1"].AxisX.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            the_chart.ChartAreas["ChartArea1"].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;


            the_chart.ChartAreas["ChartArea1"].AxisY.Title = "dB";
            the_chart.ChartAreas["ChartArea1"].AxisY.Maximum = 150;
            the_chart.ChartAreas["ChartArea1"].AxisY.Interval = 10;
            the_chart.ChartAreas["ChartArea1"].AxisY.MajorGrid.LineWidth = 1;
            the_chart.ChartAreas["ChartArea1"].AxisY.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            the_chart.ChartAreas["ChartArea1"].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;



            //set x axis
            the_chart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Clear();
            CustomLabel xLable = new CustomLabel();
            // Labels sit at whole positions 0..6 and take every second entry of `arr_ag_freqs`
            // (indices 0, 2 … 12), so that array needs at least 13 entries.
            for (int i = 0; i < 7; i++)
            {
                xLable = new CustomLabel();
                xLable.Text = arrAgFreqs[i * 2];
                xLable.FromPosition = Convert.ToDouble(i) - 0.5;
                xLable.ToPosition = Convert.ToDouble(i) + 0.5;
                the_chart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(xLable);
            }

            //50,65,80 db actual curves

            System.Drawing.Color[] colors = new System.Drawing.Color[] { System.Drawing.Color.DarkBlue, System.Drawing.Color.LightSeaGreen, System.Drawing.Color.Red };
            string[] arrLabels = new string[] { "50 dB实际曲线", "65 dB实际曲线", "80 dB实际曲线" };

            
            // Series 0–2 get the measured curves, plotted on the logarithmic secondary axis at x =
            // 1, 2, 3, and so on.
            for (int j = 0; j < 3; j++)
            {
                the_chart.Series[j].ChartType = SeriesChartType.Spline;
                the_chart.Series[j].Points.Clear();
                the_chart.Series[j].XAxisType = AxisType.Secondary;
                the_chart.Series[j].Name = arrLabels[j];
                the_chart.Series[j].ToolTip = arrLabels[j];
                the_chart.Series[j].BorderDashStyle = ChartDashStyle.Solid;
                the_chart.Series[j].BorderWidth = 1;
                the_chart.Series[j].Color = colors[j];
                string contentstr = arrFrGraphs[j];
                string[] contents = contentstr.Split('|');
                int clen = contents.Length;
                for (int i = 0; i < clen; i++)
                {
                    double xindex = i + 1;
                    double yindex = Convert.ToDouble(contents[i]);
                    the_chart.Series[j].Points.Add(new DataPoint(xindex, yindex));
                }
            }


            //50,65,80 db target curves
            string[] arrLabels2 = new string[] { "50 dB目标曲线", "65 dB目标曲线", "80 dB目标曲线" };
            // Must run before `arr_target` is read below; each of the first three strings must
            // hold at least 13 '|'-separated numbers.
            the_earobj.calc_target_array_fig6();


            for (int j = 0; j < 3; j++)
            {
                // Series 4–6 hold the targets as dashed lines in the same colour as the matching
                // measured curve; they keep the primary X axis.
                the_chart.Series[j+4].ChartType = SeriesChartType.Spline;
                the_chart.Series[j+4].Points.Clear();
                the_chart.Series[j+4].Name = arrLabels2[j];
                the_chart.Series[j+4].ToolTip = arrLabels2[j];
                the_chart.Series[j+4].BorderDashStyle = ChartDashStyle.Dash;
                the_chart.Series[j+4].Color = colors[j];
                
                string contentstr = the_earobj.arr_target[j];
                string[] contents = contentstr.Split('|');
                for (int i = 0; i < 13; i++)
                {
                    double yindex = Convert.ToDouble(contents[i]);
                    yindex += input_levels[j];
                    // Half-step positions on the primary axis: i = 3 gives 1.5 and i = 12 gives
                    // 6.0.
                    double xindex = Math.Round(0.5 * i, 1);
                    the_chart.Series[4 + j].Points.Add(new DataPoint(xindex, yindex));


                }

                




            }

            for (int j = 0; j < 3; j++)
            {
                the_chart.Series[j].Enabled = arr_Curve_enabled[j];
                the_chart.Series[j + 4].Enabled = arr_Curve_enabled[j];
            }



            //add UCL points
            Series ser = new Series();
            ser.ChartType = SeriesChartType.Line;
            ser.Points.Clear();
            ser.Name = "UCL";
            for (int i = 0; i < 13; i++)
            {
                int yindex = arr_ag_UCLs[i];
                // Values of -99 or lower mean no UCL at that frequency: if `arr_ag_ucls[4]` is
                // -99, no point is added at x = 2.0 and the line joins its neighbours.
                if (yindex <= -99)
                {
                    continue;
                }

                double xindex = Math.Round(0.5 * i, 1);
                ser.Points.Add(new DataPoint(xindex, yindex));
            }
            the_chart.Series[7] = ser;

        }

        /// <summary>
        /// Same axes and series slots as the frequency-response view, but it plots gain rather than
        /// output level. The input level is subtracted from the measured curves, the targets are
        /// plotted unchanged, and the UCL series is emptied.
        /// </summary>
        public static void createGainPanel(Chart the_chart, int earid)
        {

            int[] input_levels = { 50, 65, 80 };
            HA3000 the_earobj = m_ear[earid];
            the_earobj.load_frgraph(current_memidx);
            string[] arrFrGraphs = the_earobj.arr_frgraphs;

            string[] arrAgFreqs = the_earobj.arr_ag_freqs;

            the_chart.Legends[0].Enabled = false;
            the_chart.ChartAreas["ChartArea1"].AxisX2.IsMarginVisible = true;
            the_chart.ChartAreas["ChartArea1"].AxisX2.Title = "频率-增益";
            the_chart.ChartAreas["ChartArea1"].AxisX2.Minimum = 1;
            the_chart.ChartAreas["ChartArea1"].AxisX2.Maximum = 64;
            the_chart.ChartAreas["ChartArea1"].AxisX2.LogarithmBase = 2;
            the_chart.ChartAreas["ChartArea1"].AxisX2.IsLogarithmic = true;
            the_chart.ChartAreas["ChartArea1"].AxisX2.LabelStyle.Enabled = false;
            the_chart.ChartAreas["ChartArea1"].AxisX2.Enabled = AxisEnabled.False;
            the_chart.ChartAreas["ChartArea1"].AxisX2.MajorGrid.LineWidth = 1;
            the_chart.ChartAreas["ChartArea1"].AxisX2.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            the_chart.ChartAreas["ChartArea1"].AxisX2.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            the_chart.ChartAreas["ChartArea1"].AxisX2.Interval = 1;


            the_chart.ChartAreas["ChartArea1"].AxisX.IsMarginVisible = false;
            the_chart.ChartAreas["ChartArea1"].AxisX.Title = "";
            the_chart.ChartAreas["ChartArea1"].AxisX.Minimum = 0;
            the_chart.ChartAreas["ChartArea1"].AxisX.Maximum = 6;
            the_chart.ChartAreas["ChartArea1"].AxisX.MajorGrid.LineWidth = 1;
            the_chart.ChartAreas["ChartArea1"].AxisX.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            the_chart.ChartAreas["ChartArea1"].AxisX.MajorGrid.LineDashStyle = ChartDashStyle.Dot;


            // The gain view's Y maximum is 100 rather than 150, and the UCL series is emptied.
            the_chart.Series[7].Points.Clear();
            the_chart.ChartAreas["ChartArea1"].AxisY.Maximum = 100;
            the_chart.ChartAreas["ChartArea1"].AxisY.Title = "dB";
            the_chart.ChartAreas["ChartArea1"].AxisY.Interval = 10;
            the_chart.ChartAreas["ChartArea1"].AxisY.MajorGrid.LineWidth = 1;
            the_chart.ChartAreas["ChartArea1"].AxisY.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            the_chart.ChartAreas["ChartArea1"].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;



            //set x axis
            the_chart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Clear();
            CustomLabel xLable = new CustomLabel();
            for (int i = 0; i < 7; i++)
            {
                xLable = new CustomLabel();
                xLable.Text = arrAgFreqs[i * 2];
                xLable.FromPosition = Convert.ToDouble(i) - 0.5;
                xLable.ToPosition = Convert.ToDouble(i) + 0.5;
                the_chart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(xLable);
            }

            //50,65,80 db actual curves

            System.Drawing.Color[] colors = new System.Drawing.Color[] { System.Drawing.Color.DarkBlue, System.Drawing.Color.LightSeaGreen, System.Drawing.Color.Red };
            string[] arrLabels = new string[] { "50 dB实际曲线", "65 dB实际曲线", "80 dB实际曲线" };


            for (int j = 0; j < 3; j++)
            {
                the_chart.Series[j].ChartType = SeriesChartType.Spline;
                the_chart.Series[j].Points.Clear();
                the_chart.Series[j].XAxisType = AxisType.Secondary;
                the_chart.Series[j].Name = arrLabels[j];
                the_chart.Series[j].ToolTip = arrLabels[j];
                the_chart.Series[j].BorderDashStyle = ChartDashStyle.Solid;
                the_chart.Series[j].BorderWidth = 1;
                the_chart.Series[j].Color = colors[j];
                string contentstr = arrFrGraphs[j];
                string[] contents = contentstr.Split('|');
                int clen = contents.Length;
                
                for (int i = 0; i < clen; i++)
                {
                    double xindex = i + 1;
                    double yindex = Convert.ToDouble(contents[i]);
                    // An 80 dB measured value of 110 becomes a gain of 30.
                    yindex -= input_levels[j];
                    the_chart.Series[j].Points.Add(new DataPoint(xindex, yindex));
                }
            }


            //50,65,80 db target curves
            string[] arrLabels2 = new string[] { "50 dB目标曲线", "65 dB目标曲线", "80 dB目标曲线" };
            the_earobj.calc_target_array_fig6();


            for (int j = 0; j < 3; j++)
            {
                the_chart.Series[j + 4].ChartType = SeriesChartType.Spline;
                the_chart.Series[j + 4].Points.Clear();
                the_chart.Series[j + 4].Name = arrLabels2[j];
                the_chart.Series[j + 4].ToolTip = arrLabels2[j];
                the_chart.Series[j + 4].BorderDashStyle = ChartDashStyle.Dash;
                the_chart.Series[j + 4].Color = colors[j];

                string contentstr = the_earobj.arr_target[j];
                string[] contents = contentstr.Split('|');
                for (int i = 0; i < 13; i++)
                {
                    // No input level is added here, unlike the frequency-response view, so the
                    // target stays as gain.
                    double yindex = Convert.ToDouble(contents[i]);
                    double xindex = Math.Round(0.5 * i, 1);
                    the_chart.Series[4 + j].Points.Add(new DataPoint(xindex, yindex));


                }






            }

            for (int j = 0; j < 3; j++)
            {
                the_chart.Series[j].Enabled = arr_Curve_enabled[j];
                the_chart.Series[j + 4].Enabled = arr_Curve_enabled[j];
            }


        }



        /// <summary>
        /// Draws the measured noise curves for `current_memidx` in series 0–2 and empties the
        /// target series 4–6. The primary X axis range and grid are not set here, so they keep
        /// whatever an earlier draw left; only its custom labels are rebuilt. Series 7 is not
        /// touched, so any UCL points from an earlier draw stay in it.
        /// </summary>
        public static void createNoisePanel(Chart the_chart, int earid)
        {


            HA3000 the_earobj = m_ear[earid];
            the_earobj.load_noisegraph(current_memidx);
            string[] arrNoiseGraphs = the_earobj.arr_noisegraphs;

            string[] arrAgFreqs = the_earobj.arr_ag_freqs;

            the_chart.Legends[0].Enabled = false;
            the_chart.ChartAreas["ChartArea1"].AxisX2.IsMarginVisible = true;
            the_chart.ChartAreas["ChartArea1"].AxisX2.Title = "频率-增益";
            the_chart.ChartAreas["ChartArea1"].AxisX2.Minimum = 1;
            the_chart.ChartAreas["ChartArea1"].AxisX2.Maximum = 64;
            the_chart.ChartAreas["ChartArea1"].AxisX2.LogarithmBase = 2;
            the_chart.ChartAreas["ChartArea1"].AxisX2.IsLogarithmic = true;
            the_chart.ChartAreas["ChartArea1"].AxisX2.LabelStyle.Enabled = false;
            the_chart.ChartAreas["ChartArea1"].AxisX2.Enabled = AxisEnabled.False;
            the_chart.ChartAreas["ChartArea1"].AxisX2.MajorGrid.LineWidth = 1;
            the_chart.ChartAreas["ChartArea1"].AxisX2.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            the_chart.ChartAreas["ChartArea1"].AxisX2.MajorGrid.LineDashStyle = ChartDashStyle.Dot;
            the_chart.ChartAreas["ChartArea1"].AxisX2.Interval = 1;



            the_chart.ChartAreas["ChartArea1"].AxisY.Title = "dB";
            // The Y axis tops out at 0 dB with no minimum set, so the chart picks the lower bound;
            // values above 0 fall outside the axis.
            the_chart.ChartAreas["ChartArea1"].AxisY.Maximum = 0;
            the_chart.ChartAreas["ChartArea1"].AxisY.Interval = 10;
            the_chart.ChartAreas["ChartArea1"].AxisY.MajorGrid.LineWidth = 1;
            the_chart.ChartAreas["ChartArea1"].AxisY.MajorGrid.LineColor = System.Drawing.Color.LightGray;
            the_chart.ChartAreas["ChartArea1"].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Dot;



            //set x axis
            the_chart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Clear();
            CustomLabel xLable = new CustomLabel();
            for (int i = 0; i < 7; i++)
            {
                xLable = new CustomLabel();
                xLable.Text = arrAgFreqs[i * 2];
                xLable.FromPosition = Convert.ToDouble(i) - 0.5;
                xLable.ToPosition = Convert.ToDouble(i) + 0.5;
                the_chart.ChartAreas["ChartArea1"].AxisX.CustomLabels.Add(xLable);
            }

            System.Drawing.Color[] colors = new System.Drawing.Color[] { System.Drawing.Color.DarkBlue, System.Drawing.Color.LightSeaGreen, System.Drawing.Color.Red };
            // Series get these shorter names in this view; the other two views set the longer
            // measured-curve names again when they redraw.
            string[] arrLabels = new string[] { "50 dB", "65 dB", "80 dB" };


            for (int j = 0; j < 3; j++)
            {
                the_chart.Series[j].ChartType = SeriesChartType.Spline;
                the_chart.Series[j].Points.Clear();
                the_chart.Series[j].XAxisType = AxisType.Secondary;
                the_chart.Series[j].Name = arrLabels[j];
                the_chart.Series[j].ToolTip = arrLabels[j];
                the_chart.Series[j].BorderDashStyle = ChartDashStyle.Solid;
                the_chart.Series[j].BorderWidth = 1;
                the_chart.Series[j].Color = colors[j];
                string contentstr = arrNoiseGraphs[j];
                string[] contents = contentstr.Split('|');
                int clen = contents.Length;
                for (int i = 0; i < clen; i++)
                {
                    double xindex = i + 1;
                    double yindex = Convert.ToDouble(contents[i]);
                    the_chart.Series[j].Points.Add(new DataPoint(xindex, yindex));
                }
            }

            

            // The target slots are emptied but still switched on or off by `arr_Curve_enabled`
            // below, so an enabled one simply draws nothing.
            for (int j = 0; j < 3; j++)
            {
                the_chart.Series[j + 4].ChartType = SeriesChartType.Spline;
                the_chart.Series[j + 4].Points.Clear();
            }

            for (int j = 0; j < 3; j++)
            {
                the_chart.Series[j].Enabled = arr_Curve_enabled[j];
                the_chart.Series[j + 4].Enabled = arr_Curve_enabled[j];
            }

        }
    }
}
