using System;
using System.Drawing;
using System.Windows.Forms;
using NorveNex.GuiControls.Properties;
using Message = jabber.protocol.client.Message;

namespace NorveNex.GuiControls
{
    /// <summary>
    /// The incoming-call prompt. Accept answers OK, Decline answers No, and a call left
    /// unanswered for NoAnswerSeconds answers Abort; the answer carries the call request.
    /// </summary>
    public class CallWindow : Form
    {
        public const int NoAnswerSeconds = 30;

        public event EventHandler<CallEventArgs> CallAnswered;

        private Message request;
        private Label label_Caller;
        private Button btn_Accept;
        private Button btn_Decline;
        private System.Windows.Forms.Timer timer_NoAnswer;

        public CallWindow(Message msg, string caller)
        {
            InitializeComponent();
            request = msg;
            label_Caller.Text = caller + " is calling you.";
            timer_NoAnswer.Start();
        }

        private void InitializeComponent()
        {
            this.label_Caller = new Label();
            this.btn_Accept = new Button();
            this.btn_Decline = new Button();
            this.timer_NoAnswer = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            this.label_Caller.BackColor = Color.Transparent;
            this.label_Caller.Font = new Font("Verdana", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_Caller.Location = new Point(12, 20);
            this.label_Caller.Name = "label_Caller";
            this.label_Caller.Size = new Size(276, 40);
            this.label_Caller.TextAlign = ContentAlignment.MiddleCenter;
            this.btn_Accept.BackgroundImage = Resources.butt_accept;
            this.btn_Accept.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_Accept.Location = new Point(40, 76);
            this.btn_Accept.Name = "btn_Accept";
            this.btn_Accept.Size = new Size(100, 32);
            this.btn_Accept.Text = "Accept";
            this.btn_Accept.Click += new EventHandler(this.btn_Accept_Click);
            this.btn_Decline.BackgroundImage = Resources.butt_decline;
            this.btn_Decline.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_Decline.Location = new Point(160, 76);
            this.btn_Decline.Name = "btn_Decline";
            this.btn_Decline.Size = new Size(100, 32);
            this.btn_Decline.Text = "Decline";
            this.btn_Decline.Click += new EventHandler(this.btn_Decline_Click);
            this.timer_NoAnswer.Interval = NoAnswerSeconds * 1000;
            this.timer_NoAnswer.Tick += new EventHandler(this.timer_NoAnswer_Tick);
            this.BackgroundImage = Resources.callwindow;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(300, 124);
            this.ControlBox = false;
            this.Controls.Add(this.label_Caller);
            this.Controls.Add(this.btn_Accept);
            this.Controls.Add(this.btn_Decline);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "CallWindow";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Incoming call";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer_NoAnswer.Stop();
            base.OnFormClosed(e);
        }

        private void Answer(DialogResult result)
        {
            Close();
            if (CallAnswered != null)
            {
                CallAnswered(this, new CallEventArgs(request, result));
            }
        }

        private void btn_Accept_Click(object sender, EventArgs e)
        {
            Answer(DialogResult.OK);
        }

        private void btn_Decline_Click(object sender, EventArgs e)
        {
            Answer(DialogResult.No);
        }

        private void timer_NoAnswer_Tick(object sender, EventArgs e)
        {
            Answer(DialogResult.Abort);
        }
    }
}
