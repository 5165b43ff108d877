// Replacement for the MsgBoxCheck "don't show again" message box (part of the project's stubs/).
// It shows a small modal form with a check box; once checked, a registry value under
// HKEY_CURRENT_USER makes later calls return the given result without showing anything.
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace MsgBoxCheck
{
    public class MessageBox
    {
        public DialogResult Show(string regKey, string valueName, DialogResult dr, string checkText, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(regKey))
            {
                int stored;
                if (key != null && int.TryParse(Convert.ToString(key.GetValue(valueName)), out stored) && stored != 0)
                {
                    return dr;
                }
            }
            using (var form = new Form())
            {
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                Icon image = IconFor(icon);
                int left = image == null ? 12 : 56;
                if (image != null)
                {
                    form.Controls.Add(new PictureBox { Image = image.ToBitmap(), Location = new Point(12, 12), Size = new Size(32, 32) });
                }
                Size textSize = TextRenderer.MeasureText(text, form.Font, new Size(380, 0), TextFormatFlags.WordBreak);
                form.Controls.Add(new Label { Text = text, Location = new Point(left, 12), Size = textSize });
                var check = new CheckBox { Text = checkText, AutoSize = true, Location = new Point(left, Math.Max(44, 12 + textSize.Height) + 12) };
                form.Controls.Add(check);
                DialogResult[] results = ResultsFor(buttons);
                int width = Math.Max(left + Math.Max(textSize.Width, check.PreferredSize.Width) + 12, results.Length * 87 + 12);
                int y = check.Top + check.PreferredSize.Height + 12;
                int x = width;
                for (int i = results.Length - 1; i >= 0; i--)
                {
                    x -= 87;
                    // The caption is the DialogResult name, such as "OK", "Yes" or "Ignore", in
                    // English and without an access key. The system message box shows its own
                    // localized captions instead.
                    var button = new Button { Text = results[i].ToString(), DialogResult = results[i], Location = new Point(x, y), Size = new Size(75, 23) };
                    form.Controls.Add(button);
                    if (i == 0)
                    {
                        form.AcceptButton = button;
                    }
                    if (results[i] == DialogResult.Cancel || (results[i] == DialogResult.No && results.Length == 2))
                    {
                        form.CancelButton = button;
                    }
                }
                form.ClientSize = new Size(width, y + 35);
                // Closing with the title-bar button makes ShowDialog return Cancel for every
                // button set, and with YesNo the Esc key gives No. The system message box disables
                // its close button for YesNo and AbortRetryIgnore and ignores Esc there. So
                // callers of this stub can get Cancel or No in cases the system box never allows.
                DialogResult result = form.ShowDialog();
                if (check.Checked)
                {
                    using (RegistryKey key = Registry.CurrentUser.CreateSubKey(regKey))
                    {
                        key.SetValue(valueName, 1, RegistryValueKind.DWord);
                    }
                }
                return result;
            }
        }

        private static DialogResult[] ResultsFor(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel:
                    return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel:
                    return new[] { DialogResult.Retry, DialogResult.Cancel };
                default:
                    return new[] { DialogResult.OK };
            }
        }

        private static Icon IconFor(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    return SystemIcons.Error;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                case MessageBoxIcon.Warning:
                    return SystemIcons.Warning;
                case MessageBoxIcon.Information:
                    return SystemIcons.Information;
                default:
                    return null;
            }
        }
    }
}
