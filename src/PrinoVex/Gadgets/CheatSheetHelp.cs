/*
 * Turns an XML contents file into a stack of help panes, each showing a local HTML page in a
 * browser, with a fixed support pane below them. Setting ContentsXMLPath rebuilds the designer
 * layout, adds the support pane to the lower row, and calls buildCollapsablePanel, which turns
 * each child element of the root into one pane through addNewPanel. UpdateHelpPanel later swaps
 * only the browser inside the pane that was added last, so ContentsXMLPath must be set before it
 * is called. Load and parse errors are caught and shown to the user instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;


namespace PrinoVex.Gadgets
{
    public partial class CheatSheetHelp : UserControl
    {
        /// <summary>
        /// Holds the help pane added most recently, since each addNewPanel call overwrites it;
        /// UpdateHelpPanel draws into this pane.
        /// </summary>
        private CollapsablePanel helpPanel;
        private CollapsablePanel suppportPanel;

        /// <summary>
        /// Builds only the empty two-row layout; the panes appear when ContentsXMLPath is set.
        /// </summary>
        public CheatSheetHelp()
        {
            InitializeComponent();
        }


        /// <summary>
        /// XML structure: 
        /// <element/>
        ///     -> <title> <header/> </title>
        ///     -> <body>
        ///         <descriptionLabel values=""/>
        ///     </body>
        ///     -> <keywords> </keywords>
        /// </element>
        /// 
        /// e.g: 
        /// <![CDATA[
        /// <contents>
        /// <element>
        ///     <title>
        ///         <header>Add Case Number</header>
        ///     </title>
        ///     <body>
        ///       <descriptionLabel values=""/>
        ///     <link url="www.google.com">Google</link>
        ///     </body>
        /// </element>
        /// <element>
        ///     <title>
        ///         <header>Case Number</header>
        ///     </title>
        ///     <body>
        ///       <descriptionLabel values=""/>
        ///     </body>
        ///     <keywords>
        ///     This property can be used to search the sections quickly. For grouping the sections. Not being used currently.
        ///     </keywords>
        /// </element>
        /// </contents>
        /// ]]>
        /// </summary>
        public string ContentsXMLPath
        {
            set
            {
                // Setting the path rebuilds the control from scratch: the old panes are disposed
                // and the designer layout is created again, so the value can be set more than once
                // while the program runs.
                while (this.Controls.Count > 0) this.Controls[0].Dispose();
                this.Controls.Clear();//Will be fully reloaded adn thus must be cleared properly
                // Recreates tableLayoutPanel1, pnl_Help and pnl_support, which the disposal loop
                // above has just removed.
                InitializeComponent();
                this.Dock = DockStyle.Fill;
                try
                {


                    // The support pane is added before the XML is read, so it still appears when
                    // loading or parsing fails.
                    addSupportPanel();
                    XmlDocument doc = new XmlDocument();
                    // With no resolver, external DTDs and entities named in the file are not
                    // fetched.
                    doc.XmlResolver = null;
                    // The value is treated as a file path or URI, not as XML text.
                    doc.Load(value);
                    buildCollapsablePanel(doc);
                }
                catch (Exception e)
                {
                    Util.ShowAlert("Error!", e.Message);

                }
            }
        }

        /// <summary>
        /// Each child element of the root is read by position rather than by name: child 0 gives
        /// the title, child 1 the body path, child 2 the collapsable flag and child 3 the height.
        /// </summary>
        private void buildCollapsablePanel(XmlDocument xmlDoc)
        {
            try
            {
                XmlElement root = xmlDoc.DocumentElement;
                List<XmlNode> nextPanel = new List<XmlNode>();
                // Detaching every child and re-appending them in reverse flips the document order;
                // because panes are docked Top, the last one added is shown on top, so the first
                // element in the file ends up topmost.
                while (root.FirstChild != null)
                {
                    nextPanel.Add(root.RemoveChild(root.FirstChild));
                }
                for (int i = nextPanel.Count - 1; i >= 0; i--)
                {
                    root.AppendChild(nextPanel[i]);
                }
                foreach (XmlNode panelBody in root.ChildNodes)
                {
                    String title = "", body = "";
                    // Defaults apply when a child is empty: no title, an empty body, a collapsable
                    // pane and a content height of 0.
                    string height = "", collapsable = "Yes";
                    int par_height = 0;
                    if (panelBody.ChildNodes.Item(0).ChildNodes.Item(0) != null) title = panelBody.ChildNodes.Item(0).ChildNodes.Item(0).Value;
                    // InnerXml of the body element is used as text and later appended to the
                    // startup folder, so it must hold a relative file path.
                    if (panelBody.ChildNodes.Item(1).ChildNodes.Item(0) != null) body = panelBody.ChildNodes.Item(1).InnerXml;

                    if (panelBody.ChildNodes.Item(2).ChildNodes.Item(0) != null) collapsable = panelBody.ChildNodes.Item(2).ChildNodes.Item(0).Value;
                    if (panelBody.ChildNodes.Item(3).ChildNodes.Item(0) != null)
                    {
                        height = panelBody.ChildNodes.Item(3).ChildNodes.Item(0).Value;
                        par_height = Int32.Parse(height);
                        // The height is a percentage of this control's current height, e.g. "40"
                        // with Height 513 gives 513 * 0.40 = 205.2, truncated to 205 pixels. Text
                        // that is not an integer throws and ends the loop, and the catch below
                        // reports it.
                        par_height = (int)(this.Height * ((float)((float)par_height / 100)));

                    }
                    addNewPanel(title, body, collapsable, par_height);
                }
            }
            catch (Exception e)
            {
                Util.ShowAlert("buildCollapsablePanel()", e.Message + e.StackTrace);
            }
        }

        /// <summary>
        /// Builds one help pane docked Top inside pnl_Help, and a browser inside it opens
        /// StartupPath plus the body path.
        /// </summary>
        private void addNewPanel(string title, string body, string isCollapsable, int height)
        {
            helpPanel = new CollapsablePanel();
            this.helpPanel.Animation_Rate = 7;
            this.helpPanel.ContentPane = null;
            this.helpPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpPanel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpPanel.Location = new System.Drawing.Point(0, 0);
            this.helpPanel.Name = "collapsablePanel1";
            this.helpPanel.Size = new System.Drawing.Size(10, 10);
            this.helpPanel.HeaderLabel = title;
            this.helpPanel.ContentPane_HEIGHT = height;
            // The comparison ignores case, so "no" or "No" also gives a fixed pane: the toggle
            // image is hidden and the header label moves into its place.
            if (isCollapsable.ToUpper() == "NO")
            {
                this.helpPanel.pictureBox_plusMinusImage.Hide();
                this.helpPanel.headerLabel.Location = this.helpPanel.pictureBox_plusMinusImage.Location;
            }

            WebBrowser br = new WebBrowser();
            body = body.Trim();
            try
            {
                br.Navigate(Application.StartupPath + body);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + e.StackTrace);
            }
            br.Dock = DockStyle.Fill;

            this.helpPanel.helpContentPanel.Controls.Add(br);
            this.helpPanel.helpContentPanel.Dock = DockStyle.Fill;
            this.pnl_Help.Controls.Add(helpPanel);
            this.Refresh();
        }

        /// <summary>
        /// Builds the fixed Support pane: it fills pnl_support, has a content height of 200, has no
        /// toggle, and shows the support page under the startup folder with scrolling turned off.
        /// </summary>
        private void addSupportPanel()
        {
            suppportPanel = new CollapsablePanel();
            this.suppportPanel.Animation_Rate = 7;
            this.suppportPanel.ContentPane = null;
            this.suppportPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.suppportPanel.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.suppportPanel.Location = new System.Drawing.Point(0, 0);
            this.suppportPanel.Name = "collapsablePanel1";
            this.suppportPanel.Size = new System.Drawing.Size(10, 10);
            this.suppportPanel.HeaderLabel = "Support";
            this.suppportPanel.ContentPane_HEIGHT = 200;
            this.suppportPanel.pictureBox_plusMinusImage.Hide();
            this.suppportPanel.headerLabel.Location = this.suppportPanel.pictureBox_plusMinusImage.Location;
            WebBrowser br = new WebBrowser();
            br.Location = new System.Drawing.Point(0, 0);
            br.Margin = new System.Windows.Forms.Padding(0);
            try
            {
                br.Navigate(Application.StartupPath + @"\\Help\\support.html");
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + e.StackTrace);
            }
            br.Dock = DockStyle.Fill;
            br.ScrollBarsEnabled = false;
            this.suppportPanel.helpContentPanel.AutoScroll = false;
            this.suppportPanel.AutoScroll = false;
            this.suppportPanel.helpContentPanel.Dock = DockStyle.Fill;
            this.suppportPanel.helpContentPanel.Controls.Add(br);
            this.pnl_support.Controls.Add(suppportPanel);
            this.Refresh();
        }

        /// <summary>
        /// Accepts either XML text or a path. Each element replaces the browser in helpPanel, so
        /// only the last element's page stays visible. helpPanel must already exist from an earlier
        /// ContentsXMLPath set.
        /// </summary>
        public void UpdateHelpPanel(string contentsXml)
        {
            try
            {
                // These are declared outside the loop, so an element with an empty body reuses the
                // body of the element before it.
                String title = "", body = "";
                string height = "";
                string collapsable = "Yes";
                int par_height = 0;
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                try
                {
                    // Parsing as XML text comes first; if that throws, the same string is loaded
                    // again as a file path or URI.
                    doc.LoadXml(contentsXml);
                }
                catch (Exception ex )
                {
                    doc.Load(contentsXml);
                }
                XmlElement root = doc.DocumentElement;
                foreach (XmlNode panelBody in root.ChildNodes)
                {

                    if (panelBody.ChildNodes.Item(0).ChildNodes.Item(0) != null) title = panelBody.ChildNodes.Item(0).ChildNodes.Item(0).Value;

                    if (panelBody.ChildNodes.Item(1).ChildNodes.Item(0) != null) body = panelBody.ChildNodes.Item(1).InnerXml;

                    if (panelBody.ChildNodes.Item(2).ChildNodes.Item(0) != null) collapsable = panelBody.ChildNodes.Item(2).ChildNodes.Item(0).Value;
                    if (panelBody.ChildNodes.Item(3).ChildNodes.Item(0) != null)
                    {
                        height = panelBody.ChildNodes.Item(3).ChildNodes.Item(0).Value;
                        par_height = Int32.Parse(height);
                        par_height = (int)(this.Height * ((float)((float)par_height / 100)));

                    }
                    WebBrowser br = new WebBrowser();

                    body = body.Trim();
                    try
                    {
                        br.Navigate(Application.StartupPath + body);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message + e.StackTrace);
                    }
                    br.Dock = DockStyle.Fill;

                    br.ScrollBarsEnabled = false;

                    // Clearing first means the pane holds a single browser at a time.
                    helpPanel.helpContentPanel.Controls.Clear();
                    helpPanel.helpContentPanel.Controls.Add(br);
                }
            }
            catch (Exception ex)
            {
                // Errors from loading, from positional child access or from parsing the height all
                // end up here; panes that were already changed keep their new content.
                Util.ShowAlert("Error!", ex.Message + ex.StackTrace);
            }
        }
    }
}
