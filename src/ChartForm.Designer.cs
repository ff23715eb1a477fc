namespace DSCTool
{
    partial class ChartForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartForm));
            this.panelChart = new System.Windows.Forms.Panel();
            this.cbShowCurve3 = new System.Windows.Forms.CheckBox();
            this.tbCurve1 = new System.Windows.Forms.TextBox();
            this.tbCurve3 = new System.Windows.Forms.TextBox();
            this.tbCurve2 = new System.Windows.Forms.TextBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.panelChart2 = new System.Windows.Forms.Panel();
            this.splitChartContainer = new System.Windows.Forms.SplitContainer();
            this.panelLimitReached = new System.Windows.Forms.Panel();
            this.btnSet = new System.Windows.Forms.Button();
            this.tbLimits = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.splitChartContainer.Panel1.SuspendLayout();
            this.splitChartContainer.Panel2.SuspendLayout();
            this.splitChartContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelChart
            // 
            this.panelChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChart.Location = new System.Drawing.Point(0, 0);
            this.panelChart.Name = "panelChart";
            this.panelChart.Size = new System.Drawing.Size(605, 332);
            this.panelChart.TabIndex = 0;
            // 
            // cbShowCurve3
            // 
            this.cbShowCurve3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbShowCurve3.AutoSize = true;
            this.cbShowCurve3.Location = new System.Drawing.Point(506, 12);
            this.cbShowCurve3.Name = "cbShowCurve3";
            this.cbShowCurve3.Size = new System.Drawing.Size(85, 17);
            this.cbShowCurve3.TabIndex = 1;
            this.cbShowCurve3.Text = "Show Line 3";
            this.cbShowCurve3.UseVisualStyleBackColor = true;
            this.cbShowCurve3.Visible = false;
            this.cbShowCurve3.CheckedChanged += new System.EventHandler(this.cbShowCurve3_CheckedChanged);
            // 
            // tbCurve1
            // 
            this.tbCurve1.Location = new System.Drawing.Point(12, 10);
            this.tbCurve1.Name = "tbCurve1";
            this.tbCurve1.Size = new System.Drawing.Size(105, 20);
            this.tbCurve1.TabIndex = 2;
            // 
            // tbCurve3
            // 
            this.tbCurve3.Location = new System.Drawing.Point(395, 10);
            this.tbCurve3.Name = "tbCurve3";
            this.tbCurve3.Size = new System.Drawing.Size(105, 20);
            this.tbCurve3.TabIndex = 3;
            this.tbCurve3.Visible = false;
            // 
            // tbCurve2
            // 
            this.tbCurve2.Location = new System.Drawing.Point(123, 10);
            this.tbCurve2.Name = "tbCurve2";
            this.tbCurve2.Size = new System.Drawing.Size(105, 20);
            this.tbCurve2.TabIndex = 4;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(234, 8);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(113, 23);
            this.btnUpdate.TabIndex = 5;
            this.btnUpdate.Text = "&Update Labels";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // panelChart2
            // 
            this.panelChart2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelChart2.Location = new System.Drawing.Point(0, 3);
            this.panelChart2.Name = "panelChart2";
            this.panelChart2.Size = new System.Drawing.Size(545, 98);
            this.panelChart2.TabIndex = 1;
            // 
            // splitChartContainer
            // 
            this.splitChartContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitChartContainer.Location = new System.Drawing.Point(12, 37);
            this.splitChartContainer.Name = "splitChartContainer";
            this.splitChartContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitChartContainer.Panel1
            // 
            this.splitChartContainer.Panel1.Controls.Add(this.panelChart);
            // 
            // splitChartContainer.Panel2
            // 
            this.splitChartContainer.Panel2.Controls.Add(this.panelLimitReached);
            this.splitChartContainer.Panel2.Controls.Add(this.btnSet);
            this.splitChartContainer.Panel2.Controls.Add(this.tbLimits);
            this.splitChartContainer.Panel2.Controls.Add(this.label1);
            this.splitChartContainer.Panel2.Controls.Add(this.panelChart2);
            this.splitChartContainer.Panel2MinSize = 80;
            this.splitChartContainer.Size = new System.Drawing.Size(605, 440);
            this.splitChartContainer.SplitterDistance = 332;
            this.splitChartContainer.TabIndex = 6;
            this.splitChartContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitChartContainer_SplitterMoved);
            // 
            // panelLimitReached
            // 
            this.panelLimitReached.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLimitReached.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.panelLimitReached.Location = new System.Drawing.Point(551, 3);
            this.panelLimitReached.Name = "panelLimitReached";
            this.panelLimitReached.Size = new System.Drawing.Size(51, 30);
            this.panelLimitReached.TabIndex = 8;
            // 
            // btnSet
            // 
            this.btnSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSet.Location = new System.Drawing.Point(551, 78);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(51, 23);
            this.btnSet.TabIndex = 7;
            this.btnSet.Text = "&Set";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // tbLimits
            // 
            this.tbLimits.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLimits.Location = new System.Drawing.Point(551, 52);
            this.tbLimits.Name = "tbLimits";
            this.tbLimits.Size = new System.Drawing.Size(51, 20);
            this.tbLimits.TabIndex = 7;
            this.tbLimits.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbLimits.TextChanged += new System.EventHandler(this.tbLimits_TextChanged);
            this.tbLimits.Enter += new System.EventHandler(this.tbLimits_Enter);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(554, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Limit +/-";
            // 
            // ChartForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(629, 489);
            this.Controls.Add(this.splitChartContainer);
            this.Controls.Add(this.tbCurve3);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.tbCurve2);
            this.Controls.Add(this.tbCurve1);
            this.Controls.Add(this.cbShowCurve3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(637, 38);
            this.Name = "ChartForm";
            this.Text = "Chart";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChartForm_FormClosing);
            this.Load += new System.EventHandler(this.ChartForm_Load);
            this.Resize += new System.EventHandler(this.ChartForm_Resize);
            this.splitChartContainer.Panel1.ResumeLayout(false);
            this.splitChartContainer.Panel2.ResumeLayout(false);
            this.splitChartContainer.Panel2.PerformLayout();
            this.splitChartContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ZedGraph.ZedGraphControl resultsGraph;
        private ZedGraph.ZedGraphControl dataGraph;
        private System.Windows.Forms.Panel panelChart;
        private System.Windows.Forms.CheckBox cbShowCurve3;
        private System.Windows.Forms.TextBox tbCurve1;
        private System.Windows.Forms.TextBox tbCurve3;
        private System.Windows.Forms.TextBox tbCurve2;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Panel panelChart2;
        private System.Windows.Forms.SplitContainer splitChartContainer;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TextBox tbLimits;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelLimitReached;
    }
}
