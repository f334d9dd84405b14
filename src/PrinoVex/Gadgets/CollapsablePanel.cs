using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrinoVex.Gadgets
{
    /// <summary>
    /// A pane with a header line and a content area that the plus/minus picture opens and
    /// closes.
    /// </summary>
    public class CollapsablePanel : UserControl
    {
        private const int HEADER_HEIGHT = 24;

        public PictureBox pictureBox_plusMinusImage;
        public Label headerLabel;
        public Panel helpContentPanel;
        private Panel headerPanel;

        public CollapsablePanel()
        {
            headerPanel = new Panel();
            pictureBox_plusMinusImage = new PictureBox();
            headerLabel = new Label();
            helpContentPanel = new Panel();

            pictureBox_plusMinusImage.Location = new Point(4, 4);
            pictureBox_plusMinusImage.Size = new Size(16, 16);
            pictureBox_plusMinusImage.Click += new EventHandler(pictureBox_plusMinusImage_Click);
            headerLabel.AutoSize = true;
            headerLabel.Location = new Point(24, 2);
            headerPanel.Dock = DockStyle.Top;
            headerPanel.Height = HEADER_HEIGHT;
            headerPanel.BackColor = Color.Gainsboro;
            headerPanel.Controls.Add(headerLabel);
            headerPanel.Controls.Add(pictureBox_plusMinusImage);
            helpContentPanel.Dock = DockStyle.Top;

            Controls.Add(helpContentPanel);
            Controls.Add(headerPanel);
        }

        public int Animation_Rate { get; set; }

        public Control ContentPane { get; set; }

        public string HeaderLabel
        {
            get { return headerLabel.Text; }
            set { headerLabel.Text = value; }
        }

        public int ContentPane_HEIGHT
        {
            get { return helpContentPanel.Height; }
            set { helpContentPanel.Height = value; }
        }

        private void pictureBox_plusMinusImage_Click(object sender, EventArgs e)
        {
            helpContentPanel.Visible = !helpContentPanel.Visible;
        }
    }
}
