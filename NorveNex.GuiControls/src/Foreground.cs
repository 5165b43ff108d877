using System;
using System.Drawing;
using System.Windows.Forms;

namespace NorveNex.GuiControls
{
    /// <summary>
    /// The overlay shown over a window while its microphone records: the flag of the language
    /// being spoken and a button that ends the recording.
    /// </summary>
    public class Foreground : Form
    {
        public delegate void MicOffHandler(object sender, MicOffEventArgs e);

        public event MicOffHandler MicOffUpdated;

        private PictureBox pictureFlag;
        private Label label_Speak;
        private Button btn_Stop;

        public Foreground()
        {
            InitializeComponent();
        }

        public Image flagimage
        {
            get { return pictureFlag.Image; }
            set { pictureFlag.Image = value; }
        }

        private void InitializeComponent()
        {
            this.pictureFlag = new PictureBox();
            this.label_Speak = new Label();
            this.btn_Stop = new Button();
            this.SuspendLayout();
            this.pictureFlag.Location = new Point(62, 10);
            this.pictureFlag.Name = "pictureFlag";
            this.pictureFlag.Size = new Size(76, 76);
            this.pictureFlag.SizeMode = PictureBoxSizeMode.StretchImage;
            this.label_Speak.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_Speak.Location = new Point(0, 92);
            this.label_Speak.Name = "label_Speak";
            this.label_Speak.Size = new Size(200, 20);
            this.label_Speak.Text = "Speak now...";
            this.label_Speak.TextAlign = ContentAlignment.MiddleCenter;
            this.btn_Stop.Location = new Point(50, 118);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new Size(100, 26);
            this.btn_Stop.Text = "Stop";
            this.btn_Stop.Click += new EventHandler(this.btn_Stop_Click);
            this.BackColor = Color.White;
            this.ClientSize = new Size(200, 154);
            this.Controls.Add(this.pictureFlag);
            this.Controls.Add(this.label_Speak);
            this.Controls.Add(this.btn_Stop);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Foreground";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
        }

        private void btn_Stop_Click(object sender, EventArgs e)
        {
            if (MicOffUpdated != null)
            {
                MicOffUpdated(this, new MicOffEventArgs(DialogResult.OK));
            }
        }
    }

    /// <summary>
    /// The overlay's answer; OK ends the recording.
    /// </summary>
    public class MicOffEventArgs : EventArgs
    {
        DialogResult frmresult;
        public MicOffEventArgs(DialogResult frmrst)
        {
            this.frmresult = frmrst;
        }
        public DialogResult FrmResult
        {
            get { return this.frmresult; }
        }
    }
}
