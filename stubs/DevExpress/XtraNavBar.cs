// Stand-in for the DevExpress controls (not the vendor's code), written from its callers in Core_Form.
// A navigation bar that stacks group caption buttons, each with its container below it while expanded.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraNavBar.ViewInfo;

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle { Default, ControlContainer }

    public class NavBarGroupControlContainer : Control
    {
    }

    public class NavBarGroup
    {
        internal NavBarControl Owner;
        internal readonly Button CaptionButton = new Button();
        private bool expanded;

        public NavBarGroup()
        {
            CaptionButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            CaptionButton.Click += (s, e) =>
            {
                Expanded = !Expanded;
                if (Expanded && ControlContainer != null) Owner?.ScrollControlIntoView(ControlContainer);
            };
        }

        public string Caption
        {
            get { return CaptionButton.Text; }
            set { CaptionButton.Text = value; }
        }

        public bool Expanded
        {
            get { return expanded; }
            set { expanded = value; Owner?.PerformLayout(); }
        }

        public NavBarGroupControlContainer ControlContainer { get; set; }
        public int GroupClientHeight { get; set; } = 100;
        public NavBarGroupStyle GroupStyle { get; set; }
        public string Name { get; set; } = "";
    }

    public class NavPaneOptions
    {
        public int ExpandedWidth { get; set; }
        public bool ShowExpandButton { get; set; } = true;
        public bool ShowOverflowPanel { get; set; } = true;
    }

    public class NavBarControl : ScrollableControl, ISupportInitialize
    {
        private const int CaptionHeight = 26;
        private bool arranging;

        public NavBarControl()
        {
            AutoScroll = true;
            Groups.Added = group =>
            {
                group.Owner = this;
                Controls.Add(group.CaptionButton);
                PerformLayout();
            };
        }

        public ItemCollection<NavBarGroup> Groups { get; } = new ItemCollection<NavBarGroup>();
        public NavBarGroup ActiveGroup { get; set; }
        public string ContentButtonHint { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();
        /// <summary>
        /// The stored view does not change the layout, which always stacks captions and open
        /// containers; in DevExpress the registrator makes the bar paint in the skin it names.
        /// </summary>
        public StandardSkinExplorerBarViewInfoRegistrator View { get; set; }

        public void BeginInit() { }
        public void EndInit() { PerformLayout(); }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (!arranging)
            {
                arranging = true;
                try { Arrange(); }
                finally { arranging = false; }
            }
            base.OnLayout(levent);
        }

        private void Arrange()
        {
            int total = 0;
            foreach (NavBarGroup group in Groups)
                total += CaptionHeight + (group.Expanded && group.ControlContainer != null ? group.GroupClientHeight : 0);
            int y = AutoScrollPosition.Y, width = Width - (total > Height ? SystemInformation.VerticalScrollBarWidth : 0);
            foreach (NavBarGroup group in Groups)
            {
                group.CaptionButton.SetBounds(0, y, width, CaptionHeight);
                y += CaptionHeight;
                NavBarGroupControlContainer box = group.ControlContainer;
                // A container shows whatever GroupStyle is set; in DevExpress a group shows its
                // control container only when GroupStyle is ControlContainer.
                if (box == null) continue;
                if (box.Parent != this) Controls.Add(box);
                box.Visible = group.Expanded;
                if (!group.Expanded) continue;
                box.SetBounds(0, y, width, group.GroupClientHeight);
                y += group.GroupClientHeight;
            }
        }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    public class StandardSkinExplorerBarViewInfoRegistrator
    {
        public StandardSkinExplorerBarViewInfoRegistrator(string skinName) { SkinName = skinName; }
        public string SkinName { get; }
    }
}
