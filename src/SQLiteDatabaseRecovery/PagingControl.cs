using System;
using System.Data;
using System.Windows.Forms;

namespace SQLiteDatabaseRecovery
{
    /// <summary>
    /// Shows a table's rows one page at a time, with buttons to move between the pages.
    /// </summary>
    public class PagingControl : UserControl
    {
        private DataTable m_objSource;
        private int m_intPageSize;
        private int m_intPage;
        private Button btnPrevious;
        private Button btnNext;
        private Label lblPage;

        public DataGridView DataGrid;

        public PagingControl(DataTable p_objSource, int p_intPageSize)
        {
            m_objSource = p_objSource;
            m_intPageSize = p_intPageSize;

            DataGrid = new DataGridView();
            DataGrid.ReadOnly = true;
            DataGrid.AllowUserToAddRows = false;
            DataGrid.AllowUserToDeleteRows = false;
            DataGrid.BackgroundColor = System.Drawing.Color.White;

            btnPrevious = new Button();
            btnPrevious.Name = "btnPrevious";
            btnPrevious.Text = "< Previous";
            btnPrevious.Dock = DockStyle.Left;
            btnPrevious.Click += new EventHandler(btnPrevious_Click);
            btnNext = new Button();
            btnNext.Name = "btnNext";
            btnNext.Text = "Next >";
            btnNext.Dock = DockStyle.Right;
            btnNext.Click += new EventHandler(btnNext_Click);
            lblPage = new Label();
            lblPage.Name = "lblPage";
            lblPage.Dock = DockStyle.Fill;
            lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            Panel l_objPager = new Panel();
            l_objPager.Dock = DockStyle.Bottom;
            l_objPager.Height = 26;
            l_objPager.Controls.Add(lblPage);
            l_objPager.Controls.Add(btnPrevious);
            l_objPager.Controls.Add(btnNext);

            Controls.Add(DataGrid);
            Controls.Add(l_objPager);
            ShowPage(0);
        }

        private int PageCount
        {
            get { return Math.Max(1, (m_objSource.Rows.Count + m_intPageSize - 1) / m_intPageSize); }
        }

        private void ShowPage(int p_intPage)
        {
            m_intPage = p_intPage;
            DataTable l_objPage = m_objSource.Clone();
            int l_intEnd = Math.Min(m_objSource.Rows.Count, (p_intPage + 1) * m_intPageSize);
            for (int l_intRow = p_intPage * m_intPageSize; l_intRow < l_intEnd; l_intRow++)
            {
                l_objPage.ImportRow(m_objSource.Rows[l_intRow]);
            }
            DataGrid.DataSource = l_objPage;
            lblPage.Text = "Page " + (p_intPage + 1) + " of " + PageCount;
            btnPrevious.Enabled = p_intPage > 0;
            btnNext.Enabled = p_intPage < PageCount - 1;
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            ShowPage(m_intPage - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            ShowPage(m_intPage + 1);
        }
    }
}
