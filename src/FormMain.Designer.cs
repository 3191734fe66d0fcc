using System;

namespace PasteStation
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer tmrCheckClipboard;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Systray;
        private System.Windows.Forms.ToolStripMenuItem upperLeftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem upperRightToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lowerLeftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lowerRightToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Options;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alwaysOnTopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem saveCopiedFileListAsTextToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem alwaysHideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showOnStartupToolStripMenuItem;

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
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.tmrCheckClipboard = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip_Systray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.upperLeftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upperRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lowerLeftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lowerRightToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip_Options = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.alwaysOnTopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alwaysHideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.clearClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveCopiedFileListAsTextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showOnStartupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_Systray.SuspendLayout();
            this.contextMenuStrip_Options.SuspendLayout();
            this.SuspendLayout();
            // 
            // tmrCheckClipboard
            // 
            this.tmrCheckClipboard.Enabled = true;
            this.tmrCheckClipboard.Interval = 500;
            this.tmrCheckClipboard.Tick += new System.EventHandler(this.tmrCheckClipboard_Tick);
            // 
            // contextMenuStrip_Systray
            // 
            this.contextMenuStrip_Systray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.upperLeftToolStripMenuItem,
            this.upperRightToolStripMenuItem,
            this.lowerLeftToolStripMenuItem,
            this.lowerRightToolStripMenuItem});
            this.contextMenuStrip_Systray.Name = "contextMenuStrip_SnapScreen";
            this.contextMenuStrip_Systray.ShowImageMargin = false;
            this.contextMenuStrip_Systray.ShowItemToolTips = false;
            this.contextMenuStrip_Systray.Size = new System.Drawing.Size(113, 92);
            // 
            // upperLeftToolStripMenuItem
            // 
            this.upperLeftToolStripMenuItem.Name = "upperLeftToolStripMenuItem";
            this.upperLeftToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.upperLeftToolStripMenuItem.Text = "Upper Left";
            this.upperLeftToolStripMenuItem.Click += new System.EventHandler(this.upperLeftToolStripMenuItem_Click);
            // 
            // upperRightToolStripMenuItem
            // 
            this.upperRightToolStripMenuItem.Name = "upperRightToolStripMenuItem";
            this.upperRightToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.upperRightToolStripMenuItem.Text = "Upper right";
            this.upperRightToolStripMenuItem.Click += new System.EventHandler(this.upperRightToolStripMenuItem_Click);
            // 
            // lowerLeftToolStripMenuItem
            // 
            this.lowerLeftToolStripMenuItem.Name = "lowerLeftToolStripMenuItem";
            this.lowerLeftToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.lowerLeftToolStripMenuItem.Text = "Lower Left";
            this.lowerLeftToolStripMenuItem.Click += new System.EventHandler(this.lowerLeftToolStripMenuItem_Click);
            // 
            // lowerRightToolStripMenuItem
            // 
            this.lowerRightToolStripMenuItem.Name = "lowerRightToolStripMenuItem";
            this.lowerRightToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.lowerRightToolStripMenuItem.Text = "Lower Right";
            this.lowerRightToolStripMenuItem.Click += new System.EventHandler(this.lowerRightToolStripMenuItem_Click);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenuStrip_Systray;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "Pastestation";
            this.notifyIcon.Click += new System.EventHandler(this.notifyIcon_Click);
            // 
            // contextMenuStrip_Options
            // 
            this.contextMenuStrip_Options.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.alwaysOnTopToolStripMenuItem,
            this.showOnStartupToolStripMenuItem,
            this.alwaysHideToolStripMenuItem,
            this.toolStripMenuItem2,
            this.clearClipboardToolStripMenuItem,
            this.saveCopiedFileListAsTextToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem});
            this.contextMenuStrip_Options.Name = "contextMenuStrip_Options";
            this.contextMenuStrip_Options.Size = new System.Drawing.Size(221, 170);
            // 
            // alwaysOnTopToolStripMenuItem
            // 
            this.alwaysOnTopToolStripMenuItem.CheckOnClick = true;
            this.alwaysOnTopToolStripMenuItem.Name = "alwaysOnTopToolStripMenuItem";
            this.alwaysOnTopToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.alwaysOnTopToolStripMenuItem.Text = "Always On &Top";
            this.alwaysOnTopToolStripMenuItem.Click += new System.EventHandler(this.alwaysOnTopToolStripMenuItem_Click);
            // 
            // alwaysHideToolStripMenuItem
            // 
            this.alwaysHideToolStripMenuItem.Name = "alwaysHideToolStripMenuItem";
            this.alwaysHideToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.alwaysHideToolStripMenuItem.Text = "Hide To Systray";
            this.alwaysHideToolStripMenuItem.Click += new System.EventHandler(this.alwaysHideToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(217, 6);
            // 
            // clearClipboardToolStripMenuItem
            // 
            this.clearClipboardToolStripMenuItem.Name = "clearClipboardToolStripMenuItem";
            this.clearClipboardToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.clearClipboardToolStripMenuItem.Text = "&Clear Clipboard";
            this.clearClipboardToolStripMenuItem.Click += new System.EventHandler(this.clearClipboardToolStripMenuItem_Click);
            // 
            // saveCopiedFileListAsTextToolStripMenuItem
            // 
            this.saveCopiedFileListAsTextToolStripMenuItem.Checked = true;
            this.saveCopiedFileListAsTextToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.saveCopiedFileListAsTextToolStripMenuItem.Enabled = false;
            this.saveCopiedFileListAsTextToolStripMenuItem.Name = "saveCopiedFileListAsTextToolStripMenuItem";
            this.saveCopiedFileListAsTextToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.saveCopiedFileListAsTextToolStripMenuItem.Text = "&Save Copied File List as Text";
            this.saveCopiedFileListAsTextToolStripMenuItem.Click += new System.EventHandler(this.saveCopiedFileListAsTextToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(217, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // showOnStartupToolStripMenuItem
            // 
            this.showOnStartupToolStripMenuItem.Name = "showOnStartupToolStripMenuItem";
            this.showOnStartupToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.showOnStartupToolStripMenuItem.Text = "Show On Startup";
            this.showOnStartupToolStripMenuItem.Click += new System.EventHandler(this.showOnStartupToolStripMenuItem_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::PasteStation.Properties.Resources.Logo256;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(229, 228);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pastestation";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.contextMenuStrip_Systray.ResumeLayout(false);
            this.contextMenuStrip_Options.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
