using System;
using System.Drawing;
using System.Windows.Forms;

namespace PrinoVex.Gadgets
{
    /// <summary>
    /// A pane with a header line and a content area that the plus/minus picture opens and
    /// closes. Its height is the header's plus the content's while open, the header's while
    /// closed.
    /// </summary>
    public class CollapsablePanel : UserControl
    {
        private const int HEADER_HEIGHT = 24;

        public PictureBox pictureBox_plusMinusImage;
        public Label headerLabel;
        public Panel helpContentPanel;
        private Panel headerPanel;
        private int m_intContentHeight;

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
            get { return m_intContentHeight; }
            set
            {
                m_intContentHeight = value;
                helpContentPanel.Height = value;
                Height = HEADER_HEIGHT + value;
            }
        }

        private void pictureBox_plusMinusImage_Click(object sender, EventArgs e)
        {
            Height = Height > HEADER_HEIGHT ? HEADER_HEIGHT : HEADER_HEIGHT + m_intContentHeight;
        }
    }
}
