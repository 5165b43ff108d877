// Stand-in for the SoftwareLocker licence/trial checker (part of the project's stubs/).
// It shows a registration dialog that accepts no key at all and always reports a trial run;
// it never registers the product.
using System.Drawing;
using System.Windows.Forms;

namespace SoftwareLocker
{
    public class TrialMaker
    {
        public static string trila_Pro = "";

        /// <summary>
        /// The trial days, run count and password are ignored, so nothing is counted and the
        /// Expired result never occurs. SoftwareLocker's TrialMaker uses these values to track the
        /// trial period.
        /// </summary>
        public TrialMaker(string appName, int trialDays, int runs, string password)
        {
            AppName = appName;
        }

        public enum RunTypes
        {
            Trial,
            Full,
            Expired,
            UnKnown,
            RegisteredPro
        }

        public byte[] TripleDESKey
        {
            set { }
        }

        private string AppName { get; set; }

        public RunTypes ShowDialog()
        {
            using (var form = new Form())
            {
                form.Text = AppName + " - Registration";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ClientSize = new Size(340, 110);
                form.Controls.Add(new Label { Text = "Registration key:", Location = new Point(12, 15), AutoSize = true });
                var key = new TextBox { Location = new Point(12, 38), Width = 316 };
                var register = new Button { Text = "Register", Location = new Point(172, 75), Size = new Size(75, 23) };
                var close = new Button { Text = "Close", Location = new Point(253, 75), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
                register.Click += (s, e) => System.Windows.Forms.MessageBox.Show(form, "The key is not valid.", form.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                form.Controls.AddRange(new Control[] { key, register, close });
                form.AcceptButton = register;
                form.CancelButton = close;
                form.ShowDialog();
            }
            return RunTypes.Trial;
        }
    }
}
