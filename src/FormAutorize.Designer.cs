namespace ImpulseVision
{
    partial class FormAutorize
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.RPanelAutorize = new RPanel();
            this.LblTitle = new System.Windows.Forms.Label();
            this.TbxLogin = new EgoldsGoogleTextBox();
            this.TbxPassword = new EgoldsGoogleTextBox();
            this.BtnLogin = new System.Windows.Forms.Button();
            this.RPanelAutorize.SuspendLayout();
            this.SuspendLayout();
            // 
            // RPanelAutorize
            // 
            this.RPanelAutorize.BackColor = System.Drawing.Color.FromArgb(73, 104, 112);
            this.RPanelAutorize.Controls.Add(this.LblTitle);
            this.RPanelAutorize.ForeColor = System.Drawing.Color.White;
            this.RPanelAutorize.Location = new System.Drawing.Point(3, 3);
            this.RPanelAutorize.Name = "RPanelAutorize";
            this.RPanelAutorize.RippleColor = System.Drawing.Color.Black;
            this.RPanelAutorize.RoundingEnable = true;
            this.RPanelAutorize.Size = new System.Drawing.Size(314, 25);
            this.RPanelAutorize.TabIndex = 0;
            this.RPanelAutorize.UseRippleEffect = true;
            // 
            // LblTitle
            // 
            this.LblTitle.BackColor = System.Drawing.Color.Transparent;
            this.LblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblTitle.Font = new System.Drawing.Font("Segoe UI Variable Small Semibol", 12F, System.Drawing.FontStyle.Bold);
            this.LblTitle.ForeColor = System.Drawing.Color.White;
            this.LblTitle.Name = "LblTitle";
            this.LblTitle.Text = "<Авторизация>";
            this.LblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // TbxLogin
            // 
            this.TbxLogin.BackColor = System.Drawing.Color.FromArgb(253, 255, 252);
            this.TbxLogin.BorderColor = System.Drawing.Color.FromArgb(137, 60, 143);
            this.TbxLogin.BorderColorNotActive = System.Drawing.Color.FromArgb(124, 136, 144);
            this.TbxLogin.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TbxLogin.Font = new System.Drawing.Font("Segoe UI Variable Small Semibol", 12F, System.Drawing.FontStyle.Bold);
            this.TbxLogin.ForeColor = System.Drawing.Color.Black;
            this.TbxLogin.Location = new System.Drawing.Point(12, 40);
            this.TbxLogin.Name = "TbxLogin";
            this.TbxLogin.Size = new System.Drawing.Size(296, 40);
            this.TbxLogin.TabIndex = 1;
            this.TbxLogin.TextPreview = "Логин";
            // 
            // TbxPassword
            // 
            this.TbxPassword.BackColor = System.Drawing.Color.FromArgb(253, 255, 252);
            this.TbxPassword.BorderColor = System.Drawing.Color.FromArgb(137, 60, 143);
            this.TbxPassword.BorderColorNotActive = System.Drawing.Color.FromArgb(124, 136, 144);
            this.TbxPassword.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TbxPassword.Font = new System.Drawing.Font("Segoe UI Variable Small Semibol", 12F, System.Drawing.FontStyle.Bold);
            this.TbxPassword.ForeColor = System.Drawing.Color.Black;
            this.TbxPassword.Location = new System.Drawing.Point(12, 88);
            this.TbxPassword.Name = "TbxPassword";
            this.TbxPassword.Size = new System.Drawing.Size(296, 40);
            this.TbxPassword.TabIndex = 2;
            this.TbxPassword.TextPreview = "Пароль";
            this.TbxPassword.UseSystemPasswordChar = true;
            // 
            // BtnLogin
            // 
            this.BtnLogin.BackColor = System.Drawing.Color.FromArgb(124, 136, 144);
            this.BtnLogin.Font = new System.Drawing.Font("Segoe UI Variable Small Semibol", 12F, System.Drawing.FontStyle.Bold);
            this.BtnLogin.ForeColor = System.Drawing.Color.FromArgb(246, 255, 248);
            this.BtnLogin.Location = new System.Drawing.Point(12, 140);
            this.BtnLogin.Name = "BtnLogin";
            this.BtnLogin.Size = new System.Drawing.Size(296, 35);
            this.BtnLogin.TabIndex = 3;
            this.BtnLogin.Text = "Войти";
            this.BtnLogin.UseVisualStyleBackColor = false;
            this.BtnLogin.Click += new System.EventHandler(this.BtnLogin_Click);
            // 
            // FormAutorize
            // 
            this.AcceptButton = this.BtnLogin;
            this.BackColor = System.Drawing.Color.FromArgb(253, 255, 252);
            this.ClientSize = new System.Drawing.Size(320, 190);
            this.Controls.Add(this.BtnLogin);
            this.Controls.Add(this.TbxPassword);
            this.Controls.Add(this.TbxLogin);
            this.Controls.Add(this.RPanelAutorize);
            this.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormAutorize";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ImpulseVision - вход";
            this.RPanelAutorize.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private RPanel RPanelAutorize;
        private System.Windows.Forms.Label LblTitle;
        private EgoldsGoogleTextBox TbxLogin;
        private EgoldsGoogleTextBox TbxPassword;
        private System.Windows.Forms.Button BtnLogin;
    }
}
