namespace PIM
{
    partial class PimForm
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PimForm));
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.statusToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.durationStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.hitCountToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.CPTabPage = new System.Windows.Forms.TabPage();
            this.channelPlanDataGridView = new System.Windows.Forms.DataGridView();
            this.calculationsTabpage = new System.Windows.Forms.TabPage();
            this.pimCalcDataGridView = new System.Windows.Forms.DataGridView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadChannelPlanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportPIMCalculationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.include4thAnd6thOrderIMPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calculatePIMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignFrequenciesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excludeResultsThatDoesntIncludeProposedFrequenciesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excludeHitsOnFrequencyBeingProposedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.mainTabControl.SuspendLayout();
            this.CPTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.channelPlanDataGridView)).BeginInit();
            this.calculationsTabpage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pimCalcDataGridView)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.toolStrip1);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.mainTabControl);
            this.toolStripContainer1.ContentPanel.Size = new System.Drawing.Size(826, 362);
            this.toolStripContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer1.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer1.Name = "toolStripContainer1";
            this.toolStripContainer1.Size = new System.Drawing.Size(826, 411);
            this.toolStripContainer1.TabIndex = 0;
            this.toolStripContainer1.Text = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.menuStrip1);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusToolStripLabel,
            this.durationStripLabel,
            this.hitCountToolStripLabel});
            this.toolStrip1.Location = new System.Drawing.Point(3, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(12, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // statusToolStripLabel
            // 
            this.statusToolStripLabel.Name = "statusToolStripLabel";
            this.statusToolStripLabel.Size = new System.Drawing.Size(0, 22);
            // 
            // durationStripLabel
            // 
            this.durationStripLabel.Name = "durationStripLabel";
            this.durationStripLabel.Size = new System.Drawing.Size(0, 22);
            // 
            // hitCountToolStripLabel
            // 
            this.hitCountToolStripLabel.Name = "hitCountToolStripLabel";
            this.hitCountToolStripLabel.Size = new System.Drawing.Size(0, 22);
            // 
            // mainTabControl
            // 
            this.mainTabControl.Controls.Add(this.CPTabPage);
            this.mainTabControl.Controls.Add(this.calculationsTabpage);
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabControl.Location = new System.Drawing.Point(0, 0);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedIndex = 0;
            this.mainTabControl.Size = new System.Drawing.Size(826, 362);
            this.mainTabControl.TabIndex = 0;
            // 
            // CPTabPage
            // 
            this.CPTabPage.Controls.Add(this.channelPlanDataGridView);
            this.CPTabPage.Location = new System.Drawing.Point(4, 22);
            this.CPTabPage.Name = "CPTabPage";
            this.CPTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.CPTabPage.Size = new System.Drawing.Size(818, 336);
            this.CPTabPage.TabIndex = 0;
            this.CPTabPage.Text = "Channel Plan";
            this.CPTabPage.UseVisualStyleBackColor = true;
            // 
            // channelPlanDataGridView
            // 
            this.channelPlanDataGridView.AllowUserToAddRows = false;
            this.channelPlanDataGridView.AllowUserToDeleteRows = false;
            this.channelPlanDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.channelPlanDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.channelPlanDataGridView.Location = new System.Drawing.Point(3, 3);
            this.channelPlanDataGridView.Name = "channelPlanDataGridView";
            this.channelPlanDataGridView.ReadOnly = true;
            this.channelPlanDataGridView.Size = new System.Drawing.Size(812, 330);
            this.channelPlanDataGridView.TabIndex = 0;
            // 
            // calculationsTabpage
            // 
            this.calculationsTabpage.Controls.Add(this.pimCalcDataGridView);
            this.calculationsTabpage.Location = new System.Drawing.Point(4, 22);
            this.calculationsTabpage.Name = "calculationsTabpage";
            this.calculationsTabpage.Padding = new System.Windows.Forms.Padding(3);
            this.calculationsTabpage.Size = new System.Drawing.Size(818, 336);
            this.calculationsTabpage.TabIndex = 1;
            this.calculationsTabpage.Text = "Calculations";
            this.calculationsTabpage.UseVisualStyleBackColor = true;
            // 
            // pimCalcDataGridView
            // 
            this.pimCalcDataGridView.AllowUserToAddRows = false;
            this.pimCalcDataGridView.AllowUserToDeleteRows = false;
            this.pimCalcDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.pimCalcDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pimCalcDataGridView.Location = new System.Drawing.Point(3, 3);
            this.pimCalcDataGridView.Name = "pimCalcDataGridView";
            this.pimCalcDataGridView.ReadOnly = true;
            this.pimCalcDataGridView.Size = new System.Drawing.Size(812, 330);
            this.pimCalcDataGridView.TabIndex = 0;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.calculateToolStripMenuItem,
            this.filterToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(826, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadChannelPlanToolStripMenuItem,
            this.exportPIMCalculationsToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            this.fileToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.fileToolStripMenuItem_MouseDown);
            this.fileToolStripMenuItem.MouseHover += new System.EventHandler(this.fileToolStripMenuItem_MouseHover);
            // 
            // loadChannelPlanToolStripMenuItem
            // 
            this.loadChannelPlanToolStripMenuItem.Name = "loadChannelPlanToolStripMenuItem";
            this.loadChannelPlanToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.loadChannelPlanToolStripMenuItem.Text = "Load channel plan";
            this.loadChannelPlanToolStripMenuItem.Click += new System.EventHandler(this.loadChannelPlanToolStripMenuItem_Click);
            // 
            // exportPIMCalculationsToolStripMenuItem
            // 
            this.exportPIMCalculationsToolStripMenuItem.Name = "exportPIMCalculationsToolStripMenuItem";
            this.exportPIMCalculationsToolStripMenuItem.Size = new System.Drawing.Size(198, 22);
            this.exportPIMCalculationsToolStripMenuItem.Text = "Export PIM calculations";
            this.exportPIMCalculationsToolStripMenuItem.Click += new System.EventHandler(this.exportPIMCalculationsToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.include4thAnd6thOrderIMPToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.viewToolStripMenuItem.Text = "Options";
            // 
            // include4thAnd6thOrderIMPToolStripMenuItem
            // 
            this.include4thAnd6thOrderIMPToolStripMenuItem.Checked = true;
            this.include4thAnd6thOrderIMPToolStripMenuItem.CheckOnClick = true;
            this.include4thAnd6thOrderIMPToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.include4thAnd6thOrderIMPToolStripMenuItem.Name = "include4thAnd6thOrderIMPToolStripMenuItem";
            this.include4thAnd6thOrderIMPToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.include4thAnd6thOrderIMPToolStripMenuItem.Text = "Include 4th and 6th order IMP";
            // 
            // calculateToolStripMenuItem
            // 
            this.calculateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calculatePIMToolStripMenuItem,
            this.assignFrequenciesToolStripMenuItem});
            this.calculateToolStripMenuItem.Name = "calculateToolStripMenuItem";
            this.calculateToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.calculateToolStripMenuItem.Text = "Tools";
            this.calculateToolStripMenuItem.MouseHover += new System.EventHandler(this.calculateToolStripMenuItem_MouseHover);
            // 
            // calculatePIMToolStripMenuItem
            // 
            this.calculatePIMToolStripMenuItem.Name = "calculatePIMToolStripMenuItem";
            this.calculatePIMToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.calculatePIMToolStripMenuItem.Text = "Calculate PIM";
            this.calculatePIMToolStripMenuItem.Click += new System.EventHandler(this.calculatePIMToolStripMenuItem_Click);
            // 
            // assignFrequenciesToolStripMenuItem
            // 
            this.assignFrequenciesToolStripMenuItem.Name = "assignFrequenciesToolStripMenuItem";
            this.assignFrequenciesToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
            this.assignFrequenciesToolStripMenuItem.Text = "Frequency assignment";
            this.assignFrequenciesToolStripMenuItem.Click += new System.EventHandler(this.assignFrequenciesToolStripMenuItem_Click);
            // 
            // filterToolStripMenuItem
            // 
            this.filterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.excludeResultsThatDoesntIncludeProposedFrequenciesToolStripMenuItem,
            this.excludeHitsOnFrequencyBeingProposedToolStripMenuItem});
            this.filterToolStripMenuItem.Name = "filterToolStripMenuItem";
            this.filterToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.filterToolStripMenuItem.Text = "Filter";
            // 
            // excludeResultsThatDoesntIncludeProposedFrequenciesToolStripMenuItem
            // 
            this.excludeResultsThatDoesntIncludeProposedFrequenciesToolStripMenuItem.Name = "excludeResultsThatDoesntIncludeProposedFrequenciesToolStripMenuItem";
            this.excludeResultsThatDoesntIncludeProposedFrequenciesToolStripMenuItem.Size = new System.Drawing.Size(375, 22);
            this.excludeResultsThatDoesntIncludeProposedFrequenciesToolStripMenuItem.Text = "Exclude results that doesnt include a proposed frequency";
            this.excludeResultsThatDoesntIncludeProposedFrequenciesToolStripMenuItem.Click += new System.EventHandler(this.excludeResultsThatDoesntIncludeProposedFrequenciesToolStripMenuItem_Click);
            // 
            // excludeHitsOnFrequencyBeingProposedToolStripMenuItem
            // 
            this.excludeHitsOnFrequencyBeingProposedToolStripMenuItem.Name = "excludeHitsOnFrequencyBeingProposedToolStripMenuItem";
            this.excludeHitsOnFrequencyBeingProposedToolStripMenuItem.Size = new System.Drawing.Size(375, 22);
            this.excludeHitsOnFrequencyBeingProposedToolStripMenuItem.Text = "Exclude hits on frequency being proposed";
            this.excludeHitsOnFrequencyBeingProposedToolStripMenuItem.Click += new System.EventHandler(this.excludeHitsOnFrequencyBeingProposedToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // PimForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(826, 411);
            this.Controls.Add(this.toolStripContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "PimForm";
            this.Text = "PIM Pro  V1.1";
            this.Load += new System.EventHandler(this.PimForm_Load);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.mainTabControl.ResumeLayout(false);
            this.CPTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.channelPlanDataGridView)).EndInit();
            this.calculationsTabpage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pimCalcDataGridView)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadChannelPlanToolStripMenuItem;
        private System.Windows.Forms.TabControl mainTabControl;
        private System.Windows.Forms.TabPage CPTabPage;
        private System.Windows.Forms.TabPage calculationsTabpage;
        private System.Windows.Forms.ToolStripMenuItem exportPIMCalculationsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calculateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calculatePIMToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.DataGridView channelPlanDataGridView;
        private System.Windows.Forms.ToolStripMenuItem assignFrequenciesToolStripMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.DataGridView pimCalcDataGridView;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripLabel statusToolStripLabel;
        private System.Windows.Forms.ToolStripLabel durationStripLabel;
        private System.Windows.Forms.ToolStripLabel hitCountToolStripLabel;
        private System.Windows.Forms.ToolStripMenuItem include4thAnd6thOrderIMPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excludeResultsThatDoesntIncludeProposedFrequenciesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excludeHitsOnFrequencyBeingProposedToolStripMenuItem;
    }
}
