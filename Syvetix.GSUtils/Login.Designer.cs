namespace SyvetixUtilities
{
	partial class Login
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
			this.txtChooseCompany = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cbServer = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cbCatalog = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cbUserName = new System.Windows.Forms.ComboBox();
			this.labPass = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.labWillUseAuth = new System.Windows.Forms.Label();
			this.txtUser = new System.Windows.Forms.TextBox();
			this.bOK = new System.Windows.Forms.Button();
			this.bCan = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtChooseCompany
			// 
			this.txtChooseCompany.BackColor = System.Drawing.SystemColors.Control;
			this.txtChooseCompany.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtChooseCompany.Location = new System.Drawing.Point(12, 9);
			this.txtChooseCompany.Name = "txtChooseCompany";
			this.txtChooseCompany.ReadOnly = true;
			this.txtChooseCompany.Size = new System.Drawing.Size(220, 13);
			this.txtChooseCompany.TabIndex = 0;
			this.txtChooseCompany.TabStop = false;
			this.txtChooseCompany.Text = "Choose the server and company to connect to.";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 35);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Server:";
			// 
			// cbServer
			// 
			this.cbServer.Location = new System.Drawing.Point(90, 32);
			this.cbServer.Name = "cbServer";
			this.cbServer.Size = new System.Drawing.Size(182, 21);
			this.cbServer.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 62);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Company:";
			// 
			// cbCatalog
			// 
			this.cbCatalog.Location = new System.Drawing.Point(90, 59);
			this.cbCatalog.Name = "cbCatalog";
			this.cbCatalog.Size = new System.Drawing.Size(182, 21);
			this.cbCatalog.TabIndex = 4;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 89);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(32, 13);
			this.label4.TabIndex = 5;
			this.label4.Text = "User:";
			// 
			// cbUserName
			// 
			this.cbUserName.Location = new System.Drawing.Point(90, 86);
			this.cbUserName.Name = "cbUserName";
			this.cbUserName.Size = new System.Drawing.Size(182, 21);
			this.cbUserName.TabIndex = 6;
			this.cbUserName.TextChanged += new System.EventHandler(this.cbUserName_TextChanged);
			// 
			// labPass
			// 
			this.labPass.AutoSize = true;
			this.labPass.Location = new System.Drawing.Point(12, 116);
			this.labPass.Name = "labPass";
			this.labPass.Size = new System.Drawing.Size(56, 13);
			this.labPass.TabIndex = 7;
			this.labPass.Text = "Password:";
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(90, 113);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(182, 20);
			this.txtPassword.TabIndex = 8;
			// 
			// labWillUseAuth
			// 
			this.labWillUseAuth.AutoSize = true;
			this.labWillUseAuth.Location = new System.Drawing.Point(12, 116);
			this.labWillUseAuth.Name = "labWillUseAuth";
			this.labWillUseAuth.Size = new System.Drawing.Size(71, 13);
			this.labWillUseAuth.TabIndex = 9;
			this.labWillUseAuth.Text = "Connects as:";
			this.labWillUseAuth.Visible = false;
			// 
			// txtUser
			// 
			this.txtUser.Location = new System.Drawing.Point(90, 113);
			this.txtUser.Name = "txtUser";
			this.txtUser.ReadOnly = true;
			this.txtUser.Size = new System.Drawing.Size(182, 20);
			this.txtUser.TabIndex = 10;
			this.txtUser.TabStop = false;
			this.txtUser.Visible = false;
			// 
			// bOK
			// 
			this.bOK.Location = new System.Drawing.Point(116, 145);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(75, 23);
			this.bOK.TabIndex = 11;
			this.bOK.Text = "OK";
			this.bOK.UseVisualStyleBackColor = true;
			this.bOK.Click += new System.EventHandler(this.bOK_Click);
			// 
			// bCan
			// 
			this.bCan.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCan.Location = new System.Drawing.Point(197, 145);
			this.bCan.Name = "bCan";
			this.bCan.Size = new System.Drawing.Size(75, 23);
			this.bCan.TabIndex = 12;
			this.bCan.Text = "Cancel";
			this.bCan.UseVisualStyleBackColor = true;
			// 
			// Login
			// 
			this.AcceptButton = this.bOK;
			this.CancelButton = this.bCan;
			this.ClientSize = new System.Drawing.Size(284, 180);
			this.Controls.Add(this.bCan);
			this.Controls.Add(this.bOK);
			this.Controls.Add(this.txtUser);
			this.Controls.Add(this.labWillUseAuth);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.labPass);
			this.Controls.Add(this.cbUserName);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.cbCatalog);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cbServer);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtChooseCompany);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Login";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Login";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		protected System.Windows.Forms.TextBox txtChooseCompany;
		protected System.Windows.Forms.Label label1;
		protected System.Windows.Forms.ComboBox cbServer;
		protected System.Windows.Forms.Label label2;
		protected System.Windows.Forms.ComboBox cbCatalog;
		protected System.Windows.Forms.Label label4;
		protected System.Windows.Forms.ComboBox cbUserName;
		protected System.Windows.Forms.Label labPass;
		protected System.Windows.Forms.TextBox txtPassword;
		protected System.Windows.Forms.Label labWillUseAuth;
		protected System.Windows.Forms.TextBox txtUser;
		protected System.Windows.Forms.Button bOK;
		protected System.Windows.Forms.Button bCan;
	}
}
