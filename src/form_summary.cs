/*
 * Shows each ear's model, serial, state and memory notes, and on finish burns the aids still in
 * OP_INIT and saves one audiogram record for both ears. MyConfig.m_ear holds the ears, with 0 for
 * left and 1 for right, while current_userid and current_agid pick the customer and the record.
 * After burning, the click stops if no user is selected. Otherwise it inserts or updates the row,
 * stores the returned id in current_agid and passes it to sync_aginfo.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Lanvotia
{
    /// <summary>
    /// 完成验配：两耳的型号、串号、程序和程序备注；完成时烧录已连接的助听器，保存验配记录并上传
    /// </summary>
    public class form_summary : Form
    {
        private Label label_summary1;
        private Label label_summary0;
        private Button btn_finish;

        public form_summary()
        {
            InitializeComponent();
            label_summary1.Text = "右耳\n" + ear_summary(MyConfig.m_ear[1]);
            label_summary0.Text = "左耳\n" + ear_summary(MyConfig.m_ear[0]);
        }

        /// <summary>
        /// Builds the label text: three header lines, a blank line, then one line per memory from 0
        /// to total_audiomemories - 1, so two memories give "Memory 0: …" and "Memory 1: …".
        /// Trailing NUL characters are cut from the serial.
        /// </summary>
        private static string ear_summary(HA3000 ha)
        {
            string s = "型号: " + ha.disp_prod_name + "\n串号: " + ha.disp_serial.TrimEnd('\0') + "\n状态: " + ha.disp_lastop + "\n";
            for (int i = 0; i < ha.total_audiomemories; i++)
                s += "\nMemory " + i + ": " + ha.arr_mems_note[i];
            return s;
        }

        /// <summary>
        /// 每个程序缓存的参数，按程序排列
        /// </summary>
        private static string encode_params(HA3000 ha)
        {
            List<Dictionary<string, int>> mems = new List<Dictionary<string, int>>();
            // For each memory, parameters are taken up to the first null slot and mapped from name
            // to param_value, and ToDictionary throws if two of them share a name. Two memories
            // give a JSON array of two objects, for example [{"a":1},{"a":2}].
            for (int i = 0; i < ha.total_audiomemories; i++)
                mems.Add(ha.arr_mems[i].arr_parameters.TakeWhile(p => p != null).ToDictionary(p => p.name, p => p.param_value));
            return JsonConvert.SerializeObject(mems);
        }

        private static string encode_targets(HA3000 ha)
        {
            // Called right before arr_target is serialized, so the saved JSON holds whatever this
            // call leaves in it.
            ha.calc_target_array_fig6();
            return JsonConvert.SerializeObject(ha.arr_target);
        }

        private void btn_finish_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            foreach (HA3000 ha in MyConfig.m_ear)
            {
                // Only aids in the OP_INIT state are burned, with jh_burnall run before
                // jh_burnscratch; the others are left alone.
                if (ha.m_LastOp == OP_STATE.OP_INIT)
                {
                    ha.jh_burnall();
                    ha.jh_burnscratch();
                }
            }
            this.Cursor = Cursors.Arrow;
            // The user check comes after burning, so the aids are burned even when nothing gets
            // saved.
            if (MyConfig.current_userid == 0)
            {
                MainWindow.pTopWindow.update_statusbar(2, "请先选择用户");
                return;
            }
            HA3000 left = MyConfig.m_ear[0], right = MyConfig.m_ear[1];
            int agid = MyConfig.current_agid;
            using (SQLiteConnection conn = MyConfig.open_customerdb())
            {
                SQLiteCommand cmd = conn.CreateCommand();
                // A current_agid of 0 means there is no record yet, so a row is inserted;
                // otherwise the row with that id is overwritten. Both statements end in a select,
                // so ExecuteScalar returns the record id either way.
                if (agid == 0)
                    cmd.CommandText = "insert into audiogram(custid, str_left, str_right, serial_left, serial_right, memenv_left, memenv_right, param_left, param_right, note, target_left_fig6, target_right_fig6, date_created) values(@custid, @str_left, @str_right, @serial_left, @serial_right, @memenv_left, @memenv_right, @param_left, @param_right, @note, @target_left_fig6, @target_right_fig6, @date_created); select last_insert_rowid();";
                else
                    cmd.CommandText = "update audiogram set custid=@custid, str_left=@str_left, str_right=@str_right, serial_left=@serial_left, serial_right=@serial_right, memenv_left=@memenv_left, memenv_right=@memenv_right, param_left=@param_left, param_right=@param_right, note=@note, target_left_fig6=@target_left_fig6, target_right_fig6=@target_right_fig6, date_created=@date_created where id=@id; select @id;";
                cmd.Parameters.AddWithValue("@id", agid);
                cmd.Parameters.AddWithValue("@custid", MyConfig.current_userid);
                cmd.Parameters.AddWithValue("@str_left", left.encode_json_ag());
                cmd.Parameters.AddWithValue("@str_right", right.encode_json_ag());
                cmd.Parameters.AddWithValue("@serial_left", left.disp_serial.TrimEnd('\0'));
                cmd.Parameters.AddWithValue("@serial_right", right.disp_serial.TrimEnd('\0'));
                // Joins the whole note array with '|', so notes A and B become "A|B".
                cmd.Parameters.AddWithValue("@memenv_left", string.Join("|", left.arr_mems_note));
                cmd.Parameters.AddWithValue("@memenv_right", string.Join("|", right.arr_mems_note));
                cmd.Parameters.AddWithValue("@param_left", encode_params(left));
                cmd.Parameters.AddWithValue("@param_right", encode_params(right));
                // The note column receives the right ear's product name.
                cmd.Parameters.AddWithValue("@note", right.disp_prod_name);
                cmd.Parameters.AddWithValue("@target_left_fig6", encode_targets(left));
                cmd.Parameters.AddWithValue("@target_right_fig6", encode_targets(right));
                cmd.Parameters.AddWithValue("@date_created", DateTimeOffset.UtcNow.ToUnixTimeSeconds());
                agid = Convert.ToInt32(cmd.ExecuteScalar());
            }
            // Keeping the id makes the next click update this row instead of inserting another.
            MyConfig.current_agid = agid;
            MainWindow.pTopWindow.update_statusbar(1, "验配记录已保存:" + agid);
            MainWindow.pTopWindow.sync_aginfo(MyConfig.current_userid, agid);
        }

        private void InitializeComponent()
        {
            this.label_summary1 = new System.Windows.Forms.Label();
            this.label_summary0 = new System.Windows.Forms.Label();
            this.btn_finish = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_summary1
            // 
            this.label_summary1.ForeColor = System.Drawing.Color.Red;
            this.label_summary1.Location = new System.Drawing.Point(20, 20);
            this.label_summary1.Name = "label_summary1";
            this.label_summary1.Size = new System.Drawing.Size(400, 300);
            this.label_summary1.TabIndex = 0;
            // 
            // label_summary0
            // 
            this.label_summary0.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label_summary0.Location = new System.Drawing.Point(500, 20);
            this.label_summary0.Name = "label_summary0";
            this.label_summary0.Size = new System.Drawing.Size(400, 300);
            this.label_summary0.TabIndex = 1;
            // 
            // btn_finish
            // 
            this.btn_finish.Location = new System.Drawing.Point(20, 340);
            this.btn_finish.Name = "btn_finish";
            this.btn_finish.Size = new System.Drawing.Size(160, 40);
            this.btn_finish.TabIndex = 2;
            this.btn_finish.Text = "完成";
            this.btn_finish.UseVisualStyleBackColor = true;
            this.btn_finish.Click += new System.EventHandler(this.btn_finish_Click);
            // 
            // form_summary
            // 
            this.ClientSize = new System.Drawing.Size(1000, 450);
            this.Controls.Add(this.label_summary1);
            this.Controls.Add(this.label_summary0);
            this.Controls.Add(this.btn_finish);
            this.Name = "form_summary";
            this.Text = "完成验配";
            this.ResumeLayout(false);
        }
    }
}
