namespace LAN_802._1x_configurator
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.cbInterface = new System.Windows.Forms.ComboBox();
            this.lb_interface = new System.Windows.Forms.Label();
            this.btn_run = new System.Windows.Forms.Button();
            this.lb_username = new System.Windows.Forms.Label();
            this.tb_nick = new System.Windows.Forms.TextBox();
            this.tb_pass = new System.Windows.Forms.TextBox();
            this.lb_password = new System.Windows.Forms.Label();
            this.lb_copyright = new System.Windows.Forms.Label();
            this.cb_advancedSettings = new System.Windows.Forms.CheckBox();
            this.gb_Advanced = new System.Windows.Forms.GroupBox();
            this.tb_domain = new System.Windows.Forms.TextBox();
            this.lb_domain = new System.Windows.Forms.Label();
            this.gb_credentials = new System.Windows.Forms.GroupBox();
            this.chb_ShowPw = new System.Windows.Forms.CheckBox();
            this.lb_info = new System.Windows.Forms.Label();
            this.gb_Progress = new System.Windows.Forms.GroupBox();
            this.preLoader = new System.Windows.Forms.Panel();
            this.lb_preloader = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.gb_Advanced.SuspendLayout();
            this.gb_credentials.SuspendLayout();
            this.preLoader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // cbInterface
            // 
            this.cbInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInterface.FormattingEnabled = true;
            this.cbInterface.Location = new System.Drawing.Point(9, 32);
            this.cbInterface.Name = "cbInterface";
            this.cbInterface.Size = new System.Drawing.Size(121, 21);
            this.cbInterface.TabIndex = 4;
            // 
            // lb_interface
            // 
            this.lb_interface.AutoSize = true;
            this.lb_interface.Location = new System.Drawing.Point(6, 16);
            this.lb_interface.Name = "lb_interface";
            this.lb_interface.Size = new System.Drawing.Size(54, 13);
            this.lb_interface.TabIndex = 2;
            this.lb_interface.Text = "Rozhraní:";
            // 
            // btn_run
            // 
            this.btn_run.Enabled = false;
            this.btn_run.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.btn_run.Location = new System.Drawing.Point(11, 167);
            this.btn_run.Name = "btn_run";
            this.btn_run.Size = new System.Drawing.Size(272, 33);
            this.btn_run.TabIndex = 2;
            this.btn_run.Text = "Spustit nastavení";
            this.btn_run.UseVisualStyleBackColor = true;
            this.btn_run.Click += new System.EventHandler(this.btn_run_Click);
            // 
            // lb_username
            // 
            this.lb_username.AutoSize = true;
            this.lb_username.Location = new System.Drawing.Point(8, 26);
            this.lb_username.Name = "lb_username";
            this.lb_username.Size = new System.Drawing.Size(96, 13);
            this.lb_username.TabIndex = 4;
            this.lb_username.Text = "Uživatelské jméno:";
            // 
            // tb_nick
            // 
            this.tb_nick.Location = new System.Drawing.Point(11, 42);
            this.tb_nick.Name = "tb_nick";
            this.tb_nick.Size = new System.Drawing.Size(171, 20);
            this.tb_nick.TabIndex = 0;
            this.tb_nick.TextChanged += new System.EventHandler(this.credentialsChecker);
            // 
            // tb_pass
            // 
            this.tb_pass.Location = new System.Drawing.Point(11, 85);
            this.tb_pass.Name = "tb_pass";
            this.tb_pass.Size = new System.Drawing.Size(171, 20);
            this.tb_pass.TabIndex = 1;
            this.tb_pass.UseSystemPasswordChar = true;
            this.tb_pass.TextChanged += new System.EventHandler(this.credentialsChecker);
            // 
            // lb_password
            // 
            this.lb_password.AutoSize = true;
            this.lb_password.Location = new System.Drawing.Point(8, 69);
            this.lb_password.Name = "lb_password";
            this.lb_password.Size = new System.Drawing.Size(37, 13);
            this.lb_password.TabIndex = 7;
            this.lb_password.Text = "Heslo:";
            // 
            // lb_copyright
            // 
            this.lb_copyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_copyright.AutoSize = true;
            this.lb_copyright.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_copyright.Location = new System.Drawing.Point(78, 243);
            this.lb_copyright.Name = "lb_copyright";
            this.lb_copyright.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lb_copyright.Size = new System.Drawing.Size(211, 13);
            this.lb_copyright.TabIndex = 9;
            this.lb_copyright.Text = "© zendavik 2019, v. 1.1.2, www.zendavik.example";
            this.lb_copyright.Click += new System.EventHandler(this.lb_copyright_Click);
            // 
            // cb_advancedSettings
            // 
            this.cb_advancedSettings.AutoSize = true;
            this.cb_advancedSettings.Location = new System.Drawing.Point(11, 209);
            this.cb_advancedSettings.Name = "cb_advancedSettings";
            this.cb_advancedSettings.Size = new System.Drawing.Size(123, 17);
            this.cb_advancedSettings.TabIndex = 3;
            this.cb_advancedSettings.Text = "Pokročílé nastavení";
            this.cb_advancedSettings.UseVisualStyleBackColor = true;
            this.cb_advancedSettings.CheckedChanged += new System.EventHandler(this.cb_advancedSettings_CheckedChanged);
            // 
            // gb_Advanced
            // 
            this.gb_Advanced.Controls.Add(this.tb_domain);
            this.gb_Advanced.Controls.Add(this.lb_domain);
            this.gb_Advanced.Controls.Add(this.lb_interface);
            this.gb_Advanced.Controls.Add(this.cbInterface);
            this.gb_Advanced.Location = new System.Drawing.Point(12, 229);
            this.gb_Advanced.Name = "gb_Advanced";
            this.gb_Advanced.Size = new System.Drawing.Size(272, 72);
            this.gb_Advanced.TabIndex = 16;
            this.gb_Advanced.TabStop = false;
            this.gb_Advanced.Visible = false;
            // 
            // tb_domain
            // 
            this.tb_domain.Location = new System.Drawing.Point(150, 33);
            this.tb_domain.Name = "tb_domain";
            this.tb_domain.Size = new System.Drawing.Size(105, 20);
            this.tb_domain.TabIndex = 5;
            this.tb_domain.Text = "Skola";
            // 
            // lb_domain
            // 
            this.lb_domain.AutoSize = true;
            this.lb_domain.Location = new System.Drawing.Point(147, 16);
            this.lb_domain.Name = "lb_domain";
            this.lb_domain.Size = new System.Drawing.Size(50, 13);
            this.lb_domain.TabIndex = 5;
            this.lb_domain.Text = "Doména:";
            // 
            // gb_credentials
            // 
            this.gb_credentials.Controls.Add(this.chb_ShowPw);
            this.gb_credentials.Controls.Add(this.lb_info);
            this.gb_credentials.Controls.Add(this.lb_username);
            this.gb_credentials.Controls.Add(this.tb_nick);
            this.gb_credentials.Controls.Add(this.lb_password);
            this.gb_credentials.Controls.Add(this.tb_pass);
            this.gb_credentials.Location = new System.Drawing.Point(11, 12);
            this.gb_credentials.Name = "gb_credentials";
            this.gb_credentials.Size = new System.Drawing.Size(272, 149);
            this.gb_credentials.TabIndex = 0;
            this.gb_credentials.TabStop = false;
            this.gb_credentials.Text = "Uživatelské údaje";
            // 
            // chb_ShowPw
            // 
            this.chb_ShowPw.AutoSize = true;
            this.chb_ShowPw.Location = new System.Drawing.Point(188, 88);
            this.chb_ShowPw.Name = "chb_ShowPw";
            this.chb_ShowPw.Size = new System.Drawing.Size(64, 17);
            this.chb_ShowPw.TabIndex = 20;
            this.chb_ShowPw.Text = "Zobrazit";
            this.chb_ShowPw.UseVisualStyleBackColor = true;
            this.chb_ShowPw.CheckedChanged += new System.EventHandler(this.chb_ShowPw_CheckedChanged);
            // 
            // lb_info
            // 
            this.lb_info.AutoSize = true;
            this.lb_info.Location = new System.Drawing.Point(10, 114);
            this.lb_info.Name = "lb_info";
            this.lb_info.Size = new System.Drawing.Size(244, 26);
            this.lb_info.TabIndex = 19;
            this.lb_info.Text = "V průběhu procesu nastavování se může zobrazit \r\ndialog na zadání údajů, tento dialog ignorujte.";
            // 
            // gb_Progress
            // 
            this.gb_Progress.Location = new System.Drawing.Point(292, 12);
            this.gb_Progress.Name = "gb_Progress";
            this.gb_Progress.Size = new System.Drawing.Size(336, 211);
            this.gb_Progress.TabIndex = 18;
            this.gb_Progress.TabStop = false;
            this.gb_Progress.Text = "Aktuální stav";
            // 
            // preLoader
            // 
            this.preLoader.Controls.Add(this.lb_preloader);
            this.preLoader.Controls.Add(this.pictureBox1);
            this.preLoader.Controls.Add(this.pictureBox2);
            this.preLoader.Location = new System.Drawing.Point(9, 12);
            this.preLoader.Name = "preLoader";
            this.preLoader.Size = new System.Drawing.Size(275, 246);
            this.preLoader.TabIndex = 20;
            // 
            // lb_preloader
            // 
            this.lb_preloader.AutoSize = true;
            this.lb_preloader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            this.lb_preloader.Location = new System.Drawing.Point(16, 164);
            this.lb_preloader.Name = "lb_preloader";
            this.lb_preloader.Size = new System.Drawing.Size(242, 16);
            this.lb_preloader.TabIndex = 21;
            this.lb_preloader.Text = "Probíhá načítání, čekejte prosím...";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(51, 186);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(160, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 21;
            this.pictureBox1.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(65, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(128, 128);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 23;
            this.pictureBox2.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 263);
            this.Controls.Add(this.gb_credentials);
            this.Controls.Add(this.lb_copyright);
            this.Controls.Add(this.gb_Progress);
            this.Controls.Add(this.gb_Advanced);
            this.Controls.Add(this.cb_advancedSettings);
            this.Controls.Add(this.btn_run);
            this.Controls.Add(this.preLoader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LAN authentication configurator";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.gb_Advanced.ResumeLayout(false);
            this.gb_Advanced.PerformLayout();
            this.gb_credentials.ResumeLayout(false);
            this.gb_credentials.PerformLayout();
            this.preLoader.ResumeLayout(false);
            this.preLoader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ComboBox cbInterface;
        private System.Windows.Forms.Label lb_interface;
        private System.Windows.Forms.Button btn_run;
        private System.Windows.Forms.Label lb_username;
        private System.Windows.Forms.TextBox tb_nick;
        private System.Windows.Forms.TextBox tb_pass;
        private System.Windows.Forms.Label lb_password;
        private System.Windows.Forms.Label lb_copyright;
        private System.Windows.Forms.CheckBox cb_advancedSettings;
        private System.Windows.Forms.GroupBox gb_Advanced;
        private System.Windows.Forms.TextBox tb_domain;
        private System.Windows.Forms.Label lb_domain;
        private System.Windows.Forms.GroupBox gb_credentials;
        private System.Windows.Forms.GroupBox gb_Progress;
        private System.Windows.Forms.Label lb_info;
    }
}
