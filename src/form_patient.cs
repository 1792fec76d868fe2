/*
 * Manages customer records in the SQLite customer database and the audiograms stored for the
 * chosen customer. The grid is refilled from the customers table after every save; choosing a grid
 * row sets MyConfig.current_userid, resets current_agid, copies the row into the edit fields and
 * lists that customer's audiograms. Add inserts and edit updates the chosen customer from those
 * fields, both refusing an empty phone number. Audiograms open by id from the list, and a new one
 * needs a chosen customer and starts by resetting both ears' arrays.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace Lanvotia
{
    /// <summary>
    /// 用户管理：用户列表，新增和修改用户（联系电话必填），选择用户，该用户的听力图记录
    /// </summary>
    public class form_patient : Form
    {
        private DataGridView dgv_customers;
        private Label label_age;
        private TextBox tb_age;
        private Label label_sex;
        private ComboBox cb_sex;
        private Label label_addr;
        private TextBox tb_addr;
        private Label label_phone;
        private TextBox tb_phone;
        private Label label_note;
        private TextBox tb_note;
        private Label label_newuser;
        private ComboBox cb_newuser;
        private Label label_illtype;
        private ComboBox cb_illtype;
        private Label label_illleft;
        private TextBox tb_illleft;
        private Label label_illright;
        private TextBox tb_illright;
        private Button btn_add;
        private Button btn_edit;
        private Button btn_choose;
        private ListView list_ag;
        private ColumnHeader col_agid;
        private ColumnHeader col_agdate;
        private Button btn_openag;
        private Button btn_newag;

        public form_patient()
        {
            InitializeComponent();
            load_customers();
            // The audiogram list is filled at start only when current_userid is already above 0;
            // otherwise it stays empty until a customer is chosen.
            if (MyConfig.current_userid > 0)
                load_aglist();
        }

        private void load_customers()
        {
            using (SQLiteConnection conn = MyConfig.open_customerdb())
            {
                // btn_choose_Click reads cells 0 to 9 by position, so it depends on this column
                // order; the aliases become the grid headers.
                SQLiteDataAdapter adapter = new SQLiteDataAdapter("select id as 编号, age as 年龄, sex as 性别, addr as 地址, contactphone as 联系电话, note as 备注, newuser as 新用户, illtype as 听损类型, illleft as 左耳, illright as 右耳 from customers order by id", conn);
                DataTable table = new DataTable();
                adapter.Fill(table);
                dgv_customers.DataSource = table;
            }
        }

        private void load_aglist()
        {
            list_ag.Items.Clear();
            using (SQLiteConnection conn = MyConfig.open_customerdb())
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = "select id, date_created from audiogram where custid=@custid order by id";
                cmd.Parameters.AddWithValue("@custid", MyConfig.current_userid);
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // date_created holds Unix seconds and is shown in local time; a NULL date
                        // becomes an empty cell.
                        string date = reader.IsDBNull(1) ? "" : DateTimeOffset.FromUnixTimeSeconds(reader.GetInt64(1)).LocalDateTime.ToString("yyyy-MM-dd HH:mm");
                        ListViewItem item = new ListViewItem(new string[] { reader.GetInt32(0).ToString(), date });
                        // The Tag keeps the audiogram id as an int so btn_openag_Click can unbox
                        // it and pass it to show_agform.
                        item.Tag = reader.GetInt32(0);
                        list_ag.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// 新增(id 0)或修改用户；联系电话为空时不保存
        /// </summary>
        private void save_customer(int id)
        {
            // Only the phone number is checked, and only after trimming, so spaces alone count as
            // empty and nothing is written.
            if (tb_phone.Text.Trim() == "")
            {
                MainWindow.pTopWindow.update_statusbar(2, "请输入联系电话");
                return;
            }
            using (SQLiteConnection conn = MyConfig.open_customerdb())
            {
                SQLiteCommand cmd = conn.CreateCommand();
                if (id == 0)
                    cmd.CommandText = "insert into customers(age, sex, addr, contactphone, note, newuser, illtype, illleft, illright) values(@age, @sex, @addr, @contactphone, @note, @newuser, @illtype, @illleft, @illright)";
                else
                    cmd.CommandText = "update customers set age=@age, sex=@sex, addr=@addr, contactphone=@contactphone, note=@note, newuser=@newuser, illtype=@illtype, illleft=@illleft, illright=@illright where id=@id";
                // @id is bound on both paths, but only the update text uses it.
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@age", tb_age.Text);
                cmd.Parameters.AddWithValue("@sex", cb_sex.Text);
                cmd.Parameters.AddWithValue("@addr", tb_addr.Text);
                cmd.Parameters.AddWithValue("@contactphone", tb_phone.Text.Trim());
                cmd.Parameters.AddWithValue("@note", tb_note.Text);
                cmd.Parameters.AddWithValue("@newuser", cb_newuser.Text);
                // Hearing loss type is saved as the list index, -1 when nothing is selected, while
                // sex and new-user are saved as their displayed text.
                cmd.Parameters.AddWithValue("@illtype", cb_illtype.SelectedIndex);
                cmd.Parameters.AddWithValue("@illleft", tb_illleft.Text);
                cmd.Parameters.AddWithValue("@illright", tb_illright.Text);
                cmd.ExecuteNonQuery();
            }
            MainWindow.pTopWindow.update_statusbar(2, "用户已保存");
            // The grid is reloaded so a new row and its id appear; the form fields and
            // current_userid are left as they were.
            load_customers();
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            save_customer(0);
        }

        private void btn_edit_Click(object sender, EventArgs e)
        {
            // Editing needs a chosen customer and overwrites that record with whatever the fields
            // hold now.
            if (MyConfig.current_userid > 0)
                save_customer(MyConfig.current_userid);
        }

        private void btn_choose_Click(object sender, EventArgs e)
        {
            if (dgv_customers.CurrentRow == null)
                return;
            DataGridViewCellCollection cells = dgv_customers.CurrentRow.Cells;
            // Cells are read by position in the select's column order, and the current audiogram
            // id is reset to 0 along with the customer change.
            MyConfig.current_userid = Convert.ToInt32(cells[0].Value);
            MyConfig.current_agid = 0;
            tb_age.Text = cells[1].Value.ToString();
            cb_sex.Text = cells[2].Value.ToString();
            tb_addr.Text = cells[3].Value.ToString();
            tb_phone.Text = cells[4].Value.ToString();
            tb_note.Text = cells[5].Value.ToString();
            cb_newuser.Text = cells[6].Value.ToString();
            // A stored NULL type maps to -1, which clears the combo box selection instead of
            // failing in Convert.ToInt32.
            cb_illtype.SelectedIndex = (cells[7].Value == DBNull.Value ? -1 : Convert.ToInt32(cells[7].Value));
            tb_illleft.Text = cells[8].Value.ToString();
            tb_illright.Text = cells[9].Value.ToString();
            MainWindow.pTopWindow.update_statusbar(3, "当前用户:" + MyConfig.current_userid + " " + tb_phone.Text);
            load_aglist();
        }

        private void btn_openag_Click(object sender, EventArgs e)
        {
            if (list_ag.SelectedItems.Count > 0)
                MainWindow.pTopWindow.show_agform((int)list_ag.SelectedItems[0].Tag);
        }

        private void btn_newag_Click(object sender, EventArgs e)
        {
            if (MyConfig.current_userid == 0)
            {
                MainWindow.pTopWindow.update_statusbar(2, "请先选择用户");
                return;
            }
            MyConfig.m_ear[0].init_ag_arr();
            MyConfig.m_ear[1].init_ag_arr();
            // Id 0 is passed in place of a stored audiogram id, after both ears' arrays are
            // reinitialised.
            MainWindow.pTopWindow.show_agform(0);
        }

        private void InitializeComponent()
        {
            this.dgv_customers = new System.Windows.Forms.DataGridView();
            this.label_age = new System.Windows.Forms.Label();
            this.tb_age = new System.Windows.Forms.TextBox();
            this.label_sex = new System.Windows.Forms.Label();
            this.cb_sex = new System.Windows.Forms.ComboBox();
            this.label_addr = new System.Windows.Forms.Label();
            this.tb_addr = new System.Windows.Forms.TextBox();
            this.label_phone = new System.Windows.Forms.Label();
            this.tb_phone = new System.Windows.Forms.TextBox();
            this.label_note = new System.Windows.Forms.Label();
            this.tb_note = new System.Windows.Forms.TextBox();
            this.label_newuser = new System.Windows.Forms.Label();
            this.cb_newuser = new System.Windows.Forms.ComboBox();
            this.label_illtype = new System.Windows.Forms.Label();
            this.cb_illtype = new System.Windows.Forms.ComboBox();
            this.label_illleft = new System.Windows.Forms.Label();
            this.tb_illleft = new System.Windows.Forms.TextBox();
            this.label_illright = new System.Windows.Forms.Label();
            this.tb_illright = new System.Windows.Forms.TextBox();
            this.btn_add = new System.Windows.Forms.Button();
            this.btn_edit = new System.Windows.Forms.Button();
            this.btn_choose = new System.Windows.Forms.Button();
            this.list_ag = new System.Windows.Forms.ListView();
            this.col_agid = new System.Windows.Forms.ColumnHeader();
            this.col_agdate = new System.Windows.Forms.ColumnHeader();
            this.btn_openag = new System.Windows.Forms.Button();
            this.btn_newag = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dgv_customers
            // 
            this.dgv_customers.AllowUserToAddRows = false;
            this.dgv_customers.AllowUserToDeleteRows = false;
            this.dgv_customers.ReadOnly = true;
            this.dgv_customers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_customers.MultiSelect = false;
            this.dgv_customers.Location = new System.Drawing.Point(10, 10);
            this.dgv_customers.Name = "dgv_customers";
            this.dgv_customers.Size = new System.Drawing.Size(700, 250);
            this.dgv_customers.TabIndex = 0;
            // 
            // label_age
            // 
            this.label_age.Location = new System.Drawing.Point(10, 274);
            this.label_age.Name = "label_age";
            this.label_age.Size = new System.Drawing.Size(80, 24);
            this.label_age.Text = "年龄";
            // 
            // tb_age
            // 
            this.tb_age.Location = new System.Drawing.Point(95, 270);
            this.tb_age.Name = "tb_age";
            this.tb_age.Size = new System.Drawing.Size(200, 26);
            this.tb_age.TabIndex = 1;
            // 
            // label_sex
            // 
            this.label_sex.Location = new System.Drawing.Point(310, 274);
            this.label_sex.Name = "label_sex";
            this.label_sex.Size = new System.Drawing.Size(80, 24);
            this.label_sex.Text = "性别";
            // 
            // cb_sex
            // 
            this.cb_sex.Location = new System.Drawing.Point(395, 270);
            this.cb_sex.Name = "cb_sex";
            this.cb_sex.Size = new System.Drawing.Size(200, 26);
            this.cb_sex.TabIndex = 2;
            this.cb_sex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_sex.Items.AddRange(new object[] { "男", "女" });
            // 
            // label_addr
            // 
            this.label_addr.Location = new System.Drawing.Point(610, 274);
            this.label_addr.Name = "label_addr";
            this.label_addr.Size = new System.Drawing.Size(80, 24);
            this.label_addr.Text = "地址";
            // 
            // tb_addr
            // 
            this.tb_addr.Location = new System.Drawing.Point(695, 270);
            this.tb_addr.Name = "tb_addr";
            this.tb_addr.Size = new System.Drawing.Size(200, 26);
            this.tb_addr.TabIndex = 3;
            // 
            // label_phone
            // 
            this.label_phone.Location = new System.Drawing.Point(10, 310);
            this.label_phone.Name = "label_phone";
            this.label_phone.Size = new System.Drawing.Size(80, 24);
            this.label_phone.Text = "联系电话";
            // 
            // tb_phone
            // 
            this.tb_phone.Location = new System.Drawing.Point(95, 306);
            this.tb_phone.Name = "tb_phone";
            this.tb_phone.Size = new System.Drawing.Size(200, 26);
            this.tb_phone.TabIndex = 4;
            // 
            // label_note
            // 
            this.label_note.Location = new System.Drawing.Point(310, 310);
            this.label_note.Name = "label_note";
            this.label_note.Size = new System.Drawing.Size(80, 24);
            this.label_note.Text = "备注";
            // 
            // tb_note
            // 
            this.tb_note.Location = new System.Drawing.Point(395, 306);
            this.tb_note.Name = "tb_note";
            this.tb_note.Size = new System.Drawing.Size(200, 26);
            this.tb_note.TabIndex = 5;
            // 
            // label_newuser
            // 
            this.label_newuser.Location = new System.Drawing.Point(610, 310);
            this.label_newuser.Name = "label_newuser";
            this.label_newuser.Size = new System.Drawing.Size(80, 24);
            this.label_newuser.Text = "新用户";
            // 
            // cb_newuser
            // 
            this.cb_newuser.Location = new System.Drawing.Point(695, 306);
            this.cb_newuser.Name = "cb_newuser";
            this.cb_newuser.Size = new System.Drawing.Size(200, 26);
            this.cb_newuser.TabIndex = 6;
            this.cb_newuser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_newuser.Items.AddRange(new object[] { "是", "否" });
            // 
            // label_illtype
            // 
            this.label_illtype.Location = new System.Drawing.Point(10, 346);
            this.label_illtype.Name = "label_illtype";
            this.label_illtype.Size = new System.Drawing.Size(80, 24);
            this.label_illtype.Text = "听损类型";
            // 
            // cb_illtype
            // 
            this.cb_illtype.Location = new System.Drawing.Point(95, 342);
            this.cb_illtype.Name = "cb_illtype";
            this.cb_illtype.Size = new System.Drawing.Size(200, 26);
            this.cb_illtype.TabIndex = 7;
            this.cb_illtype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_illtype.Items.AddRange(new object[] { "传导性", "感音神经性", "混合性" });
            // 
            // label_illleft
            // 
            this.label_illleft.Location = new System.Drawing.Point(310, 346);
            this.label_illleft.Name = "label_illleft";
            this.label_illleft.Size = new System.Drawing.Size(80, 24);
            this.label_illleft.Text = "左耳";
            // 
            // tb_illleft
            // 
            this.tb_illleft.Location = new System.Drawing.Point(395, 342);
            this.tb_illleft.Name = "tb_illleft";
            this.tb_illleft.Size = new System.Drawing.Size(200, 26);
            this.tb_illleft.TabIndex = 8;
            // 
            // label_illright
            // 
            this.label_illright.Location = new System.Drawing.Point(610, 346);
            this.label_illright.Name = "label_illright";
            this.label_illright.Size = new System.Drawing.Size(80, 24);
            this.label_illright.Text = "右耳";
            // 
            // tb_illright
            // 
            this.tb_illright.Location = new System.Drawing.Point(695, 342);
            this.tb_illright.Name = "tb_illright";
            this.tb_illright.Size = new System.Drawing.Size(200, 26);
            this.tb_illright.TabIndex = 9;
            // 
            // btn_add
            // 
            this.btn_add.Location = new System.Drawing.Point(10, 380);
            this.btn_add.Name = "btn_add";
            this.btn_add.Size = new System.Drawing.Size(100, 34);
            this.btn_add.TabIndex = 10;
            this.btn_add.Text = "新增";
            this.btn_add.UseVisualStyleBackColor = true;
            this.btn_add.Click += new System.EventHandler(this.btn_add_Click);
            // 
            // btn_edit
            // 
            this.btn_edit.Location = new System.Drawing.Point(120, 380);
            this.btn_edit.Name = "btn_edit";
            this.btn_edit.Size = new System.Drawing.Size(100, 34);
            this.btn_edit.TabIndex = 11;
            this.btn_edit.Text = "修改";
            this.btn_edit.UseVisualStyleBackColor = true;
            this.btn_edit.Click += new System.EventHandler(this.btn_edit_Click);
            // 
            // btn_choose
            // 
            this.btn_choose.Location = new System.Drawing.Point(230, 380);
            this.btn_choose.Name = "btn_choose";
            this.btn_choose.Size = new System.Drawing.Size(100, 34);
            this.btn_choose.TabIndex = 12;
            this.btn_choose.Text = "选择用户";
            this.btn_choose.UseVisualStyleBackColor = true;
            this.btn_choose.Click += new System.EventHandler(this.btn_choose_Click);
            // 
            // list_ag
            // 
            this.list_ag.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_agid,
            this.col_agdate});
            this.list_ag.FullRowSelect = true;
            this.list_ag.HideSelection = false;
            this.list_ag.Location = new System.Drawing.Point(720, 10);
            this.list_ag.MultiSelect = false;
            this.list_ag.Name = "list_ag";
            this.list_ag.Size = new System.Drawing.Size(260, 250);
            this.list_ag.TabIndex = 13;
            this.list_ag.View = System.Windows.Forms.View.Details;
            this.list_ag.ItemActivate += new System.EventHandler(this.btn_openag_Click);
            // 
            // col_agid
            // 
            this.col_agid.Text = "听力图";
            this.col_agid.Width = 80;
            // 
            // col_agdate
            // 
            this.col_agdate.Text = "日期";
            this.col_agdate.Width = 160;
            // 
            // btn_openag
            // 
            this.btn_openag.Location = new System.Drawing.Point(720, 380);
            this.btn_openag.Name = "btn_openag";
            this.btn_openag.Size = new System.Drawing.Size(120, 34);
            this.btn_openag.TabIndex = 14;
            this.btn_openag.Text = "打开听力图";
            this.btn_openag.UseVisualStyleBackColor = true;
            this.btn_openag.Click += new System.EventHandler(this.btn_openag_Click);
            // 
            // btn_newag
            // 
            this.btn_newag.Location = new System.Drawing.Point(850, 380);
            this.btn_newag.Name = "btn_newag";
            this.btn_newag.Size = new System.Drawing.Size(120, 34);
            this.btn_newag.TabIndex = 15;
            this.btn_newag.Text = "新建听力图";
            this.btn_newag.UseVisualStyleBackColor = true;
            this.btn_newag.Click += new System.EventHandler(this.btn_newag_Click);
            // 
            // form_patient
            // 
            this.ClientSize = new System.Drawing.Size(1000, 430);
            this.Controls.Add(this.dgv_customers);
            this.Controls.Add(this.label_age);
            this.Controls.Add(this.tb_age);
            this.Controls.Add(this.label_sex);
            this.Controls.Add(this.cb_sex);
            this.Controls.Add(this.label_addr);
            this.Controls.Add(this.tb_addr);
            this.Controls.Add(this.label_phone);
            this.Controls.Add(this.tb_phone);
            this.Controls.Add(this.label_note);
            this.Controls.Add(this.tb_note);
            this.Controls.Add(this.label_newuser);
            this.Controls.Add(this.cb_newuser);
            this.Controls.Add(this.label_illtype);
            this.Controls.Add(this.cb_illtype);
            this.Controls.Add(this.label_illleft);
            this.Controls.Add(this.tb_illleft);
            this.Controls.Add(this.label_illright);
            this.Controls.Add(this.tb_illright);
            this.Controls.Add(this.btn_add);
            this.Controls.Add(this.btn_edit);
            this.Controls.Add(this.btn_choose);
            this.Controls.Add(this.list_ag);
            this.Controls.Add(this.btn_openag);
            this.Controls.Add(this.btn_newag);
            this.Name = "form_patient";
            this.Text = "用户管理";
            this.ResumeLayout(false);
        }
    }
}
