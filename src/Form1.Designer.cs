namespace CamaApex2021
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            exportFormFileDialog = new System.Windows.Forms.SaveFileDialog();
            pageUpDown = new System.Windows.Forms.NumericUpDown();
            saveSketchDialog = new System.Windows.Forms.SaveFileDialog();
            statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            pagePreview = new System.Windows.Forms.PictureBox();
            logList = new System.Windows.Forms.ListBox();
            areaView = new System.Windows.Forms.TreeView();
            splitContainer2 = new System.Windows.Forms.SplitContainer();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            openSketchDialog = new System.Windows.Forms.OpenFileDialog();
            refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exportFileDialog = new System.Windows.Forms.SaveFileDialog();
            listGeoRefPointsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            findSymbolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            exportWithFormToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            ((System.ComponentModel.ISupportInitialize)pageUpDown).BeginInit();
            statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pagePreview).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            menuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // exportFormFileDialog
            // 
            exportFormFileDialog.DefaultExt = "emf";
            exportFormFileDialog.Filter = "Enhanced Metafile|*.emf|PNG File|*.png|JPG File|*.jpg";
            exportFormFileDialog.Title = "Export pages as forms";
            // 
            // pageUpDown
            // 
            pageUpDown.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            pageUpDown.Enabled = false;
            pageUpDown.Location = new System.Drawing.Point(28, -57);
            pageUpDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            pageUpDown.Name = "pageUpDown";
            pageUpDown.Size = new System.Drawing.Size(41, 20);
            pageUpDown.TabIndex = 8;
            // 
            // saveSketchDialog
            // 
            saveSketchDialog.DefaultExt = "txt";
            saveSketchDialog.Filter = "Base64 Sketch files|*.txt";
            saveSketchDialog.Title = "Save Sketch As Base64 Text";
            // 
            // statusLabel
            // 
            statusLabel.Name = "statusLabel";
            statusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { statusLabel });
            statusStrip1.Location = new System.Drawing.Point(0, -22);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(120, 22);
            statusStrip1.TabIndex = 7;
            statusStrip1.Text = "statusStrip1";
            // 
            // pagePreview
            // 
            pagePreview.Dock = System.Windows.Forms.DockStyle.Fill;
            pagePreview.Location = new System.Drawing.Point(0, 0);
            pagePreview.Name = "pagePreview";
            pagePreview.Size = new System.Drawing.Size(158, 0);
            pagePreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pagePreview.TabIndex = 0;
            pagePreview.TabStop = false;
            // 
            // logList
            // 
            logList.Dock = System.Windows.Forms.DockStyle.Fill;
            logList.FormattingEnabled = true;
            logList.Location = new System.Drawing.Point(0, 0);
            logList.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            logList.Name = "logList";
            logList.Size = new System.Drawing.Size(75, 43);
            logList.TabIndex = 0;
            // 
            // areaView
            // 
            areaView.Dock = System.Windows.Forms.DockStyle.Fill;
            areaView.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            areaView.Location = new System.Drawing.Point(0, 0);
            areaView.Name = "areaView";
            areaView.Size = new System.Drawing.Size(75, 39);
            areaView.TabIndex = 1;
            areaView.BeforeExpand += areaView_BeforeExpand;
            // 
            // splitContainer2
            // 
            splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer2.Location = new System.Drawing.Point(0, 0);
            splitContainer2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(areaView);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(logList);
            splitContainer2.Size = new System.Drawing.Size(53, 0);
            splitContainer2.SplitterDistance = 39;
            splitContainer2.SplitterWidth = 3;
            splitContainer2.TabIndex = 1;
            // 
            // splitContainer1
            // 
            splitContainer1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            splitContainer1.Location = new System.Drawing.Point(0, 24);
            splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(splitContainer2);
            splitContainer1.Panel1.Enabled = false;
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(pagePreview);
            splitContainer1.Size = new System.Drawing.Size(90, 0);
            splitContainer1.SplitterDistance = 53;
            splitContainer1.TabIndex = 6;
            // 
            // openSketchDialog
            // 
            openSketchDialog.DefaultExt = "ax6";
            openSketchDialog.Filter = "Sketch files (*.ax2, *.ax3, *.ax4, *.ax5, *.ax6)|*.ax2;*.ax3;*.ax4;*.ax5;*.ax6|Base64 Sketch files (*.txt)|*.txt";
            openSketchDialog.Title = "Open Sketch";
            // 
            // refreshToolStripMenuItem
            // 
            refreshToolStripMenuItem.Enabled = false;
            refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            refreshToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            refreshToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            refreshToolStripMenuItem.Text = "Refresh";
            refreshToolStripMenuItem.Click += refreshToolStripMenuItem_Click;
            // 
            // exportFileDialog
            // 
            exportFileDialog.DefaultExt = "emf";
            exportFileDialog.Filter = "Enhanced Metafile|*.emf|PNG File|*.png|JPG File|*.jpg";
            exportFileDialog.Title = "Export pages as images";
            // 
            // listGeoRefPointsToolStripMenuItem
            // 
            listGeoRefPointsToolStripMenuItem.Enabled = false;
            listGeoRefPointsToolStripMenuItem.Name = "listGeoRefPointsToolStripMenuItem";
            listGeoRefPointsToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            listGeoRefPointsToolStripMenuItem.Text = "List GeoRef Points";
            listGeoRefPointsToolStripMenuItem.Click += listGeoRefPointsToolStripMenuItem_Click;
            // 
            // viewToolStripMenuItem
            // 
            viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { findSymbolToolStripMenuItem, listGeoRefPointsToolStripMenuItem, refreshToolStripMenuItem });
            viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            viewToolStripMenuItem.Text = "&View";
            // 
            // findSymbolToolStripMenuItem
            // 
            findSymbolToolStripMenuItem.Enabled = false;
            findSymbolToolStripMenuItem.Name = "findSymbolToolStripMenuItem";
            findSymbolToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            findSymbolToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            findSymbolToolStripMenuItem.Text = "Find Symbol...";
            findSymbolToolStripMenuItem.Click += findSymbolToolStripMenuItem_Click;
            // 
            // exitToolStripMenuItem
            // 
            exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            exitToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt;
            exitToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            exitToolStripMenuItem.Text = "Exit";
            exitToolStripMenuItem.Click += exitToolStripMenuItem_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(168, 6);
            // 
            // exportWithFormToolStripMenuItem
            // 
            exportWithFormToolStripMenuItem.Enabled = false;
            exportWithFormToolStripMenuItem.Name = "exportWithFormToolStripMenuItem";
            exportWithFormToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            exportWithFormToolStripMenuItem.Text = "Export with form...";
            exportWithFormToolStripMenuItem.Click += exportWithFormToolStripMenuItem_Click;
            // 
            // exportToolStripMenuItem
            // 
            exportToolStripMenuItem.Enabled = false;
            exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            exportToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            exportToolStripMenuItem.Text = "Export...";
            exportToolStripMenuItem.Click += exportToolStripMenuItem_Click;
            // 
            // saveAsToolStripMenuItem
            // 
            saveAsToolStripMenuItem.Enabled = false;
            saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            saveAsToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            saveAsToolStripMenuItem.Text = "Save As...";
            saveAsToolStripMenuItem.Click += saveAstoolStripMenuItem_Click;
            // 
            // saveToolStripMenuItem
            // 
            saveToolStripMenuItem.Enabled = false;
            saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            saveToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control;
            saveToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            saveToolStripMenuItem.Text = "Save";
            saveToolStripMenuItem.Click += saveToolStripMenuItem_Click;
            // 
            // closeToolStripMenuItem
            // 
            closeToolStripMenuItem.Enabled = false;
            closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            closeToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            closeToolStripMenuItem.Text = "Close";
            closeToolStripMenuItem.Click += closeToolStripMenuItem_Click;
            // 
            // openToolStripMenuItem
            // 
            openToolStripMenuItem.Name = "openToolStripMenuItem";
            openToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control;
            openToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            openToolStripMenuItem.Text = "Open...";
            openToolStripMenuItem.Click += openToolStripMenuItem_Click;
            // 
            // newToolStripMenuItem
            // 
            newToolStripMenuItem.Name = "newToolStripMenuItem";
            newToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control;
            newToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            newToolStripMenuItem.Text = "New";
            newToolStripMenuItem.Click += newToolStripMenuItem_Click;
            // 
            // fileToolStripMenuItem
            // 
            fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { newToolStripMenuItem, openToolStripMenuItem, closeToolStripMenuItem, saveToolStripMenuItem, saveAsToolStripMenuItem, exportToolStripMenuItem, exportWithFormToolStripMenuItem, toolStripSeparator1, exitToolStripMenuItem });
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            fileToolStripMenuItem.Text = "&File";
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { fileToolStripMenuItem, viewToolStripMenuItem });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(120, 24);
            menuStrip1.TabIndex = 5;
            menuStrip1.Text = "menuStrip1";
            // 
            // Form1
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(120, 0);
            Controls.Add(splitContainer1);
            Controls.Add(pageUpDown);
            Controls.Add(statusStrip1);
            Controls.Add(menuStrip1);
            Name = "Form1";
            Text = "Form1";
            Load += Form1_Load;
            ((System.ComponentModel.ISupportInitialize)pageUpDown).EndInit();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pagePreview).EndInit();
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.SaveFileDialog exportFormFileDialog;
        private System.Windows.Forms.NumericUpDown pageUpDown;
        private System.Windows.Forms.SaveFileDialog saveSketchDialog;
        internal System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.PictureBox pagePreview;
        private System.Windows.Forms.ListBox logList;
        private System.Windows.Forms.TreeView areaView;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.OpenFileDialog openSketchDialog;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog exportFileDialog;
        private System.Windows.Forms.ToolStripMenuItem listGeoRefPointsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findSymbolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exportWithFormToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
    }
}
