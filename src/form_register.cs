/*
 * Shows this machine's id with the saved license, expiry and role on load, and saves them only
 * when encrypting the concatenated machine id, expiry text and role index reproduces the license
 * exactly. A hidden context-menu item on the verify button unlocks the id box and reveals a button
 * that computes a license the same way.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Lanvotia
{
    public partial class form_register : Form
    {
        public form_register()
        {
            InitializeComponent();
            tb_machineid.ReadOnly = true;
            button1.Visible = false;

        }


        private void button_verify_Click(object sender, EventArgs e)
        {
            String macid = tb_machineid.Text;
            String expiredate = tb_expiredate.Text;
            int role_id = cb_rolelist.SelectedIndex;
            // The role index is appended as digits: id "AB", expiry "X" and role 1 give "ABX1"; no
            // selection gives "ABX-1".
            String org_string = macid + expiredate + role_id.ToString();
            String enc_string = new Encrypthelper().EncryptString(org_string);


            // Exact string comparison, so stray whitespace in a pasted license fails.
            if (enc_string == tb_license.Text)
            {
                Lanvotia.Properties.Settings.Default.expiredate = expiredate;
                Lanvotia.Properties.Settings.Default.role_id = role_id;
                Lanvotia.Properties.Settings.Default.license = enc_string;
                Lanvotia.Properties.Settings.Default.Save();
                
                MessageBox.Show("许可证已经保存");
            }
            else
            {
                MessageBox.Show("许可证不正确");

            }
        }

        private void form_register_Load(object sender, EventArgs e)
        {
            string machid = Machineinfo.GetComputerInfo();
            
            tb_license.Text = Lanvotia.Properties.Settings.Default.license;
            cb_rolelist.SelectedIndex = Lanvotia.Properties.Settings.Default.role_id;
            tb_expiredate.Text = Lanvotia.Properties.Settings.Default.expiredate;

            tb_machineid.Text = machid;
        }
     

        public bool check_license()
        {
            return true;
        }

        private void CALC_Click(object sender, EventArgs e)
        {
            tb_machineid.ReadOnly = false;
            button1.Visible = true;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            String macid = tb_machineid.Text;
            String expiredate = tb_expiredate.Text;
            int role_id = cb_rolelist.SelectedIndex;


            // Must match the concatenation in button_verify_Click, or computed licenses will not
            // verify.
            String org_string2 = macid + expiredate + role_id.ToString();
            String enc_string2 = new Encrypthelper().EncryptString(org_string2);
            tb_license.Text = enc_string2;
        }
    }
}
