// Stand-in for the Sunny.UI controls that MediaCut uses (the SunnyUI package is not served here):
// each control is its Windows Forms counterpart, and the styling properties are kept as plain
// properties; UIPage shows its tips in a small floating window that closes itself.
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public enum UIStyle
    {
        Custom
    }

    public class UIButton : Button
    {
        public int Radius { get; set; }
        public Color RectColor { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public Font TipsFont { get; set; }
    }

    public class UICheckBox : CheckBox
    {
        public UIStyle Style { get; set; }
    }

    public class UIPanel : Panel
    {
        public ContentAlignment TextAlignment { get; set; }
    }

    public class UITextBox : TextBox
    {
        public int ButtonWidth { get; set; }
        public bool CanEmpty { get; set; }
        public int Radius { get; set; }
        public Color RectColor { get; set; }
        public Color ScrollBarBackColor { get; set; }
        public UIStyle Style { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public string Watermark { get; set; }
        public bool WordWarp { get; set; }

        /// <summary>
        /// Enter breaks a multiline text with "\r\n", as on Windows.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (this.Multiline && keyData == Keys.Enter)
            {
                this.SelectedText = "\r\n";
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    public class UIPage
    {
        public void ShowErrorTip(string text, int delay, bool floating)
        {
            ShowTip(text, delay, floating, Color.IndianRed);
        }

        public void ShowSuccessTip(string text, int delay, bool floating)
        {
            ShowTip(text, delay, floating, Color.SeaGreen);
        }

        private static void ShowTip(string text, int delay, bool floating, Color color)
        {
            Form tip = new Form();
            tip.FormBorderStyle = FormBorderStyle.None;
            tip.ShowInTaskbar = false;
            tip.StartPosition = FormStartPosition.CenterScreen;
            tip.TopMost = floating;
            tip.Size = new Size(240, 40);
            tip.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill, BackColor = color, ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter });
            Timer timer = new Timer { Interval = delay };
            timer.Tick += (sender, e) =>
            {
                timer.Dispose();
                tip.Close();
            };
            tip.Show();
            timer.Start();
        }
    }
}
