/*
 * Builds a fixed panel of five link rows, each a bold clickable LinkLabel above a regular
 * descriptive Label, laid over a MessagePanel backdrop that carries a header. Callers fill the
 * rows through string properties. Each setter keeps the raw string in a backing field and pushes a
 * display copy to its control, breaking values longer than m_iMinLength at the first space found
 * from index 50 onward. The first two links raise the RaiseProductLink and RaiseHelp events so the
 * host decides what happens, while the other three open a web address obtained from
 * ey2mUObdOIAhXtGoUS.e9dfKiKmJ.
 */
namespace PrinoVex.UIFramework
{
    using PrinoVex.Gadgets;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using ePRiUAmv36EKDf42Zb;

    public class QuickLinks : UserControl
    {
        /// <summary>
        /// Delegate chain behind RaiseHelp, invoked by helpLink_LinkClicked; it stays null while
        /// nothing is subscribed.
        /// </summary>
        private CallBackHandler helpHandler;
        /// <summary>
        /// Delegate chain behind RaiseProductLink, invoked by firstLink_LinkClicked; it stays null
        /// while nothing is subscribed.
        /// </summary>
        private CallBackHandler productLinkHandler;
        /// <summary>
        /// Length above which the setters try to wrap. The constructor fixes it at 58, and it is 0
        /// before that.
        /// </summary>
        private int m_iMinLength;
        /// <summary>
        /// Each string field holds the value exactly as it was passed to its setter, null included,
        /// so the getters return it without any inserted line break.
        /// </summary>
        private string firstlink;
        private string firstlinktext;
        private string secondlink;
        private string secondlinktext;
        private string thirdlink;
        private string thirdlinktext;
        private string forthlink;
        private string forthlinktext;
        private string fifthlink;
        private string fifthlinktext;
        private string headertext;
        private IContainer components;
        /// <summary>
        /// Controls pair with properties by position, not by name. SecondLink and SecondLinkText
        /// drive helpLink and helpText, ThirdLink drives the knowledge-base pair, ForthLink the
        /// reportIssue pair and FifthLink the onlineSupport pair.
        /// </summary>
        private LinkLabel firstLink;
        private Label firstLinkText;
        private Label OnlineSupportText;
        private LinkLabel onlineSupport;
        private Label helpText;
        private LinkLabel helpLink;
        private Label reportIssueText;
        private LinkLabel reportIssue;
        private Label KnowledgeBaseText;
        private LinkLabel linkLabelKnowledgeBase;
        /// <summary>
        /// Added to Controls last, so it sits behind every label in the z-order; HeaderText
        /// forwards to it.
        /// </summary>
        private MessagePanel linkPanel;

        public event CallBackHandler RaiseHelp
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot lose
            // a subscriber while the combined delegate is rebuilt.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                this.helpHandler += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                this.helpHandler -= value;
            }
        }

        public event CallBackHandler RaiseProductLink
        {
            // Same locking as RaiseHelp; subscribers run when firstLink is clicked.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                this.productLinkHandler += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                this.productLinkHandler -= value;
            }
        }

        public string FirstLink
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string firstlink = this.firstlink;
                return firstlink;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                int index;
                // Only values longer than 58 characters are considered for wrapping, and since the
                // search starts at 50, that start always lies inside the string.
                if ((value != null) && (value.Length > this.m_iMinLength))
                {
                    // For example, a 70-character value whose first space at or after index 50 is
                    // at 55 shows 55 characters, a newline, then the 14 characters after the
                    // space; the space itself is dropped.
                    index = value.IndexOf(' ', 50);
                    if (index != -1)
                    {
                        this.firstLink.Text = value.Substring(0, index) + Environment.NewLine + value.Substring(index + 1, (value.Length - 1) - index);
                    }
                    else
                    {
                        // No space from index 50 on, so the long value is shown unbroken.
                        this.firstLink.Text = value;
                    }
                }
                else if (value != null)
                {
                    this.firstLink.Text = value;
                }
                // Stored on every branch, null included, so the getter can disagree with what the
                // control shows.
                this.firstlink = value;
            }
        }

        /// <summary>
        /// Same wrap rule as FirstLink, applied to firstLinkText.
        /// </summary>
        public string FirstLinkText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string firstlinktext = this.firstlinktext;
                return firstlinktext;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                int index;
                if ((value != null) && (value.Length > this.m_iMinLength))
                {
                    index = value.IndexOf(' ', 50);
                    if (index != -1)
                    {
                        this.firstLinkText.Text = value.Substring(0, index) + Environment.NewLine + value.Substring(index + 1, (value.Length - 1) - index);
                    }
                    else
                    {
                        this.firstLinkText.Text = value;
                    }
                }
                else if (value != null)
                {
                    this.firstLinkText.Text = value;
                }
                this.firstlinktext = value;
            }
        }

        /// <summary>
        /// Writes to helpLink, whose clicks raise RaiseHelp.
        /// </summary>
        public string SecondLink
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string secondlink = this.secondlink;
                return secondlink;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                int index;
                if ((value != null) && (value.Length > this.m_iMinLength))
                {
                    index = value.IndexOf(' ', 50);
                    if (index != -1)
                    {
                        this.helpLink.Text = value.Substring(0, index) + Environment.NewLine + value.Substring(index + 1, (value.Length - 1) - index);
                    }
                    else
                    {
                        this.helpLink.Text = value;
                    }
                }
                else if (value != null)
                {
                    this.helpLink.Text = value;
                }
                this.secondlink = value;
            }
        }

        public string SecondLinkText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string secondlinktext = this.secondlinktext;
                return secondlinktext;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                int index;
                // Uses >= here, so a value of exactly 58 characters also enters the wrap branch.
                // It only breaks if a space sits at indexes 50 through 57.
                if ((value != null) && (value.Length >= this.m_iMinLength))
                {
                    index = value.IndexOf(' ', 50);
                    if (index != -1)
                    {
                        this.helpText.Text = value.Substring(0, index) + Environment.NewLine + value.Substring(index + 1, (value.Length - 1) - index);
                    }
                    else
                    {
                        this.helpText.Text = value;
                    }
                }
                else if (value != null)
                {
                    this.helpText.Text = value;
                }
                this.secondlinktext = value;
            }
        }

        /// <summary>
        /// Writes to linkLabelKnowledgeBase; this changes the shown text but not the address that a
        /// click opens.
        /// </summary>
        public string ThirdLink
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string thirdlink = this.thirdlink;
                return thirdlink;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                int index;
                if ((value != null) && (value.Length > this.m_iMinLength))
                {
                    index = value.IndexOf(' ', 50);
                    if (index != -1)
                    {
                        this.linkLabelKnowledgeBase.Text = value.Substring(0, index) + Environment.NewLine + value.Substring(index + 1, (value.Length - 1) - index);
                    }
                    else
                    {
                        this.linkLabelKnowledgeBase.Text = value;
                    }
                }
                else if (value != null)
                {
                    this.linkLabelKnowledgeBase.Text = value;
                }
                this.thirdlink = value;
            }
        }

        public string ThirdLinkText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string thirdlinktext = this.thirdlinktext;
                return thirdlinktext;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                int index;
                if ((value != null) && (value.Length > this.m_iMinLength))
                {
                    index = value.IndexOf(' ', 50);
                    if (index != -1)
                    {
                        this.KnowledgeBaseText.Text = value.Substring(0, index) + Environment.NewLine + value.Substring(index + 1, (value.Length - 1) - index);
                    }
                    else
                    {
                        this.KnowledgeBaseText.Text = value;
                    }
                }
                else if (value != null)
                {
                    this.KnowledgeBaseText.Text = value;
                }
                this.thirdlinktext = value;
            }
        }

        /// <summary>
        /// Writes to reportIssue; the address opened on click is fixed in reportIssue_LinkClicked.
        /// </summary>
        public string ForthLink
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string forthlink = this.forthlink;
                return forthlink;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                int index;
                if ((value != null) && (value.Length > this.m_iMinLength))
                {
                    index = value.IndexOf(' ', 50);
                    if (index != -1)
                    {
                        this.reportIssue.Text = value.Substring(0, index) + Environment.NewLine + value.Substring(index + 1, (value.Length - 1) - index);
                    }
                    else
                    {
                        this.reportIssue.Text = value;
                    }
                }
                else if (value != null)
                {
                    this.reportIssue.Text = value;
                }
                this.forthlink = value;
            }
        }

        public string ForthLinkText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string forthlinktext = this.forthlinktext;
                return forthlinktext;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                int index;
                if ((value != null) && (value.Length > this.m_iMinLength))
                {
                    index = value.IndexOf(' ', 50);
                    if (index != -1)
                    {
                        this.reportIssueText.Text = value.Substring(0, index) + Environment.NewLine + value.Substring(index + 1, (value.Length - 1) - index);
                    }
                    else
                    {
                        this.reportIssueText.Text = value;
                    }
                }
                else if (value != null)
                {
                    this.reportIssueText.Text = value;
                }
                this.forthlinktext = value;
            }
        }

        /// <summary>
        /// Writes to onlineSupport; the address opened on click is fixed in
        /// onlineSupport_LinkClicked.
        /// </summary>
        public string FifthLink
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string fifthlink = this.fifthlink;
                return fifthlink;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                int index;
                if ((value != null) && (value.Length > this.m_iMinLength))
                {
                    index = value.IndexOf(' ', 50);
                    if (index != -1)
                    {
                        this.onlineSupport.Text = value.Substring(0, index) + Environment.NewLine + value.Substring(index + 1, (value.Length - 1) - index);
                    }
                    else
                    {
                        this.onlineSupport.Text = value;
                    }
                }
                else if (value != null)
                {
                    this.onlineSupport.Text = value;
                }
                this.fifthlink = value;
            }
        }

        public string FifthLinkText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string fifthlinktext = this.fifthlinktext;
                return fifthlinktext;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                int index;
                if ((value != null) && (value.Length > this.m_iMinLength))
                {
                    index = value.IndexOf(' ', 50);
                    if (index != -1)
                    {
                        this.OnlineSupportText.Text = value.Substring(0, index) + Environment.NewLine + value.Substring(index + 1, (value.Length - 1) - index);
                    }
                    else
                    {
                        this.OnlineSupportText.Text = value;
                    }
                }
                else if (value != null)
                {
                    this.OnlineSupportText.Text = value;
                }
                this.fifthlinktext = value;
            }
        }

        /// <summary>
        /// Same wrap rule, but the display copy goes to linkPanel.HeaderText instead of a label.
        /// </summary>
        public string HeaderText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string headertext = this.headertext;
                return headertext;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                int index;
                if ((value != null) && (value.Length > this.m_iMinLength))
                {
                    index = value.IndexOf(' ', 50);
                    if (index != -1)
                    {
                        this.linkPanel.HeaderText = value.Substring(0, index) + Environment.NewLine + value.Substring(index + 1, (value.Length - 1) - index);
                    }
                    else
                    {
                        this.linkPanel.HeaderText = value;
                    }
                }
                else if (value != null)
                {
                    this.linkPanel.HeaderText = value;
                }
                this.headertext = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public QuickLinks()
        {
            // Runs before any control is created.
            RuntimeSupport.RuntimeInitializer.Initialize();
            this.components = null;
            this.InitializeComponent();
            // Set after InitializeComponent. That order is harmless because the designer code
            // assigns label Text directly and never goes through the wrapping setters.
            this.m_iMinLength = 0x3a;
        }

        /// <summary>
        /// Write-only and stores nothing. It overwrites firstLinkText, so the FirstLinkText getter
        /// keeps returning whatever that setter last received. It expects a non-null value, because
        /// Length is read with no check.
        /// </summary>
        public string ProductStartLinkText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value.Length > 40)
                {
                    // For example, a 50-character value shows characters 0–38, a newline, then
                    // characters 40–49; the character at index 39 appears in neither part. Values
                    // of 40 characters or fewer are shown unchanged.
                    this.firstLinkText.Text = value.Substring(0, 0x27) + Environment.NewLine + value.Substring(40, (value.Length - 1) - 0x27);
                }
                else
                {
                    this.firstLinkText.Text = value;
                }
            }
        }

        /// <summary>
        /// Same fixed 40-character split as ProductStartLinkText, written to helpText. The
        /// SecondLinkText getter does not see the change.
        /// </summary>
        public string HelpLinkText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value.Length > 40)
                {
                    this.helpText.Text = value.Substring(0, 0x27) + Environment.NewLine + value.Substring(40, (value.Length - 1) - 0x27);
                }
                else
                {
                    this.helpText.Text = value;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void linkPanel_Load(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void firstLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Raised only when someone is subscribed. The click args are wrapped in a new
            // LinkEventArgs, and the sender passed on is this control, not the LinkLabel.
            if (this.productLinkHandler != null)
            {
                LinkEventArgs e2 = new LinkEventArgs(e);
                this.productLinkHandler(this, e2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void helpLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same pattern as firstLink_LinkClicked, feeding helpHandler.
            if (this.helpHandler != null)
            {
                LinkEventArgs e2 = new LinkEventArgs(e);
                this.helpHandler(this, e2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void reportIssue_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the address returned for 0xbebe through Util.LaunchWebsite. No event is
            // raised, so subscribers never learn of this click.
            PrinoVex.Gadgets.Util.LaunchWebsite(ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xbebe));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onlineSupport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same direct launch, using the address returned for 0xbeee.
            PrinoVex.Gadgets.Util.LaunchWebsite(ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xbeee));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Handler for linkLabelKnowledgeBase despite its name; it launches the address
            // returned for 0xbf60.
            PrinoVex.Gadgets.Util.LaunchWebsite(ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xbf60));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit Dispose, not from the finalizer path,
            // then lets the base class release the child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the eleven controls and stacks five link/label pairs at x = 18: firstLink at y
        /// 37, helpLink at 93, the knowledge-base link at 146, reportIssue at 212 and onlineSupport
        /// at 281, each with its description about 21 pixels below. It wires each LinkLabel's click
        /// to its handler. Layout is suspended while properties are set, then resumed and run once,
        /// and linkPanel is added last so it draws behind the labels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.firstLink = new LinkLabel();
            this.firstLinkText = new Label();
            this.OnlineSupportText = new Label();
            this.onlineSupport = new LinkLabel();
            this.helpText = new Label();
            this.helpLink = new LinkLabel();
            this.reportIssueText = new Label();
            this.reportIssue = new LinkLabel();
            this.KnowledgeBaseText = new Label();
            this.linkLabelKnowledgeBase = new LinkLabel();
            this.linkPanel = new MessagePanel();
            base.SuspendLayout();
            this.firstLink.AutoSize = true;
            this.firstLink.BackColor = Color.White;
            this.firstLink.Font = new Font(ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xbf90), 9.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.firstLink.LinkColor = Color.SteelBlue;
            this.firstLink.Location = new Point(0x12, 0x25);
            this.firstLink.Name = ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xbfa2);
            this.firstLink.Size = new Size(0x48, 0x10);
            this.firstLink.TabIndex = 1;
            this.firstLink.TabStop = true;
            this.firstLink.Text = ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xbfb8);
            this.firstLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.firstLink_LinkClicked);
            this.firstLinkText.AutoSize = true;
            this.firstLinkText.BackColor = Color.White;
            this.firstLinkText.Font = new Font(ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xbfcc), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.firstLinkText.Location = new Point(0x12, 0x3a);
            this.firstLinkText.Name = ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xbfde);
            this.firstLinkText.Size = new Size(0x183, 13);
            this.firstLinkText.TabIndex = 2;
            this.firstLinkText.Text = ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xbffc);
            this.OnlineSupportText.AutoSize = true;
            this.OnlineSupportText.BackColor = Color.White;
            this.OnlineSupportText.Font = new Font(ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc084), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.OnlineSupportText.Location = new Point(0x12, 0x12d);
            this.OnlineSupportText.Name = ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc096);
            this.OnlineSupportText.Size = new Size(0x165, 0x34);
            this.OnlineSupportText.TabIndex = 4;
            this.OnlineSupportText.Text = ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc0bc);
            this.onlineSupport.AutoSize = true;
            this.onlineSupport.BackColor = Color.White;
            this.onlineSupport.Font = new Font(ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc140), 9.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.onlineSupport.LinkColor = Color.SteelBlue;
            this.onlineSupport.Location = new Point(0x12, 0x119);
            this.onlineSupport.Name = ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc152);
            this.onlineSupport.Size = new Size(0x72, 0x10);
            this.onlineSupport.TabIndex = 3;
            this.onlineSupport.TabStop = true;
            this.onlineSupport.Text = ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc170);
            this.onlineSupport.LinkClicked += new LinkLabelLinkClickedEventHandler(this.onlineSupport_LinkClicked);
            this.helpText.AutoSize = true;
            this.helpText.BackColor = Color.White;
            this.helpText.Font = new Font(ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc190), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.helpText.Location = new Point(0x12, 0x72);
            this.helpText.Name = ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc1a2);
            this.helpText.Size = new Size(0x142, 0x1a);
            this.helpText.TabIndex = 6;
            this.helpText.Text = ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc1b6);
            this.helpLink.AutoSize = true;
            this.helpLink.BackColor = Color.White;
            this.helpLink.Font = new Font(ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc22a), 9.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.helpLink.LinkColor = Color.SteelBlue;
            this.helpLink.Location = new Point(0x12, 0x5d);
            this.helpLink.Name = ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc23c);
            this.helpLink.Size = new Size(0x29, 0x10);
            this.helpLink.TabIndex = 5;
            this.helpLink.TabStop = true;
            this.helpLink.Text = ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc250);
            this.helpLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.helpLink_LinkClicked);
            this.reportIssueText.AutoSize = true;
            this.reportIssueText.BackColor = Color.White;
            this.reportIssueText.Font = new Font(ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc25c), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.reportIssueText.Location = new Point(0x12, 0xe9);
            this.reportIssueText.Name = ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc26e);
            this.reportIssueText.Size = new Size(0x147, 0x27);
            this.reportIssueText.TabIndex = 8;
            this.reportIssueText.Text = ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc290);
            this.reportIssue.AutoSize = true;
            this.reportIssue.BackColor = Color.White;
            this.reportIssue.Font = new Font(ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc364), 9.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.reportIssue.LinkColor = Color.SteelBlue;
            this.reportIssue.Location = new Point(0x12, 0xd4);
            this.reportIssue.Name = ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc376);
            this.reportIssue.Size = new Size(0x65, 0x10);
            this.reportIssue.TabIndex = 7;
            this.reportIssue.TabStop = true;
            this.reportIssue.Text = ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc390);
            this.reportIssue.LinkClicked += new LinkLabelLinkClickedEventHandler(this.reportIssue_LinkClicked);
            this.KnowledgeBaseText.AutoSize = true;
            this.KnowledgeBaseText.BackColor = Color.White;
            this.KnowledgeBaseText.Font = new Font(ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc3ac), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.KnowledgeBaseText.Location = new Point(0x12, 0xa7);
            this.KnowledgeBaseText.Name = ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc3be);
            this.KnowledgeBaseText.Size = new Size(0x179, 0x1a);
            this.KnowledgeBaseText.TabIndex = 10;
            this.KnowledgeBaseText.Text = ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc3e4);
            this.linkLabelKnowledgeBase.AutoSize = true;
            this.linkLabelKnowledgeBase.BackColor = Color.White;
            this.linkLabelKnowledgeBase.Font = new Font(ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc478), 9.75f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.linkLabelKnowledgeBase.LinkColor = Color.SteelBlue;
            this.linkLabelKnowledgeBase.Location = new Point(0x12, 0x92);
            this.linkLabelKnowledgeBase.Name = ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc48a);
            this.linkLabelKnowledgeBase.Size = new Size(0x7f, 0x10);
            this.linkLabelKnowledgeBase.TabIndex = 9;
            this.linkLabelKnowledgeBase.TabStop = true;
            this.linkLabelKnowledgeBase.Text = ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc4ba);
            this.linkLabelKnowledgeBase.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.linkPanel.BackColor = Color.Transparent;
            this.linkPanel.Location = new Point(0, 0);
            this.linkPanel.Margin = new Padding(0);
            this.linkPanel.Name = ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc4da);
            this.linkPanel.Size = new Size(0x184, 0x164);
            this.linkPanel.TabIndex = 11;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            base.Controls.Add(this.KnowledgeBaseText);
            base.Controls.Add(this.linkLabelKnowledgeBase);
            base.Controls.Add(this.reportIssueText);
            base.Controls.Add(this.reportIssue);
            base.Controls.Add(this.helpText);
            base.Controls.Add(this.helpLink);
            base.Controls.Add(this.OnlineSupportText);
            base.Controls.Add(this.onlineSupport);
            base.Controls.Add(this.firstLinkText);
            base.Controls.Add(this.firstLink);
            base.Controls.Add(this.linkPanel);
            this.Name = ey2mUObdOIAhXtGoUS.e9dfKiKmJ(0xc4f0);
            base.Size = new Size(0x196, 0x166);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Signature shared by RaiseHelp and RaiseProductLink; handlers receive this control and a
        /// LinkEventArgs wrapping the original click.
        /// </summary>
        public delegate void CallBackHandler(object sender, LinkEventArgs e);
    }
}
