// Stand-in for DevComponents.DotNetBar (commercial WinForms library, not served): the items shown by
// the side bar and the status bar. An item is not a control; its owner (SideBar, Bar) shows it and
// is told when its text, enabled or visible state changes.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class BaseItem : Component
    {
        private string text = "";
        private bool enabled = true;
        private bool visible = true;

        public event EventHandler Click;

        /// <summary>Raised when something the owner shows changes.</summary>
        internal event EventHandler Changed;

        public BaseItem()
        {
            SubItems = new ItemCollection(this);
        }

        public string Name { get; set; } = "";

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; OnChanged(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; OnChanged(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; OnChanged(); }
        }

        public bool BeginGroup { get; set; }
        public Cursor Cursor { get; set; }
        public bool Stretch { get; set; }
        public string Symbol { get; set; } = "";
        public eSymbolSet SymbolSet { get; set; }
        public float SymbolSize { get; set; }
        public string CommandParameter { get; set; }
        public ItemCollection SubItems { get; }

        /// <summary>Raises Click, as a mouse click on the item does; nothing happens while disabled.</summary>
        internal void RaiseClick()
        {
            if (enabled)
            {
                Click?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ButtonItem : BaseItem
    {
        private Image image;

        public eButtonStyle ButtonStyle { get; set; }

        public Image Image
        {
            get { return image; }
            set { image = value; OnChanged(); }
        }
    }

    public class LabelItem : BaseItem
    {
    }

    /// <summary>One panel of a SideBar: a header (Text) and its button items (SubItems).</summary>
    public class SideBarPanelItem : BaseItem
    {
        public bool FontBold { get; set; }
        public eBarImageSize ItemImageSize { get; set; }
        public ItemStyle BackgroundStyle { get; } = new ItemStyle();
        public ItemStyle HeaderStyle { get; } = new ItemStyle();
        public ItemStyle HeaderHotStyle { get; } = new ItemStyle();
        public ItemStyle HeaderSideStyle { get; } = new ItemStyle();
        public ItemStyle HeaderSideHotStyle { get; } = new ItemStyle();
    }

    /// <summary>The items of a panel, bar or side bar; the owner is told of every change.</summary>
    public class ItemCollection : Collection<BaseItem>
    {
        private readonly object owner;

        internal event EventHandler Changed;

        internal ItemCollection(object owner)
        {
            this.owner = owner;
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            item.Changed += ItemChanged;
            item.SubItems.Changed += ItemChanged;
            ItemChanged(item, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            BaseItem item = this[index];
            item.Changed -= ItemChanged;
            item.SubItems.Changed -= ItemChanged;
            base.RemoveItem(index);
            ItemChanged(item, EventArgs.Empty);
        }

        private void ItemChanged(object sender, EventArgs e)
        {
            Changed?.Invoke(sender, e);
        }
    }
}
