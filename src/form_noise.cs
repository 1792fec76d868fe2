/*
 * Fitting dialog page that adds the noisereduction and feedback parameters through the inherited
 * add_params.
 */
namespace Lanvotia
{
    /// <summary>
    /// 反馈与噪音
    /// </summary>
    public class form_noise : form_fitdialog
    {
        public form_noise()
        {
            InitializeComponent();
            add_params(30, "noisereduction", "feedback");
        }

        private void InitializeComponent()
        {
            this.Name = "form_noise";
            this.Text = "反馈与噪音";
        }
    }
}
