// Stand-in for the DevExpress controls (not the vendor's code), written from its callers in Core_Form.
// A wizard that shows its pages one at a time under a header, with Back/Next/Finish/Cancel buttons.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraWizard
{
    /// <summary>
    /// AnimationInterval, ShowHeaderImage, TitleImage and WizardStyle are only stored in this stub
    /// and nothing reads them. DevExpress uses them to animate page changes, show the header image
    /// and choose the wizard's look.
    /// </summary>
    public enum WizardStyle { WizardStandard, WizardAero }

    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; }
    }

    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);

    public class WizardCommandButtonClickEventArgs : EventArgs
    {
        public WizardCommandButtonClickEventArgs(BaseWizardPage page) { Page = page; }
        public BaseWizardPage Page { get; }
        public bool Handled { get; set; }
    }

    public delegate void WizardCommandButtonClickEventHandler(object sender, WizardCommandButtonClickEventArgs e);

    public class BaseWizardPage : Panel
    {
        internal WizardControl Owner;
        private bool allowNext = true, allowBack = true;

        public bool AllowNext
        {
            get { return allowNext; }
            set { allowNext = value; Owner?.UpdateView(); }
        }

        public bool AllowBack
        {
            get { return allowBack; }
            set { allowBack = value; Owner?.UpdateView(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Owner?.UpdateView();
        }
    }

    public class WizardPage : BaseWizardPage
    {
    }

    public class WelcomeWizardPage : BaseWizardPage
    {
        /// <summary>
        /// The text is only stored and never drawn, unlike DevExpress, which shows the introduction
        /// text on the welcome page.
        /// </summary>
        public string IntroductionText { get; set; } = "";
    }

    public class CompletionWizardPage : BaseWizardPage
    {
    }

    public class WizardControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 56, FooterHeight = 48, Side = 30;
        private readonly Panel header = new Panel();
        private readonly Label title = new Label();
        private readonly Panel footer = new Panel();
        private readonly Button back = new Button(), next = new Button(), finish = new Button(), cancel = new Button();
        private int selected;

        public WizardControl()
        {
            Dock = DockStyle.Fill;
            header.BackColor = Color.White;
            title.Font = new Font(FontFamily.GenericSansSerif, 12F, FontStyle.Bold);
            title.TextAlign = ContentAlignment.MiddleLeft;
            title.Dock = DockStyle.Fill;
            title.Padding = new Padding(Side - 3, 0, 0, 0);
            header.Controls.Add(title);
            back.Text = "< Back";
            next.Text = "Next >";
            finish.Text = "Finish";
            cancel.Text = "Cancel";
            foreach (Button b in new[] { back, next, finish, cancel })
            {
                b.Size = new Size(80, 26);
                footer.Controls.Add(b);
            }
            back.Click += (s, e) => SelectedPageIndex = selected - 1;
            next.Click += (s, e) => DoNext();
            finish.Click += (s, e) => FinishClick?.Invoke(this, new CancelEventArgs());
            cancel.Click += (s, e) => CancelClick?.Invoke(this, new CancelEventArgs());
            Controls.Add(header);
            Controls.Add(footer);
            Pages.Added = page =>
            {
                page.Owner = this;
                if (page.Parent != this) Controls.Add(page);
                UpdateView();
            };
        }

        public event WizardPageChangedEventHandler SelectedPageChanged;
        public event WizardCommandButtonClickEventHandler NextClick;
        public event CancelEventHandler FinishClick;
        public event CancelEventHandler CancelClick;

        public ItemCollection<BaseWizardPage> Pages { get; } = new ItemCollection<BaseWizardPage>();
        public int AnimationInterval { get; set; }
        public bool ShowHeaderImage { get; set; }
        public Image TitleImage { get; set; }
        public WizardStyle WizardStyle { get; set; }

        public string CancelText
        {
            get { return cancel.Text; }
            set { cancel.Text = value; }
        }

        public BaseWizardPage SelectedPage
        {
            get { return selected >= 0 && selected < Pages.Count ? Pages[selected] : null; }
        }

        public int SelectedPageIndex
        {
            get { return selected; }
            set
            {
                if (value == selected || value < 0 || value >= Pages.Count) return;
                BaseWizardPage prev = SelectedPage;
                selected = value;
                UpdateView();
                SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(prev, SelectedPage));
            }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            UpdateView();
        }

        private void DoNext()
        {
            WizardCommandButtonClickEventArgs args = new WizardCommandButtonClickEventArgs(SelectedPage);
            NextClick?.Invoke(this, args);
            if (!args.Handled) SelectedPageIndex = selected + 1;
        }

        internal void UpdateView()
        {
            BaseWizardPage page = SelectedPage;
            for (int i = 0; i < Pages.Count; i++) Pages[i].Visible = i == selected;
            title.Text = page != null ? page.Text : "";
            bool last = page is CompletionWizardPage;
            back.Enabled = page != null && selected > 0 && page.AllowBack;
            next.Visible = !last;
            next.Enabled = page != null && !last && page.AllowNext && selected + 1 < Pages.Count;
            finish.Visible = finish.Enabled = last;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            header.SetBounds(0, 0, Width, HeaderHeight);
            footer.SetBounds(0, Height - FooterHeight, Width, FooterHeight);
            int x = Width - Side - cancel.Width, y = (FooterHeight - cancel.Height) / 2;
            cancel.Location = new Point(x, y);
            x -= cancel.Width + 12;
            next.Location = finish.Location = new Point(x, y);
            back.Location = new Point(x - back.Width - 4, y);
            foreach (BaseWizardPage page in Pages)
                page.SetBounds(Side, HeaderHeight, Math.Max(0, Width - 2 * Side), Math.Max(0, Height - HeaderHeight - FooterHeight));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, HeaderHeight, Width, HeaderHeight);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - FooterHeight, Width, Height - FooterHeight);
        }
    }
}
