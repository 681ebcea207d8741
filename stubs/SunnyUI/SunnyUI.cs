// Stand-in: replaces the SunnyUI control library with plain Windows Forms controls. Only the types and
// members this project uses; styling properties without a plain Windows Forms meaning are kept but unused.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public enum UIStyle { Custom }
    public enum UIMenuStyle { Custom }

    public static class StringEx
    {
        public static bool IsNullOrEmpty(this string s) => string.IsNullOrEmpty(s);
        // Parses with the current culture; returns defaultValue only when the text is not a number.
        public static double ToDouble(this string s, double defaultValue = 0) => double.TryParse(s, out var d) ? d : defaultValue;
    }

    public class UITextBox : TextBox
    {
        ContentAlignment align = ContentAlignment.MiddleLeft;
        public UIStyle Style { get; set; }
        public Color FillColor2 { get; set; }
        public int ButtonSymbol { get; set; }
        public double Maximum { get; set; }
        public double Minimum { get; set; }
        public ContentAlignment TextAlignment
        {
            get => align;
            set
            {
                align = value; int a = (int)value;
                TextAlign = (a & 0x111) != 0 ? HorizontalAlignment.Left : (a & 0x222) != 0 ? HorizontalAlignment.Center : HorizontalAlignment.Right;
            }
        }
    }

    public class UIGroupBox : GroupBox
    {
        public UIStyle Style { get; set; }
        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color FillColor2 { get; set; }
        public ContentAlignment TextAlignment { get; set; }
    }

    public class UIComboBox : ComboBox
    {
        public UIStyle Style { get; set; }
        public Color FillColor { get => BackColor; set => BackColor = value; }
        public Color FillColor2 { get; set; }
        public ContentAlignment TextAlignment { get; set; }
    }

    public class UIButton : Button
    {
        public UIStyle Style { get; set; }
        public Font TipsFont { get; set; }
    }

    public class UISymbolButton : UIButton
    {
        public int Symbol { get; set; }
    }

    public class UIHeaderButton : Button { }

    public class UIProcessBar : ProgressBar { }

    public class UITabControlMenu : TabControl
    {
        public UIStyle Style { get; set; }
        public UIMenuStyle MenuStyle { get; set; }
        public Color TabBackColor { get; set; }
        public Color TabSelectedColor { get; set; }
        public Color TabSelectedForeColor { get; set; }
        public Color TabUnSelectedForeColor { get; set; }

        // The designer sets DrawMode = OwnerDrawFixed, so the tab headers are drawn here in the tab colours.
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            bool sel = e.Index == SelectedIndex;
            using (var b = new SolidBrush(sel ? TabSelectedColor : TabBackColor)) e.Graphics.FillRectangle(b, e.Bounds);
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds, sel ? TabSelectedForeColor : TabUnSelectedForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            base.OnDrawItem(e);
        }
    }

    public delegate void NavBarMenuItemClickEventHandler(string itemText, int menuIndex, int pageIndex);

    // Menu bar: a click on a leaf menu item raises MenuItemClick(text, index of its top-level item, index within its parent's drop-down, 0 at top level).
    public class UINavBar : MenuStrip
    {
        public event NavBarMenuItemClickEventHandler MenuItemClick;

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            Hook(e.Item);
        }

        void Hook(ToolStripItem item)
        {
            if (!(item is ToolStripMenuItem mi)) return;
            mi.Click -= ItemClick; mi.Click += ItemClick;
            mi.DropDown.ItemAdded -= SubItemAdded; mi.DropDown.ItemAdded += SubItemAdded;
            foreach (ToolStripItem sub in mi.DropDownItems) Hook(sub);
        }

        void SubItemAdded(object sender, ToolStripItemEventArgs e) => Hook(e.Item);

        void ItemClick(object sender, EventArgs e)
        {
            var mi = (ToolStripMenuItem)sender;
            if (mi.HasDropDownItems) return;
            var top = mi;
            while (top.OwnerItem is ToolStripMenuItem o) top = o;
            int page = mi.OwnerItem is ToolStripMenuItem p ? p.DropDownItems.IndexOf(mi) : 0;
            MenuItemClick?.Invoke(mi.Text, Items.IndexOf(top), page);
        }
    }
}
