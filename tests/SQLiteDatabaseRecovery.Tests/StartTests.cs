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
                    Assert.Equal("DatabaseFileName", l_objRoot.Text);
                    Assert.Equal(new[] { "Tables", "Views", "Triggers" }, new[] { l_objRoot.Nodes[0].Text, l_objRoot.Nodes[1].Text, l_objRoot.Nodes[2].Text });
                    Assert.Equal("SQLite Database Recovery (Demo Version)", l_objMain.Text);
                }
            });
        }
    }
}
