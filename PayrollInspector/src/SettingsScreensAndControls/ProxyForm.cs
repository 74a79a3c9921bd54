/*
 * Shows a proxy settings control in its own centered window and ties the two lifetimes together.
 * Disposing the control closes the window, and closing the window without validated settings calls
 * the control's Reset.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Syvetix.PayrollInspector.SettingsScreensAndControls
{
    public class ProxyForm : System.Windows.Forms.Form
    {

        private ProxySettingsControl proxySettingsControl;
        private System.ComponentModel.IContainer components;


        public ProxyForm()
        {
            InitializeComponent();
            proxySettingsControl.IsEmbedded = false;
        }

        /// <summary>
        /// InitializeComponent wires this to the control's Disposed event, so disposing the control
        /// also closes the form.
        /// </summary>
        private void subPanelDisposed(object sender, EventArgs e)
        {
            this.Close();

        }

        private void ProxyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every close path, including closes triggered by the control's disposal.
            if (!proxySettingsControl.SettingsSuccessfullyValidated)
            {
                proxySettingsControl.Reset();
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProxyForm));
            this.proxySettingsControl = new Syvetix.PayrollInspector.SettingsScreensAndControls.ProxySettingsControl();
            this.SuspendLayout();
            // 
            // proxySettingsControl
            // 
            this.proxySettingsControl.BackColor = System.Drawing.Color.White;
            this.proxySettingsControl.Location = new System.Drawing.Point(-85, 2);
            this.proxySettingsControl.MaximumSize = new System.Drawing.Size(1200, 1000);
            this.proxySettingsControl.Name = "proxySettingsControl";
            this.proxySettingsControl.Size = new System.Drawing.Size(554, 288);
            this.proxySettingsControl.TabIndex = 0;
            this.proxySettingsControl.Disposed += new System.EventHandler(this.subPanelDisposed);
            // 
            // ProxyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 282);
            this.Controls.Add(this.proxySettingsControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProxyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Proxy Information";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProxyForm_FormClosing);
            this.ResumeLayout(false);
        }
        #endregion
    }

}
