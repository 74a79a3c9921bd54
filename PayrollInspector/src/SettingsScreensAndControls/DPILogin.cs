/*
 * A login dialog built on Login that adds a "Proxy" link, which opens a ProxyForm dialog. The
 * constructor first adds the link via InitializeComponent, then shifts every other control down 12
 * pixels to make room for the link at the top.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyvetixUtilities;

namespace Syvetix.PayrollInspector.SettingsScreensAndControls
{
    public class DPILogin : Login
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.LinkLabel llProxy;

        public DPILogin(bool showWindowsAuthOption, string yourApplicationDataDirectory = null)
            : base(showWindowsAuthOption, yourApplicationDataDirectory)
        {
            InitializeComponent();

            // Runs after InitializeComponent so the link is already in Controls and can be
            // recognized by name and left in place.
            MoveAllControlsDown();
        }
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ProxyForm f = new ProxyForm();
            // Modal, so the login form waits until the proxy form closes.
            f.ShowDialog();
        }

        private void MoveAllControlsDown()
        {
            foreach (Control c in Controls)
            {
                // The link is matched by its Name string, so renaming it in the designer would
                // make it move too. Any other control at Y=20, for example, ends up at Y=32.
                if (c.Name != "llProxy")
                {
                    c.Location = new Point(c.Location.X, c.Location.Y + 12);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.llProxy = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // llProxy
            // 
            this.llProxy.AutoSize = true;
            this.llProxy.Location = new System.Drawing.Point(239, 5);
            this.llProxy.Name = "llProxy";
            this.llProxy.Size = new System.Drawing.Size(33, 13);
            this.llProxy.TabIndex = 13;
            this.llProxy.TabStop = true;
            this.llProxy.Text = "Proxy";
            this.llProxy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // DPILogin
            // 
            this.ClientSize = new System.Drawing.Size(284, 197);
            this.Controls.Add(this.llProxy);
            this.Name = "DPILogin";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.labPass, 0);
            this.Controls.SetChildIndex(this.bOK, 0);
            this.Controls.SetChildIndex(this.bCan, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.cbServer, 0);
            this.Controls.SetChildIndex(this.cbCatalog, 0);
            this.Controls.SetChildIndex(this.cbUserName, 0);
            this.Controls.SetChildIndex(this.labWillUseAuth, 0);
            this.Controls.SetChildIndex(this.txtChooseCompany, 0);
            this.Controls.SetChildIndex(this.txtPassword, 0);
            this.Controls.SetChildIndex(this.txtUser, 0);
            this.Controls.SetChildIndex(this.llProxy, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
