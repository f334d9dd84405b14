using System.Drawing;
using System.Windows.Forms;

namespace PrinoVex.UIFramework
{
    /// <summary>
    /// A white panel with a bold header line, the background of the quick links.
    /// </summary>
    public class MessagePanel : UserControl
    {
        private Label headerLabel;

        public MessagePanel()
        {
            headerLabel = new Label();
            headerLabel.Dock = DockStyle.Top;
            headerLabel.Height = 30;
            headerLabel.Font = new Font(Control.DefaultFont.FontFamily, 10F, FontStyle.Bold);
            headerLabel.BackColor = Color.Gainsboro;
            headerLabel.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(headerLabel);
            BackColor = Color.White;
        }

        public string HeaderText
        {
            get { return headerLabel.Text; }
            set { headerLabel.Text = value; }
        }
    }
}
