/*
 * Base form for the start screen's mode windows: it builds a fixed-size, centred window with one
 * bold title label and uses the title string in the caption as well.
 */
namespace NorveNex
{
    using System.Drawing;
    using System.Windows.Forms;
    using NorveNex.Base;

    /// <summary>
    /// A mode window of the start screen. It is made once and shown again on later clicks.
    /// </summary>
    public class ModeWindow : Form
    {
        private Label label_Title;

        /// <summary>
        /// Protected, so only derived mode windows can build one. Each supplies the title shown
        /// both in the label and in the caption.
        /// </summary>
        protected ModeWindow(string title)
        {
            this.label_Title = new Label();
            // Layout is suspended while the label is configured and added, then performed once at
            // the end.
            this.SuspendLayout();
            this.label_Title.AutoSize = true;
            this.label_Title.Font = new Font("Verdana", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label_Title.Location = new Point(20, 20);
            this.label_Title.Name = "label_Title";
            this.label_Title.Text = title;
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(this.label_Title);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GarreRex Messenger - " + title;
            this.Icon = XmppImages.UltimateIco;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
