using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syvetix.Controls;

namespace Syvetix.AffordableCareAct.GenericControls
{
    partial class AcaResultsControl<T>
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutFilters = new TableLayoutPanel();
            this.flowLayoutBody = new FlowLayoutPanel();
            this.filterGrid = new SearchableDataGridView();
            this.Value = new DataGridViewTextBoxColumn();
            this.InternalValue = new DataGridViewTextBoxColumn();
            this.buttonFilterDismiss = new TransparentButtonControl();
            ((ISupportInitialize)(this.filterGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutFilters
            // 
            this.tableLayoutFilters.ColumnCount = 1;
            this.tableLayoutFilters.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutFilters.Dock = DockStyle.Top;
            this.tableLayoutFilters.GrowStyle = TableLayoutPanelGrowStyle.AddColumns;
            this.tableLayoutFilters.Location = new Point(0, 0);
            this.tableLayoutFilters.Margin = new Padding(0);
            this.tableLayoutFilters.Name = "tableLayoutFilters";
            this.tableLayoutFilters.RowCount = 2;
            this.tableLayoutFilters.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutFilters.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutFilters.Size = new Size(1152, 58);
            this.tableLayoutFilters.TabIndex = 0;
            // 
            // flowLayoutBody
            // 
            this.flowLayoutBody.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flowLayoutBody.AutoScroll = true;
            this.flowLayoutBody.BackColor = Color.White;
            this.flowLayoutBody.BorderStyle = BorderStyle.FixedSingle;
            this.flowLayoutBody.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutBody.Location = new Point(0, 58);
            this.flowLayoutBody.Margin = new Padding(0);
            this.flowLayoutBody.Name = "flowLayoutBody";
            this.flowLayoutBody.Size = new Size(1151, 532);
            this.flowLayoutBody.TabIndex = 3;
            this.flowLayoutBody.WrapContents = false;
            // 
            // filterGrid
            // 
            this.filterGrid.AllowUserToAddRows = false;
            this.filterGrid.AllowUserToDeleteRows = false;
            this.filterGrid.AllowUserToResizeColumns = false;
            this.filterGrid.AllowUserToResizeRows = false;
            this.filterGrid.Anchor = AnchorStyles.None;
            this.filterGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.filterGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.filterGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.Value,
            this.InternalValue});
            this.filterGrid.FilterDelay = TimeSpan.Parse("00:00:01");
            this.filterGrid.FilterValues = null;
            this.filterGrid.Location = new Point(869, 108);
            this.filterGrid.Margin = new Padding(4, 4, 4, 4);
            this.filterGrid.Name = "filterGrid";
            this.filterGrid.RowHeadersVisible = false;
            this.filterGrid.RowTemplate.Height = 24;
            this.filterGrid.Size = new Size(267, 246);
            this.filterGrid.TabIndex = 1;
            this.filterGrid.Visible = false;
            // 
            // Value
            // 
            this.Value.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Value.FillWeight = 250F;
            this.Value.HeaderText = "Value";
            this.Value.Name = "Value";
            this.Value.ReadOnly = true;
            // 
            // InternalValue
            // 
            this.InternalValue.HeaderText = "InternalValue";
            this.InternalValue.Name = "InternalValue";
            this.InternalValue.Visible = false;
            // 
            // buttonFilterDismiss
            // 
            this.buttonFilterDismiss.Anchor = AnchorStyles.None;
            this.buttonFilterDismiss.Location = new Point(1101, 73);
            this.buttonFilterDismiss.Margin = new Padding(4, 4, 4, 4);
            this.buttonFilterDismiss.Name = "buttonFilterDismiss";
            this.buttonFilterDismiss.Size = new Size(33, 28);
            this.buttonFilterDismiss.TabIndex = 2;
            this.buttonFilterDismiss.Visible = false;
            // 
            // AcaResultsControl
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.filterGrid);
            this.Controls.Add(this.buttonFilterDismiss);
            this.Controls.Add(this.tableLayoutFilters);
            this.Controls.Add(this.flowLayoutBody);
            this.Cursor = Cursors.Default;
            this.Margin = new Padding(4, 4, 4, 4);
            this.Name = "AcaResultsControl";
            this.Size = new Size(1152, 630);
            ((ISupportInitialize)(this.filterGrid)).EndInit();
            this.ResumeLayout(false);
        }

        private TableLayoutPanel tableLayoutFilters;
        private SearchableDataGridView filterGrid;
        private TransparentButtonControl buttonFilterDismiss;
        private FlowLayoutPanel flowLayoutBody;
        private DataGridViewTextBoxColumn Value;
        private DataGridViewTextBoxColumn InternalValue;
    }
}
