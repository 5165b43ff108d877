// Replacement for the ImageComboBox control (part of the project's stubs/).
// A drop-down list combo box that owner-draws each ImageComboBoxItem as its ImageList image
// (when present) followed by its text.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ImageComboBox
{
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(int index, string text, int indent)
        {
            ImageIndex = index;
            Text = text;
            Indent = indent;
        }

        public int ImageIndex { get; set; }
        public string Text { get; set; }
        public int Indent { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }

    public class ImageComboBox : ComboBox
    {
        private ImageList imageList;

        public ImageComboBox()
        {
            DrawMode = DrawMode.OwnerDrawVariable;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        // Mono sizes the drop-down list from ItemHeight, so ItemHeight is kept tall enough for
        // the images and is also what OnMeasureItem reports.
        public ImageList ImageList
        {
            get
            {
                return imageList;
            }
            set
            {
                imageList = value;
                if (value != null)
                {
                    ItemHeight = Math.Max(ItemHeight, value.ImageSize.Height + 2);
                }
            }
        }

        public int Indent { get; set; }

        public void ComboBoxAddItem(ImageComboBoxItem item)
        {
            Items.Add(item);
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            e.ItemHeight = ItemHeight;
            base.OnMeasureItem(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                object entry = Items[e.Index];
                var item = entry as ImageComboBoxItem;
                int x = e.Bounds.Left + 2 + (item == null ? 0 : item.Indent * Indent);
                if (item != null && ImageList != null && item.ImageIndex >= 0 && item.ImageIndex < ImageList.Images.Count)
                {
                    Size size = ImageList.ImageSize;
                    ImageList.Draw(e.Graphics, x, e.Bounds.Top + (e.Bounds.Height - size.Height) / 2, item.ImageIndex);
                    x += size.Width + 4;
                }
                var textBounds = new Rectangle(x, e.Bounds.Top, Math.Max(0, e.Bounds.Right - x), e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, GetItemText(entry), e.Font ?? Font, textBounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
