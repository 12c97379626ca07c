namespace DeraggerSoftware
{
    partial class CurrentTrending
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipCurrentTrending = new System.Windows.Forms.ToolTip(this.components);
            this.errorProviderFrequencyProtection = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlChart = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.currentTrendingBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.currentTrendingBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFrequencyProtection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentTrendingBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentTrendingBindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTipCurrentTrending
            // 
            this.toolTipCurrentTrending.AutoPopDelay = 8000;
            this.toolTipCurrentTrending.InitialDelay = 250;
            this.toolTipCurrentTrending.ReshowDelay = 100;
            // 
            // errorProviderFrequencyProtection
            // 
            this.errorProviderFrequencyProtection.ContainerControl = this;
            // 
            // pnlChart
            // 
            this.pnlChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlChart.Location = new System.Drawing.Point(3, 3);
            this.pnlChart.Name = "pnlChart";
            this.pnlChart.Size = new System.Drawing.Size(587, 284);
            this.pnlChart.TabIndex = 23;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(622, 62);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 34);
            this.button1.TabIndex = 24;
            this.button1.Text = "Stop";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(622, 19);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 37);
            this.button2.TabIndex = 25;
            this.button2.Text = "Start";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(622, 102);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(100, 36);
            this.button3.TabIndex = 26;
            this.button3.Text = "Reset Zoom";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(622, 156);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(103, 42);
            this.button4.TabIndex = 27;
            this.button4.Text = "button4";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // currentTrendingBindingSource
            // 
            this.currentTrendingBindingSource.DataSource = typeof(DeraggerSoftware.CurrentTrending);
            // 
            // currentTrendingBindingSource1
            // 
            this.currentTrendingBindingSource1.DataSource = typeof(DeraggerSoftware.CurrentTrending);
            // 
            // CurrentTrending
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.pnlChart);
            this.Controls.Add(this.button1);
            this.Name = "CurrentTrending";
            this.Size = new System.Drawing.Size(784, 342);
            this.ParentChanged += new System.EventHandler(this.Current_ParentChanged);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFrequencyProtection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentTrendingBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentTrendingBindingSource1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timerReadFrequency;
        private System.Windows.Forms.ToolTip toolTipCurrentTrending;
        private System.Windows.Forms.ErrorProvider errorProviderFrequencyProtection;
        private System.Windows.Forms.BindingSource currentTrendingBindingSource;
        private System.Windows.Forms.BindingSource currentTrendingBindingSource1;
        private System.Windows.Forms.Panel pnlChart;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
    }
}
