// Replacement for the ActiveButtons title-bar button library (part of the project's stubs/).
// Instead of drawing into the window caption, an ActiveMenu places its buttons in the form's
// client area at the top right, laid out right to left.
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ActiveButtons.Controls
{
    public interface IActiveMenu
    {
        ToolTip ToolTip { get; }
        IActiveItems Items { get; }
    }

    public interface IActiveItems
    {
        int Count { get; }
        void Add(ActiveButton b);
        void RemoveAt(int index);
    }

    public class ActiveButton : Button
    {
    }

    public class ActiveMenu : IActiveMenu
    {
        private static readonly ConditionalWeakTable<Form, ActiveMenu> Menus = new ConditionalWeakTable<Form, ActiveMenu>();

        private ActiveMenu(Form form)
        {
            ToolTip = new ToolTip();
            Items = new ButtonList(form);
            form.Disposed += (s, e) => ToolTip.Dispose();
        }

        public ToolTip ToolTip { get; private set; }

        public IActiveItems Items { get; private set; }

        public static IActiveMenu GetInstance(Form form)
        {
            return Menus.GetValue(form, f => new ActiveMenu(f));
        }

        private class ButtonList : IActiveItems
        {
            private readonly List<ActiveButton> buttons = new List<ActiveButton>();
            private readonly Form form;

            public ButtonList(Form form)
            {
                this.form = form;
            }

            public int Count
            {
                get { return buttons.Count; }
            }

            public void Add(ActiveButton b)
            {
                buttons.Add(b);
                b.Size = new Size(24, 20);
                b.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                Place(buttons.Count - 1);
                form.Controls.Add(b);
                b.BringToFront();
            }

            public void RemoveAt(int index)
            {
                form.Controls.Remove(buttons[index]);
                buttons.RemoveAt(index);
                for (int i = index; i < buttons.Count; i++)
                {
                    Place(i);
                }
            }

            private void Place(int i)
            {
                buttons[i].Location = new Point(form.ClientSize.Width - (i + 1) * 26, 2);
            }
        }
    }
}
