/*
 * Lists every product of every library from a new Core2 and, when a row is chosen by the button or
 * by activating it, hands that library and product to the main window's change_libid.
 */
using System;
using System.Windows.Forms;
using ARK;

namespace Lanvotia
{
    /// <summary>
    /// 助听器型号：列出所有产品库的所有型号，选中后两耳都换成该型号
    /// </summary>
    public class form_halist : Form
    {
        private ListView list_products;
        private ColumnHeader col_lib;
        private ColumnHeader col_prod;
        private Button btn_select;

        public form_halist()
        {
            InitializeComponent();
            foreach (ILibrary lib in new Core2().Libraries)
            {
                int prodid = 0;
                foreach (IProduct prod in lib.Products)
                {
                    ListViewItem item = new ListViewItem(new string[] { lib.Name, prod.Name });
                    // The Tag pair is the library Id and the product's zero-based position in that
                    // library's list, restarting at 0 for each library; for example the third
                    // product of library 5 gives {5, 2}.
                    item.Tag = new int[] { lib.Id, prodid++ };
                    list_products.Items.Add(item);
                }
            }
        }

        private void btn_select_Click(object sender, EventArgs e)
        {
            if (list_products.SelectedItems.Count == 0)
                return;
            int[] ids = (int[])list_products.SelectedItems[0].Tag;
            MyConfig.current_memidx = 0;
            MainWindow.pTopWindow.change_libid(ids[0], ids[1]);
        }

        private void InitializeComponent()
        {
            this.list_products = new System.Windows.Forms.ListView();
            this.col_lib = new System.Windows.Forms.ColumnHeader();
            this.col_prod = new System.Windows.Forms.ColumnHeader();
            this.btn_select = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // list_products
            // 
            this.list_products.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.col_lib,
            this.col_prod});
            this.list_products.FullRowSelect = true;
            this.list_products.HideSelection = false;
            this.list_products.Location = new System.Drawing.Point(20, 20);
            this.list_products.MultiSelect = false;
            this.list_products.Name = "list_products";
            this.list_products.Size = new System.Drawing.Size(420, 300);
            this.list_products.TabIndex = 0;
            this.list_products.View = System.Windows.Forms.View.Details;
            this.list_products.ItemActivate += new System.EventHandler(this.btn_select_Click);
            // 
            // col_lib
            // 
            this.col_lib.Text = "产品库";
            this.col_lib.Width = 180;
            // 
            // col_prod
            // 
            this.col_prod.Text = "型号";
            this.col_prod.Width = 220;
            // 
            // btn_select
            // 
            this.btn_select.Location = new System.Drawing.Point(460, 20);
            this.btn_select.Name = "btn_select";
            this.btn_select.Size = new System.Drawing.Size(100, 36);
            this.btn_select.TabIndex = 1;
            this.btn_select.Text = "选择";
            this.btn_select.UseVisualStyleBackColor = true;
            this.btn_select.Click += new System.EventHandler(this.btn_select_Click);
            // 
            // form_halist
            // 
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.list_products);
            this.Controls.Add(this.btn_select);
            this.Name = "form_halist";
            this.Text = "助听器型号";
            this.ResumeLayout(false);
        }
    }
}
