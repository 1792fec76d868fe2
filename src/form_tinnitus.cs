/*
 * A fit dialog whose only work is calling the base add_params with 30, tinnitus and tinnituslevel.
 */
namespace Lanvotia
{
    /// <summary>
    /// 耳鸣抑制功能
    /// </summary>
    public class form_tinnitus : form_fitdialog
    {
        public form_tinnitus()
        {
            InitializeComponent();
            add_params(30, "tinnitus", "tinnituslevel");
        }

        private void InitializeComponent()
        {
            this.Name = "form_tinnitus";
            this.Text = "耳鸣抑制功能";
        }
    }
}
