/*
 * The main fitting window. A left column of navigation buttons swaps page forms into panelMain,
 * and the top bar shows each ear's model, program selector and save button. A background task
 * uploads local audiogram records to a server. The navigation handlers share eight click flags, so
 * hover images never overwrite the selected button's highlight. Both ears live in MyConfig.m_ear
 * (index 0 left, 1 right) and share one program index, MyConfig.current_memidx, which the two top
 * combo boxes keep in step. The upload reads one joined customer and audiogram row at a time from
 * a SQLite file, wraps it in a one-element JSON array and posts it; the loop ends when no row is
 * left, on the first error, or after the window closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SQLite;
using System.Threading;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Management;


namespace Lanvotia
{
    public partial class MainWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each navigation click sets exactly one of these flags to true. While a button's flag is
        /// true, its MouseMove and MouseLeave handlers leave its highlighted image alone, so moving
        /// the mouse off the selected button keeps it highlighted.
        /// </summary>
        private bool m_btnConnectClick = false;
        private bool m_btnUserClick = false;
        private bool m_btnZdypClick = false;
        private bool m_btnJbypClick = false;
        private bool m_btnXxypClick = false;
        private bool m_btnGxszClick = false;
        private bool m_btnWcypClick = false;
        private bool m_btnYcypClick = false;

        /// <summary>
        /// The page currently embedded in panelMain. openChildForm closes it before replacing it,
        /// and the program-switch handler reads its Name to decide which page to reload.
        /// </summary>
        private Form activeForm = null;

        /// <summary>
        /// Set by the constructor so that code without a reference to this form can reach its
        /// public methods, such as update_statusbar, show_agform or change_libid, through the
        /// class.
        /// </summary>
        public static MainWindow pTopWindow = null;

        // 需要更新的助听器颗粒参数
        public static ArrayList arr_dic_updates = new ArrayList();

        /// <summary>
        /// Shared by the upload worker and MainWindow_FormClosing. Cancelling it makes the worker
        /// return the next time it checks the token.
        /// </summary>
        private static CancellationTokenSource tokenSource = new CancellationTokenSource();
        private static CancellationToken token = tokenSource.Token;
        private static ManualResetEvent resetEvent = new ManualResetEvent(true);

        public MainWindow()
        {
            InitializeComponent();
            // Assigned after InitializeComponent, so every control is already built when other
            // code reaches the window through pTopWindow.
            pTopWindow = this;
        }

        private void MainWindow_Load(object sender, EventArgs e)
        {
            // Status panel 1 greets the user and panel 3 shows the no-user line; other pages
            // replace these texts later through update_statusbar.
            toolStripStatusLabel1.Text = "欢迎使用";
            toolStripStatusLabel3.Text = "您还没有选择用户";
            MyConfig.init_progbox(Properties.Settings.Default.progbox);

            // 初始化上面板的型号信息
            MyConfig.m_ear[0] = new HA3000();
            MyConfig.m_ear[1] = new HA3000();
            MyConfig.m_ear[0].init_sys(0);      // 左耳
            MyConfig.m_ear[1].init_sys(1);      // 右耳

            // This runs only after both ears are created and init_sys has run, because
            // refresh_top_earinfo reads each ear's display name, last-operation state and memory
            // count. Each call rebuilds that ear's combo box and re-selects
            // MyConfig.current_memidx.
            refresh_top_earinfo(1);         // 右耳
            refresh_top_earinfo(0);         // 左耳

            // Started last. The upload runs on its own task and does not hold up the window from
            // appearing.
            start_syncworker();             // 启动数据上传服务器
        }


        /// <summary>
        /// Points both ears at the same new library and product ids, then repeats the Load sequence
        /// of init_sys followed by refresh_top_earinfo. This makes the top bar show the new model
        /// and its memory count.
        /// </summary>
        public void change_libid(int new_libid, int new_prodid)
        {
            MyConfig.m_ear[0].change_libid(new_libid, new_prodid);
            MyConfig.m_ear[1].change_libid(new_libid, new_prodid);

            MyConfig.m_ear[0].init_sys(0);      // 左耳
            MyConfig.m_ear[1].init_sys(1);      // 右耳

            refresh_top_earinfo(1);         // 右耳
            refresh_top_earinfo(0);         // 左耳
        }

        /**
         * HOVER \ LEAV \ CLICK
         */
        private void btnConnect_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows the hover image only when this button is not the selected one; the selected
            // button already shows it.
            if (m_btnConnectClick) { }
            else btn_halist.Image = Properties.Resources.connect_h;
        }

        private void btnConnect_MouseLeave(object sender, EventArgs e)
        {
            // Puts back the plain image when the mouse leaves, unless this button is the selected
            // one.
            if (m_btnConnectClick) { }
            else btn_halist.Image = Properties.Resources.connect;
        }

        /// <summary>
        /// 连接设备
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Highlights this button and resets the other seven to their plain images. Every
            // navigation handler follows this pattern with its own button highlighted.
            btn_halist.Image = Properties.Resources.connect_h;
            btnYhgl.Image = Properties.Resources.icon1;
            button_autofit.Image = Properties.Resources.icon2;
            btn_basicfit.Image = Properties.Resources.icon3;
            btn_advancefit.Image = Properties.Resources.icon3;
            btn_setting.Image = Properties.Resources.icon6;
            btn_summary.Image = Properties.Resources.icon4;
            btnYcyp.Image = Properties.Resources.icon7;

            // The flags mirror the images: only the selected button's flag is true, and the hover
            // handlers read that flag.
            m_btnConnectClick = true;
            m_btnUserClick = false;
            m_btnZdypClick = false;
            m_btnJbypClick = false;
            m_btnXxypClick = false;
            m_btnGxszClick = false;
            m_btnWcypClick = false;
            m_btnYcypClick = false;
            // A new form_halist is created on every click; openChildForm closes whichever page was
            // shown before.
            openChildForm(new form_halist());
        }

        private void btnUser_MouseLeave(object sender, EventArgs e)
        {
            if (m_btnUserClick) { }
            else btnYhgl.Image = Properties.Resources.icon1;
        }

        private void btnUser_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_btnUserClick) { }
            else btnYhgl.Image = Properties.Resources.icon1_h;
        }

        /// <summary>
        /// 用户管理
        /// </summary>
        private void btnUser_Click(object sender, EventArgs e)
        {
            btn_halist.Image = Properties.Resources.connect;
            btnYhgl.Image = Properties.Resources.icon1_h;
            button_autofit.Image = Properties.Resources.icon2;
            btn_basicfit.Image = Properties.Resources.icon3;
            btn_advancefit.Image = Properties.Resources.icon3;
            btn_setting.Image = Properties.Resources.icon6;
            btn_summary.Image = Properties.Resources.icon4;
            btnYcyp.Image = Properties.Resources.icon7;

            m_btnConnectClick = false;
            m_btnUserClick = true;
            m_btnZdypClick = false;
            m_btnJbypClick = false;
            m_btnXxypClick = false;
            m_btnGxszClick = false;
            m_btnWcypClick = false;
            m_btnYcypClick = false;
            openChildForm(new form_patient());
        }

        private void btnZdyp_MouseMove(object sender, MouseEventArgs e)
        {
            // Follows the same hover rule as the other buttons: icon2_h while hovered, icon2 on
            // leave, and no change while this button is selected.
            if (m_btnZdypClick) { }
            else button_autofit.Image = Properties.Resources.icon2_h;
        }
        private void btnZdyp_MouseLeave(object sender, EventArgs e)
        {
            if (m_btnZdypClick) { }
            else button_autofit.Image = Properties.Resources.icon2;
        }

        /// <summary>
        /// 自动验配
        /// </summary>
        private void btnZdyp_Click(object sender, EventArgs e)
        {
            // Here the page opens before the images and flags change, the reverse of the two
            // handlers above. The end state is the same either way.
            openChildForm(new form_autofit());

            btn_halist.Image = Properties.Resources.connect;
            btnYhgl.Image = Properties.Resources.icon1;
            button_autofit.Image = Properties.Resources.icon2_h;
            btn_basicfit.Image = Properties.Resources.icon3;
            btn_advancefit.Image = Properties.Resources.icon3;
            btn_setting.Image = Properties.Resources.icon6;
            btn_summary.Image = Properties.Resources.icon4;
            btnYcyp.Image = Properties.Resources.icon7;

            m_btnConnectClick = false;
            m_btnUserClick = false;
            m_btnZdypClick = true;
            m_btnJbypClick = false;
            m_btnXxypClick = false;
            m_btnGxszClick = false;
            m_btnWcypClick = false;
            m_btnYcypClick = false;


        }

        private void btnJbyp_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_btnJbypClick) { }
            else btn_basicfit.Image = Properties.Resources.icon3_h;
        }
        private void btnJbyp_MouseLeave(object sender, EventArgs e)
        {
            if (m_btnJbypClick) { }
            else btn_basicfit.Image = Properties.Resources.icon3;
        }

        /// <summary>
        /// 基本验配
        /// </summary>
        private void btnJbyp_Click(object sender, EventArgs e)
        {
            // Opens the basic fitting page and makes btn_basicfit the only highlighted button,
            // with only its flag set.
            openChildForm(new form_basicfit());
            btn_halist.Image = Properties.Resources.connect;
            btnYhgl.Image = Properties.Resources.icon1;
            button_autofit.Image = Properties.Resources.icon2;
            btn_basicfit.Image = Properties.Resources.icon3_h;
            btn_advancefit.Image = Properties.Resources.icon3;
            btn_setting.Image = Properties.Resources.icon6;
            btn_summary.Image = Properties.Resources.icon4;
            btnYcyp.Image = Properties.Resources.icon7;

            m_btnConnectClick = false;
            m_btnUserClick = false;
            m_btnZdypClick = false;
            m_btnJbypClick = true;
            m_btnXxypClick = false;
            m_btnGxszClick = false;
            m_btnWcypClick = false;
            m_btnYcypClick = false;
        }

        private void btnXxyp_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_btnXxypClick) { }
            else btn_advancefit.Image = Properties.Resources.icon3_h;
        }
        private void btnXxyp_MouseLeave(object sender, EventArgs e)
        {
            if (m_btnXxypClick) { }
            else btn_advancefit.Image = Properties.Resources.icon3;
        }

        /// <summary>
        /// 详细验配
        /// </summary>
        private void btnXxyp_Click(object sender, EventArgs e)
        {
            // btn_basicfit and btn_advancefit share the icon3 image pair, so only the _h variant
            // shows which of the two is selected.
            openChildForm(new form_advancefit());
            btn_halist.Image = Properties.Resources.connect;
            btnYhgl.Image = Properties.Resources.icon1;
            button_autofit.Image = Properties.Resources.icon2;
            btn_basicfit.Image = Properties.Resources.icon3;
            btn_advancefit.Image = Properties.Resources.icon3_h;
            btn_setting.Image = Properties.Resources.icon6;
            btn_summary.Image = Properties.Resources.icon4;
            btnYcyp.Image = Properties.Resources.icon7;

            m_btnConnectClick = false;
            m_btnUserClick = false;
            m_btnZdypClick = false;
            m_btnJbypClick = false;
            m_btnXxypClick = true;
            m_btnGxszClick = false;
            m_btnWcypClick = false;
            m_btnYcypClick = false;
        }

        private void btnGxsz_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_btnGxszClick) { }
            else btn_setting.Image = Properties.Resources.icon6_h;
        }
        private void btnGxsz_MouseLeave(object sender, EventArgs e)
        {
            if (m_btnGxszClick) { }
            else btn_setting.Image = Properties.Resources.icon6;
        }

        /// <summary>
        /// 个性设置 - > 程序设置
        /// </summary>
        private void btnGxsz_Click(object sender, EventArgs e)
        {
            // Opens the settings page and makes btn_setting the selected button.
            openChildForm(new form_setting());
            btn_halist.Image = Properties.Resources.connect;
            btnYhgl.Image = Properties.Resources.icon1;
            button_autofit.Image = Properties.Resources.icon2;
            btn_basicfit.Image = Properties.Resources.icon3;
            btn_advancefit.Image = Properties.Resources.icon3;
            btn_setting.Image = Properties.Resources.icon6_h;
            btn_summary.Image = Properties.Resources.icon4;
            btnYcyp.Image = Properties.Resources.icon7;

            m_btnConnectClick = false;
            m_btnUserClick = false;
            m_btnZdypClick = false;
            m_btnJbypClick = false;
            m_btnXxypClick = false;
            m_btnGxszClick = true;
            m_btnWcypClick = false;
            m_btnYcypClick = false;

        }

        private void btnWcyp_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_btnWcypClick) { }
            else btn_summary.Image = Properties.Resources.icon4_h;
        }
        private void btnWcyp_MouseLeave(object sender, EventArgs e)
        {
            if (m_btnWcypClick) { }
            else btn_summary.Image = Properties.Resources.icon4;
        }

        /// <summary>
        /// 完成验配
        /// </summary>
        private void btnWcyp_Click(object sender, EventArgs e)
        {

            // Opens the summary page and makes btn_summary the selected button.
            openChildForm(new form_summary());
            btn_halist.Image = Properties.Resources.connect;
            btnYhgl.Image = Properties.Resources.icon1;
            button_autofit.Image = Properties.Resources.icon2;
            btn_basicfit.Image = Properties.Resources.icon3;
            btn_advancefit.Image = Properties.Resources.icon3;
            btn_setting.Image = Properties.Resources.icon6;
            btn_summary.Image = Properties.Resources.icon4_h;
            btnYcyp.Image = Properties.Resources.icon7;

            m_btnConnectClick = false;
            m_btnUserClick = false;
            m_btnZdypClick = false;
            m_btnJbypClick = false;
            m_btnXxypClick = false;
            m_btnGxszClick = false;
            m_btnWcypClick = true;
            m_btnYcypClick = false;
        }

        private void btnYcyp_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_btnYcypClick) { }
            else btnYcyp.Image = Properties.Resources.icon7_h;
        }
        private void btnYcyp_MouseLeave(object sender, EventArgs e)
        {
            if (m_btnYcypClick) { }
            else btnYcyp.Image = Properties.Resources.icon7;
        }

        /// <summary>
        /// 验配 -> 验配助手 -> 验配规则 按钮事件 
        /// </summary>
        private void btnYcyp_Click(object sender, EventArgs e)
        {
            // 显示HELP界面
            form_fithelp a = new form_fithelp();
            // Shown as a modal dialog, not embedded. The current page, button images and flags
            // stay as they are while the dialog is open.
            a.ShowDialog();
        }

        private void panelMain_Paint(object sender, PaintEventArgs e)
        {

        }


        /// <summary>
        /// 显示一个 听力图
        /// </summary>
        public void show_agform(int agid)
        {
            // The audiogram id is stored in MyConfig before form_ag is built, and is also passed
            // to the form through its agid field.
            MyConfig.current_agid = agid;
            form_ag a = new form_ag();
            a.agid = agid;
            openChildForm(a);

            btn_halist.Image = Properties.Resources.connect;
            btnYhgl.Image = Properties.Resources.icon1;
            button_autofit.Image = Properties.Resources.icon2;
            btn_basicfit.Image = Properties.Resources.icon3;
            btn_advancefit.Image = Properties.Resources.icon3;
            btn_setting.Image = Properties.Resources.icon6;
            btn_summary.Image = Properties.Resources.icon4;
            // The audiogram page marks btnYcyp as the selected entry and sets its flag, although
            // clicking btnYcyp itself opens the help dialog instead.
            btnYcyp.Image = Properties.Resources.icon7_h;

            m_btnConnectClick = false;
            m_btnUserClick = false;
            m_btnZdypClick = false;
            m_btnJbypClick = false;
            m_btnXxypClick = false;
            m_btnGxszClick = false;
            m_btnWcypClick = false;
            m_btnYcypClick = true;
        }



        private void btn_detectha_Click(object sender, EventArgs e)
        {
            form_register f = new form_register();
            // The license check runs on a new form_register that is never shown. The ear-info
            // dialog opens only when the check passes.
            if (!f.check_license())
            {
                MessageBox.Show("许可证已到期");
            }
            else
            {
                // 显示助听器信息窗
                form_hainfo fm = new form_hainfo();
                fm.ShowDialog();
            }

            // Runs after either branch, and after the dialog has closed, clearing status panel 1.
            update_statusbar(1, "");
        }

        private void panel1_Click(object sender, EventArgs e)
        {
            // Clicking empty space in the top bar opens an audiogram form as a modal dialog,
            // without setting its agid.
            form_ag a = new form_ag();
            
            a.ShowDialog();

            
        }

        private void button_memory_Click(object sender, EventArgs e)
        {
            // Unlike the left-column handlers, this handler and the next change no button images
            // or flags.
            openChildForm(new form_memory());
        }

        private void button_ag_Click(object sender, EventArgs e)
        {
            openChildForm(new form_ag());
        }

        /// <summary>
        /// 刷新顶部型号信息和 控制按钮状态
        /// </summary>
        public void refresh_top_earinfo(int earid)
        {
            // earid chooses the ear: 0 is left and 1 is right. Only these two values update any
            // controls.
            HA3000 m_ha = MyConfig.m_ear[earid];

            // Program selection and saving are enabled only while the ear's last operation is
            // OP_INIT. Any other state locks the combo box and greys out the save button.
            bool is_done = m_ha.m_LastOp == OP_STATE.OP_INIT;

            if (earid == 1)
            {
                label_topeartype1.Text = MyConfig.m_ear[1].disp_prod_name;
                cb_memory1.Enabled = is_done;
                btn_burncurrent1.Enabled = is_done;

               

                if (!is_done)
                {
                    btn_burncurrent1.ForeColor = Control.DefaultForeColor;
                    btn_burncurrent1.BackColor = Color.DarkGray;
                }
                else
                {
                    btn_burncurrent1.ForeColor = Color.White;
                    btn_burncurrent1.BackColor = Color.Red;
                }
                // The list is rebuilt from the ear's memory count and replaces the six items set
                // at design time. For example, total_audiomemories 4 gives the entries Memory 0 to
                // Memory 3.
                cb_memory1.Items.Clear();
                int nmems = MyConfig.m_ear[1].total_audiomemories;
                for (int i = 0; i < nmems; i++)
                {
                    cb_memory1.Items.Add(("Memory " + i.ToString()));
                }
                // Selection is skipped for an empty list, where setting an index would throw.
                // Setting SelectedIndex raises the change handler, but that handler returns at
                // once because the index equals current_memidx, so no program switch happens here.
                if (nmems > 0)
                    cb_memory1.SelectedIndex = MyConfig.current_memidx;

            }
            // The same steps for the left ear, using DodgerBlue as the enabled colour to match its
            // group box.
            if (earid == 0)
            {
                label_topeartype0.Text = MyConfig.m_ear[0].disp_prod_name;
                cb_memory0.Enabled = is_done;
                btn_burncurrent0.Enabled = is_done;

                if (!is_done)
                {
                    btn_burncurrent0.ForeColor = Control.DefaultForeColor;
                    btn_burncurrent0.BackColor = Color.DarkGray;
                }
                else
                {
                    btn_burncurrent0.ForeColor = Color.White;
                    btn_burncurrent0.BackColor = Color.DodgerBlue;

                }
                cb_memory0.Items.Clear();
                int nmems = MyConfig.m_ear[0].total_audiomemories;
                for (int i = 0; i < nmems; i++)
                {
                    cb_memory0.Items.Add(("Memory " + i.ToString()));
                }
                if (nmems > 0)
                    cb_memory0.SelectedIndex = MyConfig.current_memidx;

            }
        }


        /// <summary>
        /// 换程序
        /// </summary>
        private void cb_memory1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both top combo boxes are wired to this handler, so sender is whichever box changed.
            ComboBox x = (ComboBox)sender;
            int oldptr = MyConfig.current_memidx;
            MyConfig.current_memidx = x.SelectedIndex;
            // Returning when the index is unchanged stops the echo: setting the other box below
            // re-enters this handler, which then finds the old and new values equal. For example,
            // the user picks 2 in the right box while current is 0. current becomes 2, setting the
            // left box to 2 re-enters and returns at once, and each ear switches only once.
            if (oldptr == MyConfig.current_memidx)
                return;

            // 在两个BOX之间进行切换
            cb_memory0.SelectedIndex = MyConfig.current_memidx;
            cb_memory1.SelectedIndex = MyConfig.current_memidx;
            
            // 更新两耳的程序
            MyConfig.m_ear[1].restoreparam_from_cache(MyConfig.current_memidx);
            MyConfig.m_ear[0].restoreparam_from_cache(MyConfig.current_memidx);

            // Each ear's cached parameters for the new program are restored before the ear is told
            // to make that program active.
            MyConfig.m_ear[1].jh_switchactive(MyConfig.current_memidx);
            MyConfig.m_ear[0].jh_switchactive(MyConfig.current_memidx);

            // 窗口重画
            if (activeForm != null)
            {
                // Pages are matched by their Name string. Any page not listed here, such as
                // form_ag or form_halist, keeps showing what it had.
                string namex = activeForm.Name;
                if (namex == "form_basicfit")
                {
                    ((form_basicfit)activeForm).reload_page();
                }
                if (namex == "form_autofit")
                {
                    ((form_autofit)activeForm).reload_page();
                }
                if (namex == "form_advancefit")
                {
                    ((form_advancefit)activeForm).reload_page();
                }
                if (namex == "form_memory")
                {
                    ((form_memory)activeForm).reload_page();
                }
                if (namex == "form_setting")
                {
                    ((form_setting)activeForm).reload_page();
                }

                
            }
        }


        /// <summary>
        /// 主活动窗口切换
        /// </summary>
        public void openChildForm(Form childForm)
        {
            // Closing the old page first leaves at most one page in panelMain. TopLevel must be
            // false before a Form can be added as a child control, and Dock Fill makes the page
            // take up the whole panel.
            if (activeForm != null) activeForm.Close();
            activeForm = childForm;
            childForm.TopLevel = false;
            childForm.FormBorderStyle = FormBorderStyle.None;
            childForm.Dock = DockStyle.Fill;
            this.panelMain.Controls.Add(childForm);
            // The panel's Tag also points to the current page, in addition to activeForm.
            this.panelMain.Tag = childForm;
            childForm.BringToFront();
            childForm.Show();
        }

        /// <summary>
        /// panel_idx values 1 to 4 select a status label. Label 2 stretches to fill the remaining
        /// width, and label 3 holds the user line set at Load. Any other index is ignored.
        /// </summary>
        public void update_statusbar(int panel_idx, string msg)
        {
            if (panel_idx == 1)
            {
                toolStripStatusLabel1.Text = msg;
            }
            
            if (panel_idx == 2)
            {
                toolStripStatusLabel2.Text = msg;
            }
            if (panel_idx == 3)
            {
                toolStripStatusLabel3.Text = msg;
            }
            if (panel_idx == 4)
            {
                toolStripStatusLabel4.Text = msg;
            }
        }

        private void btn_burnone_Click(object sender, EventArgs e)
        {
            MyConfig.m_ear[0].jh_burnone(MyConfig.current_memidx);
        }

        private void button_helpmanual_Click(object sender, EventArgs e)
        {
            openChildForm(new form_fithelp());
        }

        private void btn_burncurrent1_Click(object sender, EventArgs e)
        {
            // The wait cursor is shown only while jh_burnone runs. That call blocks the UI thread
            // until it returns.
            this.Cursor = Cursors.WaitCursor;
            MyConfig.m_ear[1].jh_burnone(MyConfig.current_memidx);
            this.Cursor = Cursors.Arrow;
            // Status panel 2 reports which ear was written and the program index, for example
            // program 2 for current_memidx 2.
            update_statusbar(2, "保存到右耳助听器，应用程序:" + MyConfig.current_memidx.ToString());
        }

        private void btn_burncurrent0_Click(object sender, EventArgs e)
        {
            // The same save steps as the right ear, applied to ear 0.
            this.Cursor = Cursors.WaitCursor;
            MyConfig.m_ear[0].jh_burnone(MyConfig.current_memidx);
            this.Cursor = Cursors.Arrow;
            update_statusbar(2, "保存到左耳助听器，应用程序:" + MyConfig.current_memidx.ToString());
        }

        private void btn_aboutus_Click(object sender, EventArgs e)
        {
            // Embeds the registration form as a page. The button that leads here is hidden at
            // design time.
            openChildForm(new form_register());
        }
        /**
         * 同步到服务器
         * 新增/更新
         */
        /// <summary>
        /// 传入CUSTID和HISID，把该次HIS记录同步到WEB后台
        /// </summary>
        public void sync_aginfo(int custid,int his_id)
        {
            // The URL is read before the task starts. The task builds and posts only the single
            // audiogram whose id is his_id.
            String postUrl = Properties.Settings.Default.sync_url;
            // A new Task wrapping an async lambda: sync_aginfo returns without waiting for the
            // upload, and failures are only written to the console.
            var t = new Task(async () =>
            {
                using (HttpClient client = new HttpClient())
                {
                    try
                    {
                        string strHttpContext = build_httpcontent_hisid(custid, his_id);
                        // An empty string means the query found no joined row, so nothing is
                        // posted.
                        if (strHttpContext == "") { return; }
                        HttpContent contentPost = new StringContent(strHttpContext);
                        contentPost.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                        HttpResponseMessage response = await client.PostAsync(postUrl, contentPost);
                        // A reply outside the 2xx range throws HttpRequestException here, which
                        // the first catch handles.
                        response.EnsureSuccessStatusCode();
                        string responseBody = await response.Content.ReadAsStringAsync();
                    }
                    catch (HttpRequestException e)
                    {
                        Console.WriteLine("\nHttpRequestException Caught!");
                        Console.WriteLine("Message :{0} ", e.Message);
                    }
                    catch (Exception e)
                    {
                        // Need to catch here for IO Exceptions (when internet offline)
                        Console.WriteLine("\nException Caught!");
                        Console.WriteLine("Message :{0} ", e.Message);
                    }
                }
                return;
            });
            t.Start();
            
        }

        /**
         * 同步上传数据给服务器
         */
        private void start_syncworker()
        {
            int last_id = Properties.Settings.Default.last_id;
            // Read once when the worker is created. last_id is instead read again from Settings on
            // every pass.
            String postUrl = Properties.Settings.Default.sync_url;
            // Runs until no record is left, a request fails or the window closes. A new HttpClient
            // is created on each pass.
            var t = new Task(async () =>
            {
                while (true)
                {
                    // The token is checked only here, so a post already in progress runs to its
                    // end before the worker stops.
                    if (token.IsCancellationRequested)
                        return;
                    using (HttpClient client = new HttpClient())
                    {
                        try
                        {
                            // Fetches the lowest audiogram id at or above the saved last_id. After
                            // a successful post, last_id moves past that id, so each pass sends
                            // the next record.
                            string strHttpContext = build_httpcontent(Properties.Settings.Default.last_id);
                            if (strHttpContext == "" )
                            {
                                // No row is left, so the worker ends. It does not poll again until
                                // the next start of the window.
                                break;
                            }
                            HttpContent contentPost = new StringContent(strHttpContext);
                            contentPost.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                            HttpResponseMessage response = await client.PostAsync(postUrl, contentPost);
                            response.EnsureSuccessStatusCode();
                            string responseBody = await response.Content.ReadAsStringAsync();
                            Console.WriteLine(responseBody);
                            // This line is reached only after a 2xx response, because
                            // EnsureSuccessStatusCode throws otherwise. Saving after every upload
                            // lets the next launch resume from the same position. last_id moves
                            // past the record just sent. For example, with audiogram ids 5 and 7
                            // and last_id 5, record 5 is sent and last_id becomes 6, then record 7
                            // is sent and last_id becomes 8, and the empty query ends the loop.
                            Properties.Settings.Default.last_id = (int)Newtonsoft.Json.Linq.JArray.Parse(strHttpContext)[0]["agid"] + 1;
                            Properties.Settings.Default.Save();


                        }
                        catch (HttpRequestException e)
                        {
                            Console.WriteLine("\nHttpRequestException Caught!");
                            Console.WriteLine("Message :{0} ", e.Message);
                            // Any failure ends the worker and leaves last_id unchanged, so the
                            // next launch tries the same record again.
                            break;

                        }
                        catch (Exception e)
                        {
                            // Need to catch here for IO Exceptions (when internet offline)
                            Console.WriteLine("\nException Caught!");
                            Console.WriteLine("Message :{0} ", e.Message);
                            break;
                        }
                    }
                    // Waits 100 ms between uploads.
                    await Task.Delay(100);
                }
            }, MainWindow.token);
            t.Start();
        }

        /// <summary>
        /// Here his_id is a lower bound, not an exact id. For audiogram ids 5 and 7, a value of 6
        /// returns the row for 7.
        /// </summary>
        private string build_httpcontent(int his_id)
        {
            // 从本地数据库查询CUST信息
            SQLiteConnection conn = null;
            // The database file is looked up in the process's current working directory.
            string strSql = "Data Source =" + System.Environment.CurrentDirectory + "/fitting_customers_v3.db";
            conn = new SQLiteConnection(strSql);
            conn.Open();
            string sqlstr = "select A.id,A.age,A.sex,A.addr,A.contactphone,A.note,A.newuser,A.illtype,A.illleft,A.illright,  ";
            sqlstr += "B.id as his_id,B.str_left,B.str_right,B.serial_left,B.serial_right,B.memenv_left,B.memenv_right,B.param_left,B.param_right,B.note, B.target_left_fig6,B.target_right_fig6 ,B.date_created ";
            // The inner join skips audiograms whose custid has no customer row, and limit 1
            // returns at most one record per call.
            sqlstr += " from customers A,audiogram B where A.id=B.custid and B.id>=@his_id order by B.id asc limit 1";
            string result = encode_sqlresult(conn, sqlstr, his_id);
            conn.Close();
            return result;
        }

        /// <summary>
        /// The same query as build_httpcontent but with an exact id match. sync_aginfo uses it to
        /// send one chosen record.
        /// </summary>
        private string build_httpcontent_hisid(int custid, int his_id)
        {
            // 从本地数据库查询CUST信息
            SQLiteConnection conn = null;
            string strSql = "Data Source =" + System.Environment.CurrentDirectory + "/fitting_customers_v3.db";
            conn = new SQLiteConnection(strSql);
            conn.Open();
            string sqlstr = "select A.id,A.age,A.sex,A.addr,A.contactphone,A.note,A.newuser,A.illtype,A.illleft,A.illright,  ";
            sqlstr += "B.id as his_id,B.str_left,B.str_right,B.serial_left,B.serial_right,B.memenv_left,B.memenv_right,B.param_left,B.param_right,B.note ,B.target_left_fig6,B.target_right_fig6 ,B.date_created ";
            sqlstr += " from customers A,audiogram B where A.id=B.custid and B.id=@his_id order by B.id asc limit 1";
            string result = encode_sqlresult(conn, sqlstr, his_id);
            conn.Close();
            return result;
        }

        /// <summary>
        /// Reads at most one row, maps its 23 columns by position to named string values, adds
        /// appid, and returns a one-element JSON array. It returns an empty string when the query
        /// finds nothing.
        /// </summary>
        private string encode_sqlresult(SQLiteConnection conn, string sql, int his_id)
        {
            // 对数据进行JSON化格式
            ArrayList arr_res = new ArrayList();
            Dictionary<string, object> p = new Dictionary<string, object>();

            string tmpstr;
            int reader_idx = 0;
            string tmpname = "";
            int org_custid=0;

            SQLiteCommand cmd;

            cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            // The id is bound as the @his_id parameter rather than pasted into the SQL text.
            cmd.Parameters.AddWithValue("@his_id", his_id);
            SQLiteDataReader reader = cmd.ExecuteReader();
            if (reader.HasRows)
            {
                while (reader.Read())
                {
                    // These column indexes must follow the SELECT order in both build_httpcontent
                    // queries; reordering either list shifts every field.
                    reader_idx = 0; tmpname = "custid";
                    // SQL NULL becomes an empty string, and numeric columns are turned into text,
                    // so every value in the JSON is a string.
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : Convert.ToString(reader.GetInt32(reader_idx)));
                    p.Add(tmpname, tmpstr);
                    org_custid = reader.GetInt32(reader_idx);

                    reader_idx = 1; tmpname = "age";
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : reader.GetString(reader_idx));
                    p.Add(tmpname, tmpstr);

                    reader_idx = 2; tmpname = "sex";
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : reader.GetString(reader_idx));
                    p.Add(tmpname, tmpstr);

                    reader_idx = 3; tmpname = "addr";
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : reader.GetString(reader_idx));
                    p.Add(tmpname, tmpstr);

                    reader_idx = 4; tmpname = "contactphone";
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : reader.GetString(reader_idx));
                    p.Add(tmpname, tmpstr);

                    reader_idx = 5; tmpname = "note";
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : reader.GetString(reader_idx));
                    p.Add(tmpname, tmpstr);

                    reader_idx = 6; tmpname = "newuser";
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : reader.GetString(reader_idx));
                    p.Add(tmpname, tmpstr);

                    reader_idx = 7; tmpname = "illtype";
                    // illtype is read as a 16-bit integer, unlike the other numeric columns.
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : Convert.ToString(reader.GetInt16(reader_idx)));
                    p.Add(tmpname, tmpstr);

                    reader_idx = 8; tmpname = "illleft";
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : reader.GetString(reader_idx));
                    p.Add(tmpname, tmpstr);

                    reader_idx = 9; tmpname = "illright";
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : reader.GetString(reader_idx));
                    p.Add(tmpname, tmpstr);

                    // Column 10 is B.id, aliased his_id in SQL but sent under the key agid.
                    // start_syncworker reads this key back to advance last_id.
                    reader_idx = 10; tmpname = "agid";
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : Convert.ToString(reader.GetInt32(reader_idx)));
                    p.Add(tmpname, tmpstr);

                    reader_idx = 11; tmpname = "str_left";
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : reader.GetString(reader_idx));
                    p.Add(tmpname, tmpstr);

                    reader_idx = 12; tmpname = "str_right";
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : reader.GetString(reader_idx));
                    p.Add(tmpname, tmpstr);

                    reader_idx = 13; tmpname = "serial_left";
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : reader.GetString(reader_idx));
                    p.Add(tmpname, tmpstr);

                    reader_idx = 14; tmpname = "serial_right";
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : reader.GetString(reader_idx));
                    p.Add(tmpname, tmpstr);

                    reader_idx = 15; tmpname = "memenv_left";
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : reader.GetString(reader_idx));
                    p.Add(tmpname, tmpstr);

                    reader_idx = 16; tmpname = "memenv_right";
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : reader.GetString(reader_idx));
                    p.Add(tmpname, tmpstr);

                    reader_idx = 17; tmpname = "param_left";
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : reader.GetString(reader_idx));
                    p.Add(tmpname, tmpstr);

                    reader_idx = 18; tmpname = "param_right";
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : reader.GetString(reader_idx));
                    p.Add(tmpname, tmpstr);

                    // Column 19 is the audiogram's note. It is sent as prodnote because the
                    // customer's note already uses the key note, and Dictionary.Add throws on a
                    // duplicate key.
                    reader_idx = 19; tmpname = "prodnote";
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : reader.GetString(reader_idx));
                    p.Add(tmpname, tmpstr);

                    reader_idx = 20; tmpname = "target_left_fig6";
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : reader.GetString(reader_idx));
                    p.Add(tmpname, tmpstr);

                    reader_idx = 21; tmpname = "target_right_fig6";
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : reader.GetString(reader_idx));
                    p.Add(tmpname, tmpstr);

                    reader_idx = 22; tmpname = "date_created";
                    // date_created is read as a 32-bit integer and sent as its decimal text.
                    tmpstr = (reader.IsDBNull(reader_idx) ? "" : reader.GetInt32(reader_idx).ToString() );
                    p.Add(tmpname, tmpstr);

                    // Only the first row is used.
                    break;
                }
                reader.Close();
            }
            else
            {
                reader.Close();
                // The empty string tells both callers that there is nothing to send.
                return "";
            }
            // appid comes from Machineinfo and is added after all the row fields.
            p.Add("appid", Machineinfo.GetComputerInfo());


            arr_res.Add(p);
            // The single object is wrapped in an array, which matches how start_syncworker parses
            // the body with JArray and index 0.
            string outputJson = JsonConvert.SerializeObject(arr_res);
            return outputJson;
        }

        /// <summary>
        /// 窗体关闭的时候关闭WORKER
        /// </summary>
        private void MainWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels the upload worker, which stops the next time it checks the token at the top
            // of its loop.
            tokenSource.Cancel();
        }

        private void chk_rightear_CheckedChanged(object sender, EventArgs e)
        {
            // Index 1 is the right ear, as elsewhere in this form. The flag is stored in
            // MyConfig.arr_showear, and both check boxes start out checked.
            MyConfig.arr_showear[1] = chk_rightear.Checked;
        }

        private void chk_leftear_CheckedChanged(object sender, EventArgs e)
        {
            // Index 0 records whether the left ear is shown.
            MyConfig.arr_showear[0] = chk_leftear.Checked;
        }
    }
}
