using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SQLiteDatabaseRecovery.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowHoldsTheViewWithItsDefaultNodes()
        {
            Ui.Run(() =>
            {
                Program.Initialize();
                using (MainForm l_objMain = new MainForm())
                {
                    SQLiteObjectView l_objView = (SQLiteObjectView)l_objMain.Controls.Find("SQLiteObjectView", true)[0];
                    TreeNode l_objRoot = Ui.Find<TreeView>(l_objView, "treeviewSQLiteObject").Nodes[0];
                    // Before any scan the root holds placeholder text and the three fixed groups.
                    Assert.Equal("DatabaseFileName", l_objRoot.Text);
                    Assert.Equal(new[] { "Tables", "Views", "Triggers" }, new[] { l_objRoot.Nodes[0].Text, l_objRoot.Nodes[1].Text, l_objRoot.Nodes[2].Text });
                    Assert.Equal("SQLite Database Recovery (Demo Version)", l_objMain.Text);
                }
            });
        }

        /// <summary>
        /// A key the view gets reaches the shortcuts of the window that holds it; copy and paste
        /// stay with the view.
        /// </summary>
        [Fact]
        public void ShortcutsOfTheHostWindowWorkFromTheView()
        {
            int l_intOpened = 0;
            bool[] l_objHandled = null;
            Ui.Run(() =>
            {
                Program.Initialize();
                using (Form l_objForm = new Form())
                {
                    MenuStrip l_objMenu = new MenuStrip();
                    ToolStripMenuItem l_objOpen = new ToolStripMenuItem("Open", null, (s, e) => l_intOpened++);
                    l_objOpen.ShortcutKeys = Keys.Control | Keys.O;
                    l_objMenu.Items.Add(l_objOpen);
                    SQLiteObjectView l_objView = new SQLiteObjectView();
                    l_objForm.Controls.Add(l_objView);
                    l_objForm.Controls.Add(l_objMenu);
                    l_objForm.Show();
                    // ProcessCmdKey is protected, so it is reached by reflection.
                    MethodInfo l_objProcessCmdKey = typeof(SQLiteObjectView).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance);
                    // 0x100 is WM_KEYDOWN.
                    Message l_objMsg = Message.Create(l_objView.Handle, 0x100, IntPtr.Zero, IntPtr.Zero);
                    // Ctrl+O must reach the host menu and run Open once. Ctrl+C must be handled by
                    // the view without reaching the menu.
                    l_objHandled = new[] { Keys.Control | Keys.O, Keys.Control | Keys.C }.Select(k => (bool)l_objProcessCmdKey.Invoke(l_objView, new object[] { l_objMsg, k })).ToArray();
                }
            });
            Assert.Equal(new[] { true, true }, l_objHandled);
            Assert.Equal(1, l_intOpened);
        }
    }
}
