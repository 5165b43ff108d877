namespace NorveNex.GuiControls
{
    partial class PreferencesWindow
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferencesWindow));
            this.lblTurnMicOn = new System.Windows.Forms.Label();
            this.comboTurnMicOn = new System.Windows.Forms.ComboBox();
            this.lblSourceLang = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.OK_Button = new System.Windows.Forms.Button();
            this.combotemp = new System.Windows.Forms.ComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.comboSourceLang = new ImageComboBox.ImageComboBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.RichTextBox1 = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.comboVideo = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.imgVideo = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVideo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTurnMicOn
            // 
            this.lblTurnMicOn.Location = new System.Drawing.Point(8, 71);
            this.lblTurnMicOn.Name = "lblTurnMicOn";
            this.lblTurnMicOn.Size = new System.Drawing.Size(143, 27);
            this.lblTurnMicOn.TabIndex = 0;
            this.lblTurnMicOn.Text = "Select Sound Card (Primary Sound Card Suggested)";
            // 
            // comboTurnMicOn
            // 
            this.comboTurnMicOn.Font = new System.Drawing.Font("Verdana", 9.267326F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboTurnMicOn.FormattingEnabled = true;
            this.comboTurnMicOn.Location = new System.Drawing.Point(157, 71);
            this.comboTurnMicOn.Name = "comboTurnMicOn";
            this.comboTurnMicOn.Size = new System.Drawing.Size(251, 22);
            this.comboTurnMicOn.TabIndex = 2;
            // 
            // lblSourceLang
            // 
            this.lblSourceLang.AutoSize = true;
            this.lblSourceLang.Location = new System.Drawing.Point(8, 126);
            this.lblSourceLang.Name = "lblSourceLang";
            this.lblSourceLang.Size = new System.Drawing.Size(92, 13);
            this.lblSourceLang.TabIndex = 0;
            this.lblSourceLang.Text = "Source Language";
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel4.BackgroundImage")));
            this.panel4.Controls.Add(this.Cancel_Button);
            this.panel4.Controls.Add(this.OK_Button);
            this.panel4.Controls.Add(this.combotemp);
            this.panel4.Location = new System.Drawing.Point(0, 264);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(538, 52);
            this.panel4.TabIndex = 22;
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Cancel_Button.BackColor = System.Drawing.Color.Transparent;
            this.Cancel_Button.BackgroundImage = global::NorveNex.GuiControls.Properties.Resources.Cancel_normal;
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_Button.FlatAppearance.BorderSize = 0;
            this.Cancel_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cancel_Button.Location = new System.Drawing.Point(419, 7);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new System.Drawing.Size(102, 36);
            this.Cancel_Button.TabIndex = 1;
            this.Cancel_Button.UseVisualStyleBackColor = false;
            this.Cancel_Button.Click += new System.EventHandler(this.Cancel_Button_Click);
            this.Cancel_Button.MouseLeave += new System.EventHandler(this.Cancel_Button_MouseLeave);
            this.Cancel_Button.MouseHover += new System.EventHandler(this.Cancel_Button_MouseHover);
            // 
            // OK_Button
            // 
            this.OK_Button.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.OK_Button.BackColor = System.Drawing.Color.Transparent;
            this.OK_Button.BackgroundImage = global::NorveNex.GuiControls.Properties.Resources.ok_normal;
            this.OK_Button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_Button.FlatAppearance.BorderSize = 0;
            this.OK_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.OK_Button.Location = new System.Drawing.Point(308, 7);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new System.Drawing.Size(102, 36);
            this.OK_Button.TabIndex = 2;
            this.OK_Button.UseVisualStyleBackColor = false;
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            this.OK_Button.MouseLeave += new System.EventHandler(this.OK_Button_MouseLeave);
            this.OK_Button.MouseHover += new System.EventHandler(this.OK_Button_MouseHover);
            // 
            // combotemp
            // 
            this.combotemp.FormattingEnabled = true;
            this.combotemp.Items.AddRange(new object[] {
            "US English",
            "UK English",
            "Aus English",
            "US Spanish",
            "Mexican Spanish",
            "Euro Spanish",
            "Euro French",
            "Canadian French",
            "Italian",
            "German",
            "Mandarin Chinese",
            "Cantonese Chinese",
            "Taiwanese Mandarin",
            "Korean",
            "Japanese",
            "Dutch",
            "Norwegian",
            "Swedish",
            "Danish",
            "Polish",
            "Portugese",
            "Russian",
            "Afrikaans",
            "Albanian",
            "Arabic",
            "Armenian",
            "Azerbaijani",
            "Basque",
            "Belarusian",
            "Bengali",
            "Bulgarian",
            "Catallian",
            "Croatian",
            "Czech",
            "Estonian",
            "Filipino",
            "Finnish",
            "Galacian",
            "Georgian",
            "Greek",
            "Gujarati",
            "Haitian Creole",
            "Hebrew",
            "Hindi",
            "Hungarian",
            "Icelandic",
            "Indonesian",
            "Irish",
            "Kannada",
            "Latin",
            "Latvian",
            "Lithunian",
            "Macedonian",
            "Malay",
            "Maltese",
            "Persian",
            "Romanian",
            "Serbian",
            "Slovak",
            "Slovenian",
            "Swahili",
            "Tamil",
            "Tatar",
            "Telugu",
            "Thai",
            "Turkish",
            "Ukrainian",
            "Urdu",
            "Vietnamese",
            "Welsh",
            "Yiddish"});
            this.combotemp.Location = new System.Drawing.Point(54, 16);
            this.combotemp.Name = "combotemp";
            this.combotemp.Size = new System.Drawing.Size(121, 21);
            this.combotemp.TabIndex = 23;
            this.combotemp.Visible = false;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel5.BackgroundImage")));
            this.panel5.Controls.Add(this.label2);
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(544, 44);
            this.panel5.TabIndex = 21;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label2.Location = new System.Drawing.Point(71, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 17);
            this.label2.TabIndex = 15;
            this.label2.Text = "Preferences";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = global::NorveNex.GuiControls.Properties.Resources.logo2;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(8, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(52, 52);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 17;
            this.pictureBox1.TabStop = false;
            // 
            // comboSourceLang
            // 
            this.comboSourceLang.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comboSourceLang.Font = new System.Drawing.Font("Verdana", 9.267326F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboSourceLang.ImageList = null;
            this.comboSourceLang.Indent = 0;
            this.comboSourceLang.ItemHeight = 15;
            this.comboSourceLang.Location = new System.Drawing.Point(157, 126);
            this.comboSourceLang.Name = "comboSourceLang";
            this.comboSourceLang.Size = new System.Drawing.Size(190, 21);
            this.comboSourceLang.TabIndex = 24;
            this.comboSourceLang.SelectedIndexChanged += new System.EventHandler(this.comboSourceLang_SelectedIndexChanged);
            // 
            // button3
            // 
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Image = global::NorveNex.GuiControls.Properties.Resources.play_normal;
            this.button3.Location = new System.Drawing.Point(497, 196);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(25, 24);
            this.button3.TabIndex = 56;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.button3.MouseLeave += new System.EventHandler(this.button3_MouseLeave);
            this.button3.MouseHover += new System.EventHandler(this.button3_MouseHover);
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = global::NorveNex.GuiControls.Properties.Resources.mic_normal2;
            this.button1.Location = new System.Drawing.Point(497, 164);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(25, 24);
            this.button1.TabIndex = 55;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
            this.button1.MouseHover += new System.EventHandler(this.button1_MouseHover);
            // 
            // RichTextBox1
            // 
            this.RichTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RichTextBox1.Font = new System.Drawing.Font("Verdana", 7.841584F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RichTextBox1.Location = new System.Drawing.Point(157, 159);
            this.RichTextBox1.Name = "RichTextBox1";
            this.RichTextBox1.Size = new System.Drawing.Size(334, 68);
            this.RichTextBox1.TabIndex = 54;
            this.RichTextBox1.Text = global::NorveNex.GuiControls.Properties.Resources.Source_lang;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 162);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 48);
            this.label1.TabIndex = 57;
            this.label1.Text = "Press Record then speak  Press stop to test Mic";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.BackColor = System.Drawing.Color.Transparent;
            this.radioButton2.Font = new System.Drawing.Font("Verdana", 7.841584F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton2.Location = new System.Drawing.Point(207, 239);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(40, 17);
            this.radioButton2.TabIndex = 59;
            this.radioButton2.Text = "off";
            this.radioButton2.UseVisualStyleBackColor = false;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.BackColor = System.Drawing.Color.Transparent;
            this.radioButton1.Font = new System.Drawing.Font("Verdana", 7.841584F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton1.Location = new System.Drawing.Point(160, 239);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(39, 17);
            this.radioButton1.TabIndex = 58;
            this.radioButton1.Text = "on";
            this.radioButton1.UseVisualStyleBackColor = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 239);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 13);
            this.label3.TabIndex = 60;
            this.label3.Text = "Auto Detect Language";
            // 
            // comboVideo
            // 
            this.comboVideo.Font = new System.Drawing.Font("Verdana", 9.267326F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboVideo.FormattingEnabled = true;
            this.comboVideo.Location = new System.Drawing.Point(157, 99);
            this.comboVideo.Name = "comboVideo";
            this.comboVideo.Size = new System.Drawing.Size(251, 22);
            this.comboVideo.TabIndex = 62;
            this.comboVideo.SelectedIndexChanged += new System.EventHandler(this.comboVideo_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 102);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(143, 17);
            this.label4.TabIndex = 61;
            this.label4.Text = "Video";
            // 
            // imgVideo
            // 
            this.imgVideo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imgVideo.Location = new System.Drawing.Point(418, 71);
            this.imgVideo.Name = "imgVideo";
            this.imgVideo.Size = new System.Drawing.Size(102, 76);
            this.imgVideo.TabIndex = 63;
            this.imgVideo.TabStop = false;
            // 
            // PreferencesWindow
            // 
            this.AcceptButton = this.OK_Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new System.Drawing.Size(536, 317);
            this.Controls.Add(this.imgVideo);
            this.Controls.Add(this.comboVideo);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.RichTextBox1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.comboSourceLang);
            this.Controls.Add(this.comboTurnMicOn);
            this.Controls.Add(this.lblSourceLang);
            this.Controls.Add(this.lblTurnMicOn);
            this.Controls.Add(this.panel5);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(552, 355);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(552, 355);
            this.Name = "PreferencesWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PreferencesWindow";
            this.Load += new System.EventHandler(this.PreferencesWindow_Load);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgVideo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTurnMicOn;
        private System.Windows.Forms.ComboBox comboTurnMicOn;
        private System.Windows.Forms.Label lblSourceLang;
        private System.Windows.Forms.Panel panel4;
        internal System.Windows.Forms.Button Cancel_Button;
        internal System.Windows.Forms.Button OK_Button;
        private System.Windows.Forms.Panel panel5;
        internal System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ComboBox combotemp;
        private ImageComboBox.ImageComboBox comboSourceLang;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button1;
        internal System.Windows.Forms.RichTextBox RichTextBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboVideo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox imgVideo;
        private System.Windows.Forms.Timer timer1;
    }
}
