/*
 * Places a label and one control for a named parameter of one ear, choosing a switch, a dropdown
 * or a slider from the parameter's Type when constructed. refresh loads the control through
 * MyConfig's refresh helpers while the refreshing flag is set, so the change events this raises
 * are ignored. A user edit reads the control's value and saves it with save_prameter_ha. Unless
 * the parameter is a system one, it then writes the current memory to the aid with jh_writeone.
 * Finally it reloads the control and calls the changed callback with the ear id.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ARK;
using DevComponents.DotNetBar.Controls;

namespace Lanvotia
{
    /// <summary>
    /// 一个参数的控件：fSingleBit 为开关，fTextList 为下拉框，其余为滑块。
    /// 用户改动后 save_prameter_ha、写入助听器(系统参数 memidx -2 随下次保存烧录)，再按助听器里的值刷新控件
    /// </summary>
    public class param_ctl
    {
        public readonly int earid;
        public string name;
        /// <summary>
        /// System parameters use memory index -2 instead of the current memory.
        /// </summary>
        private readonly bool sysparam;
        private readonly Label label;
        private readonly Control control;
        private readonly Action<int> changed;
        private bool refreshing;

        public param_ctl(Control parent, int earid, string name, bool sysparam, int x, int y, Action<int> changed)
        {
            this.earid = earid;
            this.name = name;
            this.sysparam = sysparam;
            this.changed = changed;
            label = new Label();
            label.Location = new System.Drawing.Point(x, y + 8);
            label.Size = new System.Drawing.Size(110, 24);
            label.Text = name;
            // The control kind is fixed here from the parameter's type and set_name keeps it, so a
            // replacement name must have the same type.
            ParameterConstants type = MyConfig.m_ear[earid].get_parameter_ha(memidx(), name).Type;
            if (type == ParameterConstants.fSingleBit)
            {
                SwitchButton sw = new SwitchButton();
                sw.ValueChanged += new EventHandler(this.control_changed);
                control = sw;
            }
            else if (type == ParameterConstants.fTextList)
            {
                ComboBox cb = new ComboBox();
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.SelectedIndexChanged += new EventHandler(this.control_changed);
                control = cb;
            }
            else
            {
                Slider sl = new Slider();
                sl.ValueChanged += new EventHandler(this.control_changed);
                control = sl;
            }
            control.Location = new System.Drawing.Point(x + 115, y);
            control.Size = new System.Drawing.Size(200, 40);
            parent.Controls.Add(label);
            parent.Controls.Add(control);
            refresh();
        }

        private int memidx()
        {
            // Read on every call, so after current_memidx changes, the next refresh or edit uses
            // the new memory.
            return sysparam ? -2 : MyConfig.current_memidx;
        }

        /// <summary>
        /// 换成另一个参数(频点或通道)
        /// </summary>
        public void set_name(string new_name)
        {
            name = new_name;
            label.Text = new_name;
            // Dropdown items are cleared so that refresh starts from an empty list for the new
            // parameter.
            if (control is ComboBox)
                ((ComboBox)control).Items.Clear();
            refresh();
        }

        public void refresh()
        {
            refreshing = true;
            if (control is Slider)
                MyConfig.refresh_sliderctl(earid, memidx(), name, (Slider)control);
            else if (control is ComboBox)
                MyConfig.refresh_comboxctl(earid, memidx(), name, (ComboBox)control);
            else
                MyConfig.refresh_switchctl(earid, memidx(), name, (SwitchButton)control);
            refreshing = false;
        }

        private void control_changed(object sender, EventArgs e)
        {
            if (refreshing)
                return;
            HA3000 ha = MyConfig.m_ear[earid];
            int value;
            if (control is Slider)
                value = ((Slider)control).Value;
            else if (control is ComboBox)
                value = ha.get_parameter_ha(memidx(), name).Min + ((ComboBox)control).SelectedIndex;
            else
                value = ((SwitchButton)control).Value ? 1 : 0;
            ha.save_prameter_ha(memidx(), name, value);
            // System parameters are only saved here and are not written to the aid.
            if (!sysparam)
                ha.jh_writeone(memidx());
            refresh();
            if (changed != null)
                changed(earid);
        }

        /// <summary>
        /// 频响图：ChartArea1、Legend1 和 createFrPanel 用到的8条曲线
        /// </summary>
        public static Chart new_chart(string chart_name)
        {
            // Eight series named Series1 to Series8 are created, all bound to ChartArea1 and
            // Legend1, and the chart is docked to fill its parent.
            Chart chart = new Chart();
            ChartArea area = new ChartArea();
            area.Name = "ChartArea1";
            chart.ChartAreas.Add(area);
            Legend legend = new Legend();
            legend.Name = "Legend1";
            chart.Legends.Add(legend);
            for (int i = 0; i < 8; i++)
            {
                Series series = new Series();
                series.ChartArea = "ChartArea1";
                series.Legend = "Legend1";
                series.Name = "Series" + (i + 1);
                chart.Series.Add(series);
            }
            chart.Name = chart_name;
            chart.Dock = DockStyle.Fill;
            return chart;
        }
    }
}
