/*
 * Edits the audiogram held in MyConfig.m_ear, where index 1 is the right ear and 0 the left. Each
 * grid shows one ear's three 13-slot rows. Cell edits and pure-tone results write straight into
 * those arrays, and save stores both ears as JSON in the customer database. When agid is nonzero,
 * loading first replaces the ear data from the stored row. Values of -90 or below are shown as
 * blank.
 */
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace Lanvotia
{
    /// <summary>
    /// 听力图：两耳13个频点的气导、骨导和不适阈，空格为-99；纯音测试；保存到当前用户
    /// </summary>
    public class form_ag : Form
    {
        /// <summary>
        /// Set by each constructor, so it refers to the most recently created instance.
        /// </summary>
        public static form_ag pAgform = null;
        /// <summary>
        /// 0 means the audiogram is not yet saved; the first save inserts a row and keeps its id,
        /// and later saves update that row.
        /// </summary>
        public int agid = 0;

        private GroupBox groupBox1;
        private GroupBox groupBox0;
        private DataGridView dgv_ag1;
        private DataGridView dgv_ag0;
        private Button btn_puretone1;
        private Button btn_puretone0;
        private Button btn_save;

        public form_ag()
        {
            InitializeComponent();
            pAgform = this;
            init_grid(dgv_ag1);
            init_grid(dgv_ag0);
        }

        private void init_grid(DataGridView dgv)
        {
            // Both grids take their columns from the first ear's frequency list; column i maps to
            // slot i in refresh_grid.
            foreach (string freq in MyConfig.m_ear[0].arr_ag_freqs)
                dgv.Columns.Add(freq, freq);
            // Row order must match rows_of: air, bone, discomfort.
            dgv.Rows.Add(3);
            dgv.Rows[0].HeaderCell.Value = "气导";
            dgv.Rows[1].HeaderCell.Value = "骨导";
            dgv.Rows[2].HeaderCell.Value = "不适阈";
        }

        private void form_ag_Load(object sender, EventArgs e)
        {
            if (agid > 0)
            {
                using (SQLiteConnection conn = MyConfig.open_customerdb())
                {
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select str_left, str_right, memenv_left, memenv_right from audiogram where id=@id";
                    cmd.Parameters.AddWithValue("@id", agid);
                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            MyConfig.m_ear[0].parse_json_ag(reader.GetString(0));
                            MyConfig.m_ear[1].parse_json_ag(reader.GetString(1));
                            // NULL memenv columns are parsed as empty strings.
                            MyConfig.m_ear[0].parse_memenv_string(reader.IsDBNull(2) ? "" : reader.GetString(2));
                            MyConfig.m_ear[1].parse_memenv_string(reader.IsDBNull(3) ? "" : reader.GetString(3));
                        }
                    }
                }
            }
            // Both grids are drawn even when nothing was loaded, showing the ear data as it
            // stands.
            refresh_grid(1);
            refresh_grid(0);
        }

        private DataGridView grid_of(int earid)
        {
            return earid == 1 ? dgv_ag1 : dgv_ag0;
        }

        /// <summary>
        /// Returns the ear's live arrays, so writes through it change the ear data itself.
        /// </summary>
        private int[][] rows_of(int earid)
        {
            HA3000 ha = MyConfig.m_ear[earid];
            return new int[][] { ha.arr_ag_acs, ha.arr_ag_bcs, ha.arr_ag_ucls };
        }

        public void refresh_grid(int earid)
        {
            DataGridView dgv = grid_of(earid);
            int[][] rows = rows_of(earid);
            for (int r = 0; r < 3; r++)
                for (int i = 0; i < 13; i++)
                    dgv.Rows[r].Cells[i].Value = (rows[r][i] <= -90 ? "" : rows[r][i].ToString());
        }

        private void dgv_ag_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int earid = (sender == dgv_ag1 ? 1 : 0);
            object v = grid_of(earid).Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            int dbhl;
            // Empty or non-numeric input stores -99, and the redraw then blanks the cell; typing
            // 35 stores 35.
            rows_of(earid)[e.RowIndex][e.ColumnIndex] = (v != null && int.TryParse(v.ToString(), out dbhl) ? dbhl : -99);
            refresh_grid(earid);
        }

        /// <summary>
        /// 纯音测试的结果存为该耳在该频点的气导值
        /// </summary>
        public void save_playresult(int earid, int freq_slot, int dbhl)
        {
            // Overwrites the air-conduction value, then redraws this ear's grid.
            MyConfig.m_ear[earid].arr_ag_acs[freq_slot] = dbhl;
            refresh_grid(earid);
        }

        private void btn_puretone_Click(object sender, EventArgs e)
        {
            form_puretone f = new form_puretone();
            f.earid = (sender == btn_puretone1 ? 1 : 0);
            f.ShowDialog();
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // Audiograms are stored under a customer, so nothing is written until one is selected.
            if (MyConfig.current_userid == 0)
            {
                MainWindow.pTopWindow.update_statusbar(2, "请先选择用户");
                return;
            }
            using (SQLiteConnection conn = MyConfig.open_customerdb())
            {
                SQLiteCommand cmd = conn.CreateCommand();
                // Both statements end in a select that yields the row id, so ExecuteScalar returns
                // it for insert and update alike; the memenv columns are not written.
                if (agid == 0)
                    cmd.CommandText = "insert into audiogram(custid, str_left, str_right, date_created) values(@custid, @str_left, @str_right, @date_created); select last_insert_rowid();";
                else
                    cmd.CommandText = "update audiogram set str_left=@str_left, str_right=@str_right, date_created=@date_created where id=@id; select @id;";
                cmd.Parameters.AddWithValue("@custid", MyConfig.current_userid);
                cmd.Parameters.AddWithValue("@id", agid);
                cmd.Parameters.AddWithValue("@str_left", MyConfig.m_ear[0].encode_json_ag());
                cmd.Parameters.AddWithValue("@str_right", MyConfig.m_ear[1].encode_json_ag());
                // Saved as Unix seconds in UTC.
                cmd.Parameters.AddWithValue("@date_created", DateTimeOffset.UtcNow.ToUnixTimeSeconds());
                agid = Convert.ToInt32(cmd.ExecuteScalar());
            }
            MyConfig.current_agid = agid;
            MainWindow.pTopWindow.update_statusbar(2, "听力图已保存:" + agid);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgv_ag1 = new System.Windows.Forms.DataGridView();
            this.btn_puretone1 = new System.Windows.Forms.Button();
            this.groupBox0 = new System.Windows.Forms.GroupBox();
            this.dgv_ag0 = new System.Windows.Forms.DataGridView();
            this.btn_puretone0 = new System.Windows.Forms.Button();
            this.btn_save = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox0.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgv_ag1);
            this.groupBox1.Controls.Add(this.btn_puretone1);
            this.groupBox1.ForeColor = System.Drawing.Color.Red;
            this.groupBox1.Location = new System.Drawing.Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(490, 200);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "右耳";
            // 
            // dgv_ag1
            // 
            this.dgv_ag1.AllowUserToAddRows = false;
            this.dgv_ag1.AllowUserToDeleteRows = false;
            this.dgv_ag1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_ag1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_ag1.RowHeadersWidth = 70;
            this.dgv_ag1.Location = new System.Drawing.Point(10, 25);
            this.dgv_ag1.Name = "dgv_ag1";
            this.dgv_ag1.Size = new System.Drawing.Size(470, 120);
            this.dgv_ag1.TabIndex = 0;
            this.dgv_ag1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_ag_CellEndEdit);
            // 
            // btn_puretone1
            // 
            this.btn_puretone1.BackColor = System.Drawing.Color.Red;
            this.btn_puretone1.ForeColor = System.Drawing.Color.White;
            this.btn_puretone1.Location = new System.Drawing.Point(10, 155);
            this.btn_puretone1.Name = "btn_puretone1";
            this.btn_puretone1.Size = new System.Drawing.Size(110, 34);
            this.btn_puretone1.TabIndex = 1;
            this.btn_puretone1.Text = "纯音测试";
            this.btn_puretone1.UseVisualStyleBackColor = false;
            this.btn_puretone1.Click += new System.EventHandler(this.btn_puretone_Click);
            // 
            // groupBox0
            // 
            this.groupBox0.Controls.Add(this.dgv_ag0);
            this.groupBox0.Controls.Add(this.btn_puretone0);
            this.groupBox0.ForeColor = System.Drawing.Color.DodgerBlue;
            this.groupBox0.Location = new System.Drawing.Point(510, 10);
            this.groupBox0.Name = "groupBox0";
            this.groupBox0.Size = new System.Drawing.Size(490, 200);
            this.groupBox0.TabIndex = 1;
            this.groupBox0.TabStop = false;
            this.groupBox0.Text = "左耳";
            // 
            // dgv_ag0
            // 
            this.dgv_ag0.AllowUserToAddRows = false;
            this.dgv_ag0.AllowUserToDeleteRows = false;
            this.dgv_ag0.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_ag0.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_ag0.RowHeadersWidth = 70;
            this.dgv_ag0.Location = new System.Drawing.Point(10, 25);
            this.dgv_ag0.Name = "dgv_ag0";
            this.dgv_ag0.Size = new System.Drawing.Size(470, 120);
            this.dgv_ag0.TabIndex = 0;
            this.dgv_ag0.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_ag_CellEndEdit);
            // 
            // btn_puretone0
            // 
            this.btn_puretone0.BackColor = System.Drawing.Color.DodgerBlue;
            this.btn_puretone0.ForeColor = System.Drawing.Color.White;
            this.btn_puretone0.Location = new System.Drawing.Point(10, 155);
            this.btn_puretone0.Name = "btn_puretone0";
            this.btn_puretone0.Size = new System.Drawing.Size(110, 34);
            this.btn_puretone0.TabIndex = 1;
            this.btn_puretone0.Text = "纯音测试";
            this.btn_puretone0.UseVisualStyleBackColor = false;
            this.btn_puretone0.Click += new System.EventHandler(this.btn_puretone_Click);
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(10, 220);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(110, 34);
            this.btn_save.TabIndex = 2;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // form_ag
            // 
            this.ClientSize = new System.Drawing.Size(1010, 270);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox0);
            this.Controls.Add(this.btn_save);
            this.Name = "form_ag";
            this.Text = "听力图";
            this.Load += new System.EventHandler(this.form_ag_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox0.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
