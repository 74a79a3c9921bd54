namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave
{
	partial class EligibleEmployeeControl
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
			this.lblEmployeeName = new System.Windows.Forms.Label();
			this.lblOriginal = new System.Windows.Forms.Label();
			this.lblOriginalAvailableBalance = new System.Windows.Forms.Label();
			this.lblOriginalAccrued = new System.Windows.Forms.Label();
			this.lblUpdate = new System.Windows.Forms.Label();
			this.lblUpdateAvailableBalance = new System.Windows.Forms.Label();
			this.lblUpdateAccrued = new System.Windows.Forms.Label();
			this.rbRemindMeLater = new System.Windows.Forms.RadioButton();
			this.rbIgnore = new System.Windows.Forms.RadioButton();
			this.rbUpdateDynamics = new System.Windows.Forms.RadioButton();
			this.lblDescription = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblEmployeeName
			// 
			this.lblEmployeeName.AutoSize = true;
			this.lblEmployeeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEmployeeName.Location = new System.Drawing.Point(4, 4);
			this.lblEmployeeName.Name = "lblEmployeeName";
			this.lblEmployeeName.Size = new System.Drawing.Size(97, 13);
			this.lblEmployeeName.TabIndex = 0;
			this.lblEmployeeName.Text = "Employee Name";
			// 
			// lblOriginal
			// 
			this.lblOriginal.AutoSize = true;
			this.lblOriginal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOriginal.Location = new System.Drawing.Point(31, 91);
			this.lblOriginal.Name = "lblOriginal";
			this.lblOriginal.Size = new System.Drawing.Size(50, 13);
			this.lblOriginal.TabIndex = 2;
			this.lblOriginal.Text = "Original";
			// 
			// lblOriginalAvailableBalance
			// 
			this.lblOriginalAvailableBalance.AutoSize = true;
			this.lblOriginalAvailableBalance.Location = new System.Drawing.Point(31, 106);
			this.lblOriginalAvailableBalance.Name = "lblOriginalAvailableBalance";
			this.lblOriginalAvailableBalance.Size = new System.Drawing.Size(95, 13);
			this.lblOriginalAvailableBalance.TabIndex = 3;
			this.lblOriginalAvailableBalance.Text = "Available Balance:";
			// 
			// lblOriginalAccrued
			// 
			this.lblOriginalAccrued.AutoSize = true;
			this.lblOriginalAccrued.Location = new System.Drawing.Point(51, 121);
			this.lblOriginalAccrued.Name = "lblOriginalAccrued";
			this.lblOriginalAccrued.Size = new System.Drawing.Size(75, 13);
			this.lblOriginalAccrued.TabIndex = 4;
			this.lblOriginalAccrued.Text = "Accrued YTD:";
			// 
			// lblUpdate
			// 
			this.lblUpdate.AutoSize = true;
			this.lblUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUpdate.Location = new System.Drawing.Point(284, 91);
			this.lblUpdate.Name = "lblUpdate";
			this.lblUpdate.Size = new System.Drawing.Size(90, 13);
			this.lblUpdate.TabIndex = 5;
			this.lblUpdate.Text = "Recommended";
			// 
			// lblUpdateAvailableBalance
			// 
			this.lblUpdateAvailableBalance.AutoSize = true;
			this.lblUpdateAvailableBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUpdateAvailableBalance.Location = new System.Drawing.Point(284, 106);
			this.lblUpdateAvailableBalance.Name = "lblUpdateAvailableBalance";
			this.lblUpdateAvailableBalance.Size = new System.Drawing.Size(95, 13);
			this.lblUpdateAvailableBalance.TabIndex = 6;
			this.lblUpdateAvailableBalance.Text = "Available Balance:";
			// 
			// lblUpdateAccrued
			// 
			this.lblUpdateAccrued.AutoSize = true;
			this.lblUpdateAccrued.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUpdateAccrued.Location = new System.Drawing.Point(304, 121);
			this.lblUpdateAccrued.Name = "lblUpdateAccrued";
			this.lblUpdateAccrued.Size = new System.Drawing.Size(75, 13);
			this.lblUpdateAccrued.TabIndex = 7;
			this.lblUpdateAccrued.Text = "Accrued YTD:";
			// 
			// rbRemindMeLater
			// 
			this.rbRemindMeLater.AutoSize = true;
			this.rbRemindMeLater.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
			this.rbRemindMeLater.Location = new System.Drawing.Point(34, 161);
			this.rbRemindMeLater.Name = "rbRemindMeLater";
			this.rbRemindMeLater.Size = new System.Drawing.Size(94, 16);
			this.rbRemindMeLater.TabIndex = 8;
			this.rbRemindMeLater.TabStop = true;
			this.rbRemindMeLater.Text = "Remind Me Later";
			this.rbRemindMeLater.UseVisualStyleBackColor = true;
			this.rbRemindMeLater.CheckedChanged += new System.EventHandler(this.rbAny_CheckedChanged);
			// 
			// rbIgnore
			// 
			this.rbIgnore.AutoSize = true;
			this.rbIgnore.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
			this.rbIgnore.Location = new System.Drawing.Point(155, 161);
			this.rbIgnore.Name = "rbIgnore";
			this.rbIgnore.Size = new System.Drawing.Size(132, 16);
			this.rbIgnore.TabIndex = 9;
			this.rbIgnore.TabStop = true;
			this.rbIgnore.Text = "Ignore (don't prompt again)";
			this.rbIgnore.UseVisualStyleBackColor = true;
			this.rbIgnore.CheckedChanged += new System.EventHandler(this.rbAny_CheckedChanged);
			// 
			// rbUpdateDynamics
			// 
			this.rbUpdateDynamics.AutoSize = true;
			this.rbUpdateDynamics.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F);
			this.rbUpdateDynamics.Location = new System.Drawing.Point(306, 161);
			this.rbUpdateDynamics.Name = "rbUpdateDynamics";
			this.rbUpdateDynamics.Size = new System.Drawing.Size(170, 16);
			this.rbUpdateDynamics.TabIndex = 10;
			this.rbUpdateDynamics.TabStop = true;
			this.rbUpdateDynamics.Text = "Update Dynamics with Suggestions";
			this.rbUpdateDynamics.UseVisualStyleBackColor = true;
			this.rbUpdateDynamics.CheckedChanged += new System.EventHandler(this.rbAny_CheckedChanged);
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(31, 23);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(454, 65);
			this.lblDescription.TabIndex = 11;
			this.lblDescription.Text = "Original";
			// 
			// EligibleEmployeeControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.rbUpdateDynamics);
			this.Controls.Add(this.rbIgnore);
			this.Controls.Add(this.rbRemindMeLater);
			this.Controls.Add(this.lblUpdateAccrued);
			this.Controls.Add(this.lblUpdateAvailableBalance);
			this.Controls.Add(this.lblUpdate);
			this.Controls.Add(this.lblOriginalAccrued);
			this.Controls.Add(this.lblOriginalAvailableBalance);
			this.Controls.Add(this.lblOriginal);
			this.Controls.Add(this.lblEmployeeName);
			this.Name = "EligibleEmployeeControl";
			this.Size = new System.Drawing.Size(498, 202);
			this.Load += new System.EventHandler(this.EligibleEmployeeControl_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.Label lblEmployeeName;
		private System.Windows.Forms.Label lblOriginal;
		private System.Windows.Forms.Label lblOriginalAvailableBalance;
		private System.Windows.Forms.Label lblOriginalAccrued;
		private System.Windows.Forms.Label lblUpdate;
		private System.Windows.Forms.Label lblUpdateAvailableBalance;
		private System.Windows.Forms.Label lblUpdateAccrued;
		private System.Windows.Forms.RadioButton rbRemindMeLater;
		private System.Windows.Forms.RadioButton rbIgnore;
		private System.Windows.Forms.RadioButton rbUpdateDynamics;
		private System.Windows.Forms.Label lblDescription;
	}
}
