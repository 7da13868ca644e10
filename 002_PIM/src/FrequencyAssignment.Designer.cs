namespace PIM
{
    partial class FrequencyAssignment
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrequencyAssignment));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.evenOrdercheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.availableChannelsDataGridView = new System.Windows.Forms.DataGridView();
            this.availableContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToAssignmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.proposedChannelsGridView = new System.Windows.Forms.DataGridView();
            this.proposedContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToExistingChannelListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.miniFreqSepTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.existingChannelsGridView = new System.Windows.Forms.DataGridView();
            this.existingContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.removeFromExistingListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ApplyButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.CalculateBotton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.nbrOfIntermodFrequencies = new System.Windows.Forms.NumericUpDown();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.progressToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.LastIterationToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveProposedChannelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveExistingChannelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadExclusionListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ignoreHitsIfDoConstituteAProposedFrequencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ignoreHitsOnFrequencyBeingProposedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.skipAvailableChannelsIfInExclusionListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.availableChannelsDataGridView)).BeginInit();
            this.availableContextMenuStrip.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.proposedChannelsGridView)).BeginInit();
            this.proposedContextMenuStrip.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.existingChannelsGridView)).BeginInit();
            this.existingContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nbrOfIntermodFrequencies)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.evenOrdercheckBox);
            this.groupBox1.Controls.Add(this.groupBox5);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.miniFreqSepTextBox);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.ApplyButton);
            this.groupBox1.Controls.Add(this.CancelButton);
            this.groupBox1.Controls.Add(this.CalculateBotton);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.nbrOfIntermodFrequencies);
            this.groupBox1.Location = new System.Drawing.Point(12, 27);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1215, 593);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Frequency assignment";
            // 
            // checkBox1
            // 
            this.checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Enabled = false;
            this.checkBox1.Location = new System.Drawing.Point(972, 94);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(83, 17);
            this.checkBox1.TabIndex = 15;
            this.checkBox1.Text = "3rd+5th+7th";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // evenOrdercheckBox
            // 
            this.evenOrdercheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.evenOrdercheckBox.AutoSize = true;
            this.evenOrdercheckBox.Checked = true;
            this.evenOrdercheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.evenOrdercheckBox.Location = new System.Drawing.Point(972, 117);
            this.evenOrdercheckBox.Name = "evenOrdercheckBox";
            this.evenOrdercheckBox.Size = new System.Drawing.Size(62, 17);
            this.evenOrdercheckBox.TabIndex = 14;
            this.evenOrdercheckBox.Text = "4th+6th";
            this.evenOrdercheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox5.Controls.Add(this.availableChannelsDataGridView);
            this.groupBox5.Location = new System.Drawing.Point(289, 23);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(341, 564);
            this.groupBox5.TabIndex = 10;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Proposed channels";
            // 
            // availableChannelsDataGridView
            // 
            this.availableChannelsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.availableChannelsDataGridView.ContextMenuStrip = this.availableContextMenuStrip;
            this.availableChannelsDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.availableChannelsDataGridView.Location = new System.Drawing.Point(3, 16);
            this.availableChannelsDataGridView.Name = "availableChannelsDataGridView";
            this.availableChannelsDataGridView.Size = new System.Drawing.Size(335, 545);
            this.availableChannelsDataGridView.TabIndex = 7;
            // 
            // availableContextMenuStrip
            // 
            this.availableContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToAssignmentToolStripMenuItem});
            this.availableContextMenuStrip.Name = "availableContextMenuStrip";
            this.availableContextMenuStrip.Size = new System.Drawing.Size(218, 26);
            // 
            // addToAssignmentToolStripMenuItem
            // 
            this.addToAssignmentToolStripMenuItem.Name = "addToAssignmentToolStripMenuItem";
            this.addToAssignmentToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.addToAssignmentToolStripMenuItem.Text = "Add to existing channel list";
            this.addToAssignmentToolStripMenuItem.Click += new System.EventHandler(this.addToAssignmentToolStripMenuItem_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.proposedChannelsGridView);
            this.groupBox4.Location = new System.Drawing.Point(633, 23);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(330, 564);
            this.groupBox4.TabIndex = 9;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Assiged channels";
            // 
            // proposedChannelsGridView
            // 
            this.proposedChannelsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.proposedChannelsGridView.ContextMenuStrip = this.proposedContextMenuStrip;
            this.proposedChannelsGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.proposedChannelsGridView.Location = new System.Drawing.Point(3, 16);
            this.proposedChannelsGridView.Name = "proposedChannelsGridView";
            this.proposedChannelsGridView.Size = new System.Drawing.Size(324, 545);
            this.proposedChannelsGridView.TabIndex = 7;
            // 
            // proposedContextMenuStrip
            // 
            this.proposedContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToExistingChannelListToolStripMenuItem});
            this.proposedContextMenuStrip.Name = "proposedContextMenuStrip";
            this.proposedContextMenuStrip.Size = new System.Drawing.Size(218, 26);
            // 
            // addToExistingChannelListToolStripMenuItem
            // 
            this.addToExistingChannelListToolStripMenuItem.Name = "addToExistingChannelListToolStripMenuItem";
            this.addToExistingChannelListToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.addToExistingChannelListToolStripMenuItem.Text = "Add to existing channel list";
            this.addToExistingChannelListToolStripMenuItem.Click += new System.EventHandler(this.addToExistingChannelListToolStripMenuItem_Click);
            // 
            // miniFreqSepTextBox
            // 
            this.miniFreqSepTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.miniFreqSepTextBox.Location = new System.Drawing.Point(1146, 65);
            this.miniFreqSepTextBox.Name = "miniFreqSepTextBox";
            this.miniFreqSepTextBox.Size = new System.Drawing.Size(58, 20);
            this.miniFreqSepTextBox.TabIndex = 12;
            this.miniFreqSepTextBox.Text = "1";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(969, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(152, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "Minimum freq seperation (MHz)";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox3.Controls.Add(this.existingChannelsGridView);
            this.groupBox3.Location = new System.Drawing.Point(6, 23);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(277, 564);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Existing channels";
            // 
            // existingChannelsGridView
            // 
            this.existingChannelsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.existingChannelsGridView.ContextMenuStrip = this.existingContextMenuStrip;
            this.existingChannelsGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.existingChannelsGridView.Location = new System.Drawing.Point(3, 16);
            this.existingChannelsGridView.Name = "existingChannelsGridView";
            this.existingChannelsGridView.Size = new System.Drawing.Size(271, 545);
            this.existingChannelsGridView.TabIndex = 7;
            // 
            // existingContextMenuStrip
            // 
            this.existingContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.removeFromExistingListToolStripMenuItem});
            this.existingContextMenuStrip.Name = "existingContextMenuStrip";
            this.existingContextMenuStrip.Size = new System.Drawing.Size(209, 26);
            // 
            // removeFromExistingListToolStripMenuItem
            // 
            this.removeFromExistingListToolStripMenuItem.Name = "removeFromExistingListToolStripMenuItem";
            this.removeFromExistingListToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.removeFromExistingListToolStripMenuItem.Text = "Remove from existing list";
            this.removeFromExistingListToolStripMenuItem.Click += new System.EventHandler(this.removeFromExistingListToolStripMenuItem_Click);
            // 
            // ApplyButton
            // 
            this.ApplyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ApplyButton.Location = new System.Drawing.Point(1134, 554);
            this.ApplyButton.Name = "ApplyButton";
            this.ApplyButton.Size = new System.Drawing.Size(75, 23);
            this.ApplyButton.TabIndex = 4;
            this.ApplyButton.Text = "Close";
            this.ApplyButton.UseVisualStyleBackColor = true;
            this.ApplyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelButton.Location = new System.Drawing.Point(1053, 554);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 3;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // CalculateBotton
            // 
            this.CalculateBotton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CalculateBotton.Location = new System.Drawing.Point(972, 554);
            this.CalculateBotton.Name = "CalculateBotton";
            this.CalculateBotton.Size = new System.Drawing.Size(75, 23);
            this.CalculateBotton.TabIndex = 2;
            this.CalculateBotton.Text = "Calculate";
            this.CalculateBotton.UseVisualStyleBackColor = true;
            this.CalculateBotton.Click += new System.EventHandler(this.CalculateBotton_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(969, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(174, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Highest nbr of intermod frequencies";
            // 
            // nbrOfIntermodFrequencies
            // 
            this.nbrOfIntermodFrequencies.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nbrOfIntermodFrequencies.Location = new System.Drawing.Point(1146, 38);
            this.nbrOfIntermodFrequencies.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.nbrOfIntermodFrequencies.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nbrOfIntermodFrequencies.Name = "nbrOfIntermodFrequencies";
            this.nbrOfIntermodFrequencies.Size = new System.Drawing.Size(57, 20);
            this.nbrOfIntermodFrequencies.TabIndex = 0;
            this.nbrOfIntermodFrequencies.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressToolStripLabel,
            this.LastIterationToolStripLabel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 623);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1239, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // progressToolStripLabel
            // 
            this.progressToolStripLabel.Name = "progressToolStripLabel";
            this.progressToolStripLabel.Size = new System.Drawing.Size(0, 22);
            // 
            // LastIterationToolStripLabel
            // 
            this.LastIterationToolStripLabel.Name = "LastIterationToolStripLabel";
            this.LastIterationToolStripLabel.Size = new System.Drawing.Size(16, 22);
            this.LastIterationToolStripLabel.Text = "...";
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1239, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveProposedChannelsToolStripMenuItem,
            this.saveExistingChannelsToolStripMenuItem,
            this.loadExclusionListToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // saveProposedChannelsToolStripMenuItem
            // 
            this.saveProposedChannelsToolStripMenuItem.Name = "saveProposedChannelsToolStripMenuItem";
            this.saveProposedChannelsToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.saveProposedChannelsToolStripMenuItem.Text = "Save proposed channels";
            this.saveProposedChannelsToolStripMenuItem.Click += new System.EventHandler(this.saveProposedChannelsToolStripMenuItem_Click);
            // 
            // saveExistingChannelsToolStripMenuItem
            // 
            this.saveExistingChannelsToolStripMenuItem.Name = "saveExistingChannelsToolStripMenuItem";
            this.saveExistingChannelsToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.saveExistingChannelsToolStripMenuItem.Text = "Save existing channels";
            this.saveExistingChannelsToolStripMenuItem.Click += new System.EventHandler(this.saveExistingChannelsToolStripMenuItem_Click);
            // 
            // loadExclusionListToolStripMenuItem
            // 
            this.loadExclusionListToolStripMenuItem.Name = "loadExclusionListToolStripMenuItem";
            this.loadExclusionListToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.loadExclusionListToolStripMenuItem.Text = "Load exclusion list";
            this.loadExclusionListToolStripMenuItem.Click += new System.EventHandler(this.loadExclusionListToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ignoreHitsIfDoConstituteAProposedFrequencyToolStripMenuItem,
            this.ignoreHitsOnFrequencyBeingProposedToolStripMenuItem,
            this.skipAvailableChannelsIfInExclusionListToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.MouseHover += new System.EventHandler(this.optionsToolStripMenuItem_MouseHover);
            // 
            // ignoreHitsIfDoConstituteAProposedFrequencyToolStripMenuItem
            // 
            this.ignoreHitsIfDoConstituteAProposedFrequencyToolStripMenuItem.CheckOnClick = true;
            this.ignoreHitsIfDoConstituteAProposedFrequencyToolStripMenuItem.Name = "ignoreHitsIfDoConstituteAProposedFrequencyToolStripMenuItem";
            this.ignoreHitsIfDoConstituteAProposedFrequencyToolStripMenuItem.Size = new System.Drawing.Size(415, 22);
            this.ignoreHitsIfDoConstituteAProposedFrequencyToolStripMenuItem.Text = "Consider hits only if involve proposed frequency as a contributor";
            this.ignoreHitsIfDoConstituteAProposedFrequencyToolStripMenuItem.Click += new System.EventHandler(this.ignoreHitsIfDoConstituteAProposedFrequencyToolStripMenuItem_Click);
            // 
            // ignoreHitsOnFrequencyBeingProposedToolStripMenuItem
            // 
            this.ignoreHitsOnFrequencyBeingProposedToolStripMenuItem.CheckOnClick = true;
            this.ignoreHitsOnFrequencyBeingProposedToolStripMenuItem.Name = "ignoreHitsOnFrequencyBeingProposedToolStripMenuItem";
            this.ignoreHitsOnFrequencyBeingProposedToolStripMenuItem.Size = new System.Drawing.Size(415, 22);
            this.ignoreHitsOnFrequencyBeingProposedToolStripMenuItem.Text = "Ignore hits on frequency being proposed";
            // 
            // skipAvailableChannelsIfInExclusionListToolStripMenuItem
            // 
            this.skipAvailableChannelsIfInExclusionListToolStripMenuItem.CheckOnClick = true;
            this.skipAvailableChannelsIfInExclusionListToolStripMenuItem.Name = "skipAvailableChannelsIfInExclusionListToolStripMenuItem";
            this.skipAvailableChannelsIfInExclusionListToolStripMenuItem.Size = new System.Drawing.Size(415, 22);
            this.skipAvailableChannelsIfInExclusionListToolStripMenuItem.Text = "Skip available channels if in exclusion list";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FrequencyAssignment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1239, 648);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrequencyAssignment";
            this.Text = "FrequencyAssignment";
            this.Load += new System.EventHandler(this.FrequencyAssignment_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.availableChannelsDataGridView)).EndInit();
            this.availableContextMenuStrip.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.proposedChannelsGridView)).EndInit();
            this.proposedContextMenuStrip.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.existingChannelsGridView)).EndInit();
            this.existingContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nbrOfIntermodFrequencies)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button ApplyButton;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button CalculateBotton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nbrOfIntermodFrequencies;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.DataGridView existingChannelsGridView;
        private System.Windows.Forms.TextBox miniFreqSepTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.DataGridView proposedChannelsGridView;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.DataGridView availableChannelsDataGridView;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripLabel progressToolStripLabel;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveProposedChannelsToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.CheckBox evenOrdercheckBox;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.ToolStripMenuItem loadExclusionListToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ignoreHitsIfDoConstituteAProposedFrequencyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem skipAvailableChannelsIfInExclusionListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ignoreHitsOnFrequencyBeingProposedToolStripMenuItem;
        private System.Windows.Forms.ToolStripLabel LastIterationToolStripLabel;
        private System.Windows.Forms.ContextMenuStrip proposedContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addToExistingChannelListToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip existingContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem removeFromExistingListToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip availableContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem addToAssignmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveExistingChannelsToolStripMenuItem;
    }
}
