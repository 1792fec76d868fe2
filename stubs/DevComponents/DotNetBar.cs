// Stand-in for the commercial DevComponents DotNetBar control suite: the slider and the switch
// button the program uses, built from plain Windows Forms controls, and the enums its designer
// code sets.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eCornerType { Square }

    public enum eSliderLabelPosition { Top }

    public enum eDotNetBarStyle { StyleManagerControlled }

    public class ElementStyle
    {
        public eCornerType CornerType { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// A TrackBar with its Text shown as a label above it. A Value outside the range is clamped.
    /// </summary>
    public class Slider : Control
    {
        private readonly Label label = new Label();
        private readonly TrackBar bar = new TrackBar();

        public event EventHandler ValueChanged;

        public Slider()
        {
            label.Dock = DockStyle.Top;
            label.Height = 18;
            bar.Dock = DockStyle.Fill;
            bar.TickStyle = TickStyle.None;
            bar.Maximum = 100;
            bar.ValueChanged += (s, e) => ValueChanged?.Invoke(this, e);
            Controls.Add(bar);
            Controls.Add(label);
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eSliderLabelPosition LabelPosition { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public override string Text
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public int Minimum
        {
            get { return bar.Minimum; }
            set { bar.Minimum = value; }
        }

        public int Maximum
        {
            get { return bar.Maximum; }
            set { bar.Maximum = value; }
        }

        public int Value
        {
            get { return bar.Value; }
            set { bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, value)); }
        }
    }

    /// <summary>
    /// An on/off button: a CheckBox shown as a toggle.
    /// </summary>
    public class SwitchButton : Control
    {
        private readonly CheckBox box = new CheckBox();

        public event EventHandler ValueChanged;

        public SwitchButton()
        {
            box.Appearance = Appearance.Button;
            box.Dock = DockStyle.Fill;
            box.TextAlign = ContentAlignment.MiddleCenter;
            box.Text = "关";
            box.CheckedChanged += (s, e) =>
            {
                box.Text = box.Checked ? "开" : "关";
                ValueChanged?.Invoke(this, e);
            };
            Controls.Add(box);
        }

        public bool Value
        {
            get { return box.Checked; }
            set { box.Checked = value; }
        }
    }
}
