namespace NorveNex
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.Win32;

    /// <summary>
    /// The enterprise registration, opened only behind the licence check. It keeps the
    /// organisation in the registry, where Program reads it; an existing registration (mode 1)
    /// is shown but not changed.
    /// </summary>
    public class Form_Enterprise : Form
    {
        private string sendOnServer;
        private Label label_OrgId;
        private TextBox txtOrgId;
        private Button btn_Save;

        public Form_Enterprise(string orgId, string sendOnServer, int mode)
        {
            this.sendOnServer = sendOnServer;
            this.label_OrgId = new Label();
            this.txtOrgId = new TextBox();
            this.btn_Save = new Button();
            this.SuspendLayout();
            this.label_OrgId.AutoSize = true;
            this.label_OrgId.Location = new Point(20, 23);
            this.label_OrgId.Name = "label_OrgId";
            this.label_OrgId.Text = "Organisation ID";
            this.txtOrgId.Location = new Point(130, 20);
            this.txtOrgId.Name = "txtOrgId";
            this.txtOrgId.ReadOnly = mode == 1;
            this.txtOrgId.Size = new Size(180, 20);
            this.txtOrgId.Text = orgId;
            this.btn_Save.Enabled = mode != 1;
            this.btn_Save.Location = new Point(130, 55);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new Size(90, 26);
            this.btn_Save.Text = "Register";
            this.btn_Save.Click += new EventHandler(this.btn_Save_Click);
            this.ClientSize = new Size(330, 100);
            this.Controls.Add(this.label_OrgId);
            this.Controls.Add(this.txtOrgId);
            this.Controls.Add(this.btn_Save);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "Form_Enterprise";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Enterprise registration";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Program.RegistrationKey))
            {
                key.SetValue("org_id", txtOrgId.Text);
                key.SetValue("sendOnServer", sendOnServer);
            }
            this.Close();
        }
    }
}
