// Stand-ins for the maker's control libraries: GenericCommandLink, ListViewSorter, TextBoxEditorControl,
// WindowsControlLibrary1 and ExControls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace GenericCommandLink
{
    /// <summary>A flat button with an image and a header text; setActive(true) highlights it.</summary>
    public class CommandLink : Control
    {
        public enum VerticalAlign { Top, Middle, Bottom }

        public CommandLink()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Cursor = Cursors.Hand;
        }

        public string HeaderText { get { return Text; } set { Text = value; } }
        public string DescriptionText { get; set; }
        public Image Image { get; set; }
        public VerticalAlign ImageVerticalAlign { get; set; }

        public void setActive(bool active)
        {
            BackColor = active ? SystemColors.GradientActiveCaption : Color.Transparent;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = 2;
            if (Image != null)
            {
                e.Graphics.DrawImage(Image, x, (Height - Image.Height) / 2);
                x += Image.Width + 4;
            }
            TextRenderer.DrawText(e.Graphics, HeaderText, Font, new Rectangle(x, 0, Width - x, Height), ForeColor, TextFormatFlags.VerticalCenter);
        }
    }
}

namespace ListViewSorter
{
    public enum HeaderStyles { Text, Number, Date, MissingGroupUp }

    /// <summary>A list view that sorts by the clicked column, comparing as each column's style says.</summary>
    public class ListViewEx : ListView, IComparer
    {
        private readonly Dictionary<int, HeaderStyles> styles = new Dictionary<int, HeaderStyles>();
        private readonly Dictionary<int, CultureInfo> dateCultures = new Dictionary<int, CultureInfo>();
        private int sortColumn;

        public ListViewEx()
        {
            ListViewItemSorter = this;
        }

        public bool DoubleClickActivation { get; set; }

        public void setColumnStyle(int column, HeaderStyles style) { styles[column] = style; }

        public void setDateColumnStyle(int column, CultureInfo culture)
        {
            styles[column] = HeaderStyles.Date;
            dateCultures[column] = culture;
        }

        public void ReSort()
        {
            if (Sorting != SortOrder.None) Sort();
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            Sorting = e.Column == sortColumn && Sorting == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            sortColumn = e.Column;
            Sort();
            base.OnColumnClick(e);
        }

        public int Compare(object x, object y)
        {
            string a = Cell((ListViewItem)x), b = Cell((ListViewItem)y);
            HeaderStyles style;
            styles.TryGetValue(sortColumn, out style);
            int result;
            decimal na, nb;
            DateTime da, db;
            if (style == HeaderStyles.Number && decimal.TryParse(a, out na) && decimal.TryParse(b, out nb))
                result = na.CompareTo(nb);
            else if (style == HeaderStyles.Date && DateTime.TryParse(a, dateCultures[sortColumn], DateTimeStyles.None, out da)
                     && DateTime.TryParse(b, dateCultures[sortColumn], DateTimeStyles.None, out db))
                result = da.CompareTo(db);
            else
                result = string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
            return Sorting == SortOrder.Descending ? -result : result;
        }

        private string Cell(ListViewItem item)
        {
            return sortColumn < item.SubItems.Count ? item.SubItems[sortColumn].Text : "";
        }
    }

    public class ExListViewSorter : ListViewEx
    {
    }
}

namespace TextBoxEditorControl
{
    public class TextBoxEditor : TextBox
    {
    }
}

namespace WindowsControlLibrary1
{
    public class ControlNumberEdit : TextBox
    {
    }
}

namespace ExControls
{
    /// <summary>A date picker whose Value may be null, shown blank.</summary>
    public class ExDateTimePicker : DateTimePicker
    {
        private bool empty;

        public ExDateTimePicker()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "dd/MM/yyyy";
        }

        public new DateTime? Value
        {
            get { return empty ? (DateTime?)null : base.Value; }
            set
            {
                empty = !value.HasValue;
                if (value.HasValue) base.Value = value.Value;
                CustomFormat = empty ? " " : "dd/MM/yyyy";
            }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            empty = false;
            CustomFormat = "dd/MM/yyyy";
            base.OnValueChanged(e);
        }
    }
}
