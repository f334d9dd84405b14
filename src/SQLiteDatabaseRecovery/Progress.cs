using System;

using System.Windows.Forms;
using PrinoVex.Gadgets;
using log4net;

namespace SQLiteDatabaseRecovery
{
    /// <summary>
    /// Logic behind a progress bar while processing.
    /// </summary>
    public partial class Progress : Form
    {
        public Progress()
        {
            InitializeComponent();   
        }
        /// <summary>
        /// Close the Progress bar
        /// </summary>
        public void CloseForm()
        {
            // ControlBox is off, so callers close the window through this method.
            Close();            
        }

        private void Progress_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is never blocked.
            e.Cancel = false;
        }

        private void Progress_Load(object sender, EventArgs e)
        {

        }
    }
}
