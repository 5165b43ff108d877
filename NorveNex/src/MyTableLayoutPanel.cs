/*
 * A TableLayoutPanel that is double-buffered from construction onward.
 */
namespace NorveNex
{
    using System.Windows.Forms;
    public class MyTableLayoutPanel : TableLayoutPanel
    {
        public MyTableLayoutPanel()
        {
            // Off-screen buffering reduces flicker when the panel repaints.
            this.DoubleBuffered = true;
        }
    }
}
