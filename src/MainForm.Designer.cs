namespace HotusVisualize
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveLabelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reloadLabelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultLabelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelDiagram = new System.Windows.Forms.FlowLayoutPanel();
            this.panelThrottle = new System.Windows.Forms.FlowLayoutPanel();
            this.panelStick = new System.Windows.Forms.FlowLayoutPanel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panelDiagram.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip.Name = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importToolStripMenuItem,
            this.saveLabelsToolStripMenuItem,
            this.reloadLabelsToolStripMenuItem,
            this.defaultLabelsToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            this.importToolStripMenuItem.Text = "&Import...";
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // saveLabelsToolStripMenuItem
            // 
            this.saveLabelsToolStripMenuItem.Name = "saveLabelsToolStripMenuItem";
            this.saveLabelsToolStripMenuItem.Text = "&Save Labels";
            this.saveLabelsToolStripMenuItem.Click += new System.EventHandler(this.saveLabelsToolStripMenuItem_Click);
            // 
            // reloadLabelsToolStripMenuItem
            // 
            this.reloadLabelsToolStripMenuItem.Name = "reloadLabelsToolStripMenuItem";
            this.reloadLabelsToolStripMenuItem.Text = "&Reload Labels";
            this.reloadLabelsToolStripMenuItem.Click += new System.EventHandler(this.reloadLabelsToolStripMenuItem_Click);
            // 
            // defaultLabelsToolStripMenuItem
            // 
            this.defaultLabelsToolStripMenuItem.Name = "defaultLabelsToolStripMenuItem";
            this.defaultLabelsToolStripMenuItem.Text = "&Default Labels";
            this.defaultLabelsToolStripMenuItem.Click += new System.EventHandler(this.defaultLabelsToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip.Name = "statusStrip";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            // 
            // panelDiagram
            // 
            this.panelDiagram.AutoScroll = true;
            this.panelDiagram.Controls.Add(this.panelThrottle);
            this.panelDiagram.Controls.Add(this.panelStick);
            this.panelDiagram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDiagram.Name = "panelDiagram";
            this.panelDiagram.WrapContents = false;
            // 
            // panelThrottle
            // 
            this.panelThrottle.AutoSize = true;
            this.panelThrottle.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelThrottle.Name = "panelThrottle";
            this.panelThrottle.WrapContents = false;
            // 
            // panelStick
            // 
            this.panelStick.AutoSize = true;
            this.panelStick.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelStick.Name = "panelStick";
            this.panelStick.WrapContents = false;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(460, 640);
            this.Controls.Add(this.panelDiagram);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "HotusVisualize";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelDiagram.ResumeLayout(false);
            this.panelDiagram.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveLabelsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reloadLabelsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultLabelsToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.FlowLayoutPanel panelDiagram;
        private System.Windows.Forms.FlowLayoutPanel panelThrottle;
        private System.Windows.Forms.FlowLayoutPanel panelStick;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
