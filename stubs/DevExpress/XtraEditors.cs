// Stand-in for the DevExpress controls (not the vendor's code), written from its callers in Core_Form.
// Editors: form, label, check box, button, group box, progress bars and repository items.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed = ApplyAppearance;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Only stored in this stub, where AutoSize alone decides the size; in DevExpress this mode
        /// decides whether the label grows sideways, wraps downward or keeps its size.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode { get; set; }

        private void ApplyAppearance()
        {
            // Only ForeColor and Font reach the label; TextOptions.HAlignment is ignored here,
            // whereas DevExpress aligns the label's text by it when Options.UseTextOptions is set.
            if (!Appearance.ForeColor.IsEmpty) ForeColor = Appearance.ForeColor;
            if (Appearance.Font != null) Font = Appearance.Font;
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit { Owner = this };
        }

        public RepositoryItemCheckEdit Properties { get; }

        public object EditValue
        {
            get { return Checked; }
            set { if (value is bool) Checked = (bool)value; }
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            ImageAlign = ContentAlignment.MiddleLeft;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl()
        {
            Properties = new RepositoryItemProgressBar { Owner = this };
        }

        public RepositoryItemProgressBar Properties { get; }

        public int Position
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }
    }

    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl()
        {
            Style = ProgressBarStyle.Marquee;
        }

        public RepositoryItemMarqueeProgressBar Properties { get; } = new RepositoryItemMarqueeProgressBar();
        public object EditValue { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        internal CheckBox Owner;
        private string caption = "Check";

        public string Caption
        {
            get { return caption; }
            set { caption = value; if (Owner != null) Owner.Text = value; }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItem
    {
    }

    public class RepositoryItemMemoExEdit : RepositoryItem
    {
        public ItemCollection<EditorButton> Buttons { get; } = new ItemCollection<EditorButton>();
        public bool HideSelection { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        internal ProgressBar Owner;

        public int Minimum
        {
            get { return Owner.Minimum; }
            set { Owner.Minimum = value; }
        }

        public int Maximum
        {
            get { return Owner.Maximum; }
            set { Owner.Maximum = value; }
        }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }
}
