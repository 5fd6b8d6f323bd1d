// Stand-in for DevExpress.XtraNavBar: a navigation bar of item links (a FlowLayoutPanel of link labels), groups of links.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarLinkEventArgs : System.EventArgs
    {
        public NavBarLinkEventArgs(NavBarItem item)
        {
            Item = item;
        }

        public NavBarItem Item { get; private set; }
    }

    /// <summary>An item: a link label showing its caption; a click raises LinkClicked.</summary>
    public class NavBarItem
    {
        private readonly LinkLabel _label = new LinkLabel { AutoSize = true };
        private readonly AppearanceObject _appearance = new AppearanceObject();

        /// <summary>
        /// This stub has only a constructor that takes the caption, and Caption has no setter; in
        /// DevExpress a NavBarItem can be created without a caption and its Caption can be changed
        /// later.
        /// </summary>
        public NavBarItem(string caption)
        {
            _label.Text = caption;
            _appearance.Font = _label.Font;
            _appearance.FontChanged += delegate { _label.Font = _appearance.Font; };
            _label.LinkClicked += delegate { if (LinkClicked != null) LinkClicked(this, new NavBarLinkEventArgs(this)); };
        }

        public event NavBarLinkEventHandler LinkClicked;

        public string Caption
        {
            get { return _label.Text; }
        }

        public Image LargeImage { get; set; }

        public object Tag { get; set; }

        public AppearanceObject Appearance
        {
            get { return _appearance; }
        }

        /// <summary>The label that shows the item.</summary>
        public LinkLabel Label
        {
            get { return _label; }
        }

        /// <summary>Clicks the item's link.</summary>
        public void PerformClick()
        {
            if (LinkClicked != null) LinkClicked(this, new NavBarLinkEventArgs(this));
        }
    }

    public class NavBarItemLinkCollection : List<NavBarItem>
    {
        private readonly NavBarGroup _group;

        internal NavBarItemLinkCollection(NavBarGroup group)
        {
            _group = group;
        }

        /// <summary>
        /// Returns nothing here, while DevExpress returns the new NavBarItemLink. The item's single
        /// label is moved by WinForms into this group's panel, so linking one item into a second
        /// group takes it out of the first; DevExpress shows a link in every group.
        /// </summary>
        public new void Add(NavBarItem item)
        {
            base.Add(item);
            _group.Panel.Controls.Add(item.Label);
        }
    }

    /// <summary>A group: a caption over its item links.</summary>
    public class NavBarGroup
    {
        private readonly FlowLayoutPanel _panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, WrapContents = false };
        private readonly NavBarItemLinkCollection _links;

        public NavBarGroup()
        {
            _links = new NavBarItemLinkCollection(this);
        }

        public NavBarGroup(string caption) : this()
        {
            Caption = caption;
        }

        public string Caption { get; set; }

        public NavBarItemLinkCollection ItemLinks
        {
            get { return _links; }
        }

        internal FlowLayoutPanel Panel
        {
            get { return _panel; }
        }
    }

    public class NavBarGroupCollection : List<NavBarGroup>
    {
        private readonly NavBarControl _bar;

        internal NavBarGroupCollection(NavBarControl bar)
        {
            _bar = bar;
        }

        /// <summary>
        /// The caption label is built once from the caption the group has at this point, so a later
        /// change to Caption is not shown; DevExpress shows the group's current caption.
        /// </summary>
        public new void Add(NavBarGroup group)
        {
            base.Add(group);
            _bar.Controls.Add(new Label { Text = group.Caption, AutoSize = true, Font = new Font(_bar.Font, FontStyle.Bold) });
            _bar.Controls.Add(group.Panel);
        }
    }

    /// <summary>The bar: groups one under another; Items holds every item.</summary>
    public class NavBarControl : FlowLayoutPanel
    {
        private readonly NavBarGroupCollection _groups;
        private readonly List<NavBarItem> _items = new List<NavBarItem>();

        public NavBarControl()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
            AutoScroll = true;
            _groups = new NavBarGroupCollection(this);
        }

        public NavBarGroupCollection Groups
        {
            get { return _groups; }
        }

        public List<NavBarItem> Items
        {
            get { return _items; }
        }
    }
}
