namespace Syvetix.PayrollInspector.SettingsScreensAndControls
{
    partial class ProxySettingsControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labTitle = new System.Windows.Forms.Label();
            this.labStatus = new System.Windows.Forms.Label();
            this.llEdit = new System.Windows.Forms.LinkLabel();
            this.chkUseProxy = new System.Windows.Forms.CheckBox();
            this.labAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.labPort = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.labUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.labPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.bTest = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.labResult = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.Font = new System.Drawing.Font("Cambria", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labTitle.ForeColor = System.Drawing.Color.Black;
            this.labTitle.Location = new System.Drawing.Point(30, 6);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(97, 15);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "Proxy Settings";
            // 
            // labStatus
            // 
            this.labStatus.ForeColor = System.Drawing.Color.Black;
            this.labStatus.Location = new System.Drawing.Point(190, 8);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new System.Drawing.Size(400, 13);
            this.labStatus.TabIndex = 1;
            // 
            // llEdit
            // 
            this.llEdit.AutoSize = true;
            this.llEdit.Location = new System.Drawing.Point(141, 8);
            this.llEdit.Name = "llEdit";
            this.llEdit.Size = new System.Drawing.Size(44, 13);
            this.llEdit.TabIndex = 2;
            this.llEdit.TabStop = true;
            this.llEdit.Text = "Change";
            this.llEdit.Visible = false;
            this.llEdit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llEdit_LinkClicked);
            // 
            // chkUseProxy
            // 
            this.chkUseProxy.AutoSize = true;
            this.chkUseProxy.Location = new System.Drawing.Point(164, 40);
            this.chkUseProxy.Name = "chkUseProxy";
            this.chkUseProxy.Size = new System.Drawing.Size(121, 17);
            this.chkUseProxy.TabIndex = 3;
            this.chkUseProxy.Text = "Use a proxy server";
            this.chkUseProxy.UseVisualStyleBackColor = true;
            this.chkUseProxy.CheckedChanged += new System.EventHandler(this.chkUseProxy_CheckedChanged);
            // 
            // labAddress
            // 
            this.labAddress.AutoSize = true;
            this.labAddress.Location = new System.Drawing.Point(113, 68);
            this.labAddress.Name = "labAddress";
            this.labAddress.Size = new System.Drawing.Size(45, 13);
            this.labAddress.TabIndex = 4;
            this.labAddress.Text = "Address";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(164, 65);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(200, 20);
            this.txtAddress.TabIndex = 5;
            // 
            // labPort
            // 
            this.labPort.AutoSize = true;
            this.labPort.Location = new System.Drawing.Point(372, 68);
            this.labPort.Name = "labPort";
            this.labPort.Size = new System.Drawing.Size(26, 13);
            this.labPort.TabIndex = 6;
            this.labPort.Text = "Port";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(404, 65);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(50, 20);
            this.txtPort.TabIndex = 7;
            // 
            // labUserName
            // 
            this.labUserName.AutoSize = true;
            this.labUserName.Location = new System.Drawing.Point(98, 94);
            this.labUserName.Name = "labUserName";
            this.labUserName.Size = new System.Drawing.Size(60, 13);
            this.labUserName.TabIndex = 8;
            this.labUserName.Text = "User Name";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(164, 91);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(180, 20);
            this.txtUserName.TabIndex = 9;
            // 
            // labPassword
            // 
            this.labPassword.AutoSize = true;
            this.labPassword.Location = new System.Drawing.Point(105, 120);
            this.labPassword.Name = "labPassword";
            this.labPassword.Size = new System.Drawing.Size(53, 13);
            this.labPassword.TabIndex = 10;
            this.labPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(164, 117);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(180, 20);
            this.txtPassword.TabIndex = 11;
            // 
            // bTest
            // 
            this.bTest.Location = new System.Drawing.Point(164, 146);
            this.bTest.Name = "bTest";
            this.bTest.Size = new System.Drawing.Size(100, 23);
            this.bTest.TabIndex = 12;
            this.bTest.Text = "Test and Save";
            this.bTest.UseVisualStyleBackColor = true;
            this.bTest.Click += new System.EventHandler(this.bTest_Click);
            // 
            // bCancel
            // 
            this.bCancel.Location = new System.Drawing.Point(270, 146);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 13;
            this.bCancel.Text = "Cancel";
            this.bCancel.UseVisualStyleBackColor = true;
            this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
            // 
            // labResult
            // 
            this.labResult.Location = new System.Drawing.Point(161, 176);
            this.labResult.Name = "labResult";
            this.labResult.Size = new System.Drawing.Size(300, 26);
            this.labResult.TabIndex = 14;
            // 
            // ProxySettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labResult);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bTest);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.labPassword);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.labUserName);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.labPort);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.labAddress);
            this.Controls.Add(this.chkUseProxy);
            this.Controls.Add(this.llEdit);
            this.Controls.Add(this.labStatus);
            this.Controls.Add(this.labTitle);
            this.Name = "ProxySettingsControl";
            this.Size = new System.Drawing.Size(658, 206);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.Label labStatus;
        private System.Windows.Forms.LinkLabel llEdit;
        private System.Windows.Forms.CheckBox chkUseProxy;
        private System.Windows.Forms.Label labAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label labPort;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Label labUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label labPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button bTest;
        private System.Windows.Forms.Button bCancel;
        private System.Windows.Forms.Label labResult;
    }
}
