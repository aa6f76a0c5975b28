// Stand-in for the DevExpress controls (not the vendor's code), written from its callers in Core_Form.
// Shared helpers: appearance, formatting and look-and-feel settings, and a small item collection.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public enum FormatType { None, Numeric, DateTime, Custom }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject
    {
        internal Action Changed;
        private Color foreColor = Color.Empty;
        private Font font;

        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Changed?.Invoke(); }
        }

        public Font Font
        {
            get { return font; }
            set { font = value; Changed?.Invoke(); }
        }
    }

    public class UserLookAndFeel
    {
        /// <summary>
        /// SkinName and UseDefaultLookAndFeel are only stored, and nothing in these stubs reads
        /// them; in DevExpress, with UseDefaultLookAndFeel false, a control paints itself in the
        /// named skin.
        /// </summary>
        public string SkinName { get; set; } = "";
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }

    public class ItemCollection<T> : Collection<T>
    {
        internal Action<T> Added;

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items) Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Added?.Invoke(item);
        }
    }
}
