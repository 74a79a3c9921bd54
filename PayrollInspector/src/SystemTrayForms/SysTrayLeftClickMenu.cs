/*
 * Shows a small topmost popup with a status message, a logo, a stack of action items and a link
 * that opens the main form. The constructor docks the items into panActionItems, widens the form
 * for the widest item and sets the form's height to the sum of its panels and splitters. On load,
 * the popup is placed at the bottom right of the primary screen's working area. It closes when it
 * loses activation or after the link has opened the main form.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syvetix.GSUtils;
 
 
using Syvetix.PayrollInspector;


namespace Syvetix.PayrollInspector.SystemTrayForms
{
    public class SysTrayLeftClickMenu : Form
    {
        public EventHandler clickEvent;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panTop;
        private System.Windows.Forms.Panel panBottom;
        private System.Windows.Forms.LinkLabel llOpen;
        private System.Windows.Forms.Splitter splitter3;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Label llTitle;
        private System.Windows.Forms.PictureBox pbxTitle;
        private System.Windows.Forms.Panel panActionItems;

        public SysTrayLeftClickMenu(bool alerted, string message, List<MenuActionItem> itemsToAdd, Form mainForm)
        {
            InitializeComponent();

            this.mainForm = mainForm;

            llTitle.Text = message;

            this.pbxTitle.Image = ShieldIcons.DPILogo;

            // An alerted status shows the title text in red.
            if (alerted)
                this.llTitle.ForeColor = Color.Red;

            // The panel starts at height 0 and grows by each item's height, so an empty list
            // leaves it with no height.
            panActionItems.Height = 0;
            foreach (MenuActionItem mai in itemsToAdd)
            {
                // With the form at 280 and an item 300 wide, the form becomes 310; a later item
                // 305 wide is narrower than 310 and changes nothing.
                if (this.Width < mai.Width)
                    this.Width = mai.Width + 10;

                panActionItems.Height += mai.Height; 
                panActionItems.Controls.Add(mai);
                mai.Dock = DockStyle.Top;
            }

            // A second pass gives every item the final form width, not the width the form had when
            // the item was added.
            foreach (Control c in panActionItems.Controls)
            {
                if (c is MenuActionItem)
                    c.Width = this.Width;
            }

            // Systray menu is too tall if one of its internal elements is too tall.
            int newHeight = 0;
            // Only direct Panel and Splitter children are counted; the title label and logo sit
            // inside panTop. With two 30-pixel items: 46 + 2 + 60 + 2 + 43 = 153.
            foreach (Control c in this.Controls)
            {
                if (c is Splitter || c is Panel) newHeight += c.Height;
            }
            this.Height = newHeight;
        }

        public Form mainForm { get; set; }

        private void SysTrayLeftClickMenu_Load(object sender, EventArgs e)
        {
            // Puts the popup 25 pixels left of the working area's right edge, with its bottom edge
            // on the working area's bottom.
            Location = new Point(Screen.PrimaryScreen.WorkingArea.Right - Width - 25, Screen.PrimaryScreen.WorkingArea.Bottom - Height);

            this.LostFocus += new EventHandler(SysTrayLeftClickMenu_LostFocus);
        }

        private void llOpen_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Shows the main form, restores it from minimized, focuses it and then closes this
            // popup.
            mainForm.Show();                
            mainForm.WindowState = FormWindowState.Normal;
            mainForm.Focus();
            this.Close();
        }

        private void SysTrayLeftClickMenu_LostFocus(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closing on Deactivate dismisses the popup as soon as the user clicks anywhere else.
        /// </summary>
        private void SysTrayLeftClickMenu_Deactivate(object sender, System.EventArgs e)
        {
            Close();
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

        private void InitializeComponent()
        {
            this.panTop = new System.Windows.Forms.Panel();
            this.llTitle = new System.Windows.Forms.Label();
            this.pbxTitle = new System.Windows.Forms.PictureBox();
            this.panBottom = new System.Windows.Forms.Panel();
            this.llOpen = new System.Windows.Forms.LinkLabel();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panActionItems = new System.Windows.Forms.Panel();
            this.panTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTitle)).BeginInit();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panTop
            // 
            this.panTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panTop.Controls.Add(this.llTitle);
            this.panTop.Controls.Add(this.pbxTitle);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Name = "panTop";
            this.panTop.Size = new System.Drawing.Size(280, 46);
            this.panTop.TabIndex = 0;
            // 
            // llTitle
            // 
            this.llTitle.BackColor = System.Drawing.Color.Transparent;
            this.llTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.llTitle.Location = new System.Drawing.Point(56, 0);
            this.llTitle.Name = "llTitle";
            this.llTitle.Size = new System.Drawing.Size(197, 46);
            this.llTitle.TabIndex = 0;
            this.llTitle.Text = "Payroll Inspector Status";
            this.llTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbxTitle
            // 
            this.pbxTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pbxTitle.Image = global::Syvetix.PayrollInspector.ShieldIcons.OK;
            this.pbxTitle.Location = new System.Drawing.Point(0, 0);
            this.pbxTitle.Name = "pbxTitle";
            this.pbxTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pbxTitle.Size = new System.Drawing.Size(56, 46);
            this.pbxTitle.TabIndex = 1;
            this.pbxTitle.TabStop = false;
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.llOpen);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.panBottom.Location = new System.Drawing.Point(0, 109);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(280, 43);
            this.panBottom.TabIndex = 1;
            // 
            // llOpen
            // 
            this.llOpen.BackColor = System.Drawing.SystemColors.Control;
            this.llOpen.Dock = System.Windows.Forms.DockStyle.Top;
            this.llOpen.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llOpen.Location = new System.Drawing.Point(0, 0);
            this.llOpen.Name = "llOpen";
            this.llOpen.Size = new System.Drawing.Size(280, 43);
            this.llOpen.TabIndex = 0;
            this.llOpen.TabStop = true;
            this.llOpen.Text = "Open Payroll Inspector";
            this.llOpen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.llOpen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llOpen_LinkClicked);
            // 
            // splitter3
            // 
            this.splitter3.BackColor = System.Drawing.Color.LightGray;
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter3.Enabled = false;
            this.splitter3.Location = new System.Drawing.Point(0, 46);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(280, 2);
            this.splitter3.TabIndex = 44;
            this.splitter3.TabStop = false;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.LightGray;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Enabled = false;
            this.splitter1.Location = new System.Drawing.Point(0, 107);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(280, 2);
            this.splitter1.TabIndex = 45;
            this.splitter1.TabStop = false;
            // 
            // panActionItems
            // 
            this.panActionItems.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panActionItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.panActionItems.Location = new System.Drawing.Point(0, 48);
            this.panActionItems.Name = "panActionItems";
            this.panActionItems.Size = new System.Drawing.Size(280, 59);
            this.panActionItems.TabIndex = 46;
            // 
            // SysTrayLeftClickMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(280, 146);
            this.ControlBox = false;
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panActionItems);
            this.Controls.Add(this.splitter3);
            this.Controls.Add(this.panTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SysTrayLeftClickMenu";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.SysTrayLeftClickMenu_Deactivate);
            this.Load += new System.EventHandler(this.SysTrayLeftClickMenu_Load);
            this.panTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxTitle)).EndInit();
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
