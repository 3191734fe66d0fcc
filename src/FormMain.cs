/*
 * Runs a hidden main form that owns a small floating widget and keeps it in step with the
 * clipboard. A 500 ms timer polls the clipboard and swaps the widget's picture and cursor by
 * content kind. A left click on the widget opens a save dialog for that same kind, tested in the
 * same order. Options from the widget's context menu are written to an XML file by SaveConfig. The
 * constructor reads them back into gConfig before Load applies them, and launching at logon is
 * kept in the current user's Run registry key, with the tray icon standing in for the widget while
 * it is hidden.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace PasteStation
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// The floating widget the user sees and clicks; this form stays hidden and drives it,
        /// setting its picture, cursor, position, topmost state and visibility.
        /// </summary>
        private FormWidget frmWidget;
        /// <summary>
        /// The settings file sits directly in the roaming application data folder, under a name of
        /// its own so that no other program's file there is read, deleted or overwritten.
        /// </summary>
        private String FILE_Config = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Pastestation.config.xml";
        /// <summary>
        /// Persisted settings, each held as the string "1" or "0" rather than a bool; fields never
        /// read from a file stay null, which FormMain_Load treats the same as "0".
        /// </summary>
        public struct STRUCT_CONFIG
        {
            public String AlwaysOnTop;
            public String LaunchOnStartup;
            public String HideToSystray;
        }
        STRUCT_CONFIG gConfig = new STRUCT_CONFIG();

        public FormMain()
        {
            InitializeComponent();
            frmWidget = new FormWidget();
            // The widget shares this form's options menu, so right-clicking it opens the options
            // items handled below.
            frmWidget.ContextMenuStrip = contextMenuStrip_Options;
            frmWidget.MouseClick += new System.Windows.Forms.MouseEventHandler(frmWidget_MouseClick);
            // Read before the Load event fires, because FormMain_Load applies gConfig to the menu
            // checks and the widget.
            LoadConfig();
        }

        private void frmWidget_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only the left button saves; the right button is left to the context menu.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                OutputClipboard();
            }
        }

        /// <summary>
        /// Copies the three menu checks into gConfig as "1" or "0" and rewrites the whole settings
        /// file from them.
        /// </summary>
        private void SaveConfig()
        {
            if (alwaysOnTopToolStripMenuItem.Checked == true)
                gConfig.AlwaysOnTop = "1";
            else
                gConfig.AlwaysOnTop = "0";

            if (alwaysHideToolStripMenuItem.Checked == true)
                gConfig.HideToSystray = "1";
            else
                gConfig.HideToSystray = "0";

            if (showOnStartupToolStripMenuItem.Checked == true)
                gConfig.LaunchOnStartup = "1";
            else
                gConfig.LaunchOnStartup = "0";

            // Removes an old file or creates an empty one first; the StreamWriter below then
            // creates the file anew and writes the full XML into it.
            if (File.Exists(FILE_Config))
                File.Delete(FILE_Config);
            else
                File.Create(FILE_Config).Close();
            {
                XmlSerializer xml = new XmlSerializer(gConfig.GetType());
                StreamWriter sw = new StreamWriter(FILE_Config);
                xml.Serialize(sw, gConfig);
                sw.Close();
            }
        }

        /// <summary>
        /// Replaces gConfig only when the file deserializes; on any read or format error the file
        /// is deleted and gConfig keeps its current values, null by default, until the next
        /// SaveConfig writes a fresh file.
        /// </summary>
        private void LoadConfig()
        {
           if (File.Exists(FILE_Config))
           {
            try
            {
                XmlSerializer xml = new XmlSerializer(gConfig.GetType());
                // The using closes the reader before the exception reaches the catch, so the file
                // is no longer open when the catch deletes it.
                using (StreamReader sr = new StreamReader(FILE_Config))
                    gConfig = (STRUCT_CONFIG)xml.Deserialize(sr);
            }
            catch (Exception)
            {
                File.Delete(FILE_Config);
            }
           }
        }

        private void frmWidget_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes each path of the copied file list on its own line; the clipboard is read after
        /// the dialog closes, so the list is whatever the clipboard holds at that moment.
        /// </summary>
        private void SaveFilelistAsText()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.AutoUpgradeEnabled = true;
            saveFileDialog.AddExtension = true;
            saveFileDialog.Title = "Pastestation - Save Copied File List As";
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.Filter = "Text File (*.txt)|*.txt";
            if (saveFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                TextWriter tw = new StreamWriter(saveFileDialog.FileName);
                System.Collections.Specialized.StringCollection filedroplist = System.Windows.Forms.Clipboard.GetFileDropList();
                foreach (string f in filedroplist)
                {
                    tw.WriteLine(f);
                }
                tw.Close();
            }
        }

        /// <summary>
        /// Writes the clipboard text followed by a line break, and nothing when the dialog is
        /// cancelled; if the text is gone by then, GetText gives an empty string and the file holds
        /// only the line break.
        /// </summary>
        private void SaveText()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.AutoUpgradeEnabled = true;
            saveFileDialog.AddExtension = true;
            saveFileDialog.Title = "Pastestation - Save Text As";
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.Filter = "Text File (*.txt)|*.txt";
            if (saveFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                TextWriter tw = new StreamWriter(saveFileDialog.FileName);
                tw.WriteLine(System.Windows.Forms.Clipboard.GetText());
                tw.Close();
            }
        }

        private void SaveImage()
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.AutoUpgradeEnabled = true;
            saveFileDialog.AddExtension = true;
            saveFileDialog.Title = "Pastestation - Save Image As";
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.Filter = "Joint Photographic Expert Group (*.jpg)|*.jpg";
            if (saveFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                // Always encodes JPEG, whatever extension the user types. Nothing is saved when the
                // clipboard no longer holds an image once the dialog closes.
                using (System.Drawing.Image image = System.Windows.Forms.Clipboard.GetImage())
                {
                    if (image != null)
                        image.Save(saveFileDialog.FileName, ImageFormat.Jpeg);
                }
            }
        }

        /// <summary>
        /// Saves whatever the clipboard holds, testing kinds in the same order as CheckClipboard so
        /// a click saves the kind the widget shows. Text wins over image and image over file list,
        /// so content that carries both text and an image is saved as text. Audio matches a branch
        /// that does nothing, as does any other format.
        /// </summary>
        private void OutputClipboard()
        {
            if (System.Windows.Forms.Clipboard.GetDataObject() != null)
            {
                if (System.Windows.Forms.Clipboard.ContainsText())
                {
                    SaveText();
                }
                else if (System.Windows.Forms.Clipboard.ContainsImage())
                {
                    SaveImage();
                }
                else if (System.Windows.Forms.Clipboard.ContainsFileDropList())
                {
                    // This item starts checked and disabled in the designer, so the user cannot
                    // switch it off from the menu.
                    if (saveCopiedFileListAsTextToolStripMenuItem.Checked)
                    {
                        SaveFilelistAsText();
                    }
                }
                else if (System.Windows.Forms.Clipboard.ContainsAudio())
                {
                }
            }
        }

        /// <summary>
        /// Shows the clipboard kind on the widget: a picture per kind and a hand cursor where a
        /// click will save something. The default picture and an arrow stand for audio, any other
        /// content or an empty clipboard.
        /// </summary>
        private void CheckClipboard()
        {
            if (System.Windows.Forms.Clipboard.GetDataObject() != null)
            {
                if (System.Windows.Forms.Clipboard.ContainsText())
                {
                    frmWidget.BackgroundImage = Properties.Resources.uiWidget_text_01;
                    frmWidget.Cursor = System.Windows.Forms.Cursors.Hand;
                }
                else if (System.Windows.Forms.Clipboard.ContainsImage())
                {
                    frmWidget.BackgroundImage = Properties.Resources.uiWidget_image_01;
                    frmWidget.Cursor = System.Windows.Forms.Cursors.Hand;
                }
                else if (System.Windows.Forms.Clipboard.ContainsFileDropList())
                {
                    frmWidget.BackgroundImage = Properties.Resources.uiWidget_file_01;
                    frmWidget.Cursor = System.Windows.Forms.Cursors.Hand;
                }
                else if (System.Windows.Forms.Clipboard.ContainsAudio())
                {
                    frmWidget.BackgroundImage = Properties.Resources.uiWidget_pastetation_01;
                    frmWidget.Cursor = System.Windows.Forms.Cursors.Arrow;
                }
                else
                {
                    frmWidget.BackgroundImage = Properties.Resources.uiWidget_pastetation_01;
                    frmWidget.Cursor = System.Windows.Forms.Cursors.Arrow;
                }
            }
            else
            {
                frmWidget.BackgroundImage = Properties.Resources.uiWidget_pastetation_01;
                frmWidget.Cursor = System.Windows.Forms.Cursors.Arrow;
            }
        }

        /// <summary>
        /// Moves the widget flush into one corner of the primary screen's working area, which
        /// leaves out the taskbar. For a 1920 by 1040 working area at the origin and a 100 by 100
        /// widget, "DOWNRIGHT" gives Top 940 and Left 1820. Any other string leaves the widget
        /// where it is.
        /// </summary>
        private void WidgetAlignment(string strLocation)
        {
            switch (strLocation)
            {
                case "UPLEFT":
                    frmWidget.Top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Top;
                    frmWidget.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Left;
                    break;
                case "UPRIGHT":
                    frmWidget.Top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Top;
                    frmWidget.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Right - frmWidget.Width;
                    break;
                case "DOWNLEFT":
                    frmWidget.Top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Bottom - frmWidget.Height;
                    frmWidget.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Left;
                    break;
                case "DOWNRIGHT":
                    frmWidget.Top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Bottom - frmWidget.Height;
                    frmWidget.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Right - frmWidget.Width;
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Turns the loaded settings into menu checks, widget state and the Run registry entry;
        /// unlike the menu handlers, it does not call SaveConfig.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // The designer starts this form minimized and outside the taskbar; hiding it leaves
            // the widget and the tray icon as the only visible parts.
            this.Visible = false;
            this.Hide();

            if (gConfig.AlwaysOnTop == "1")
            {
                alwaysOnTopToolStripMenuItem.Checked = true;
                frmWidget.TopMost = true;
            }
            else
            {
                alwaysOnTopToolStripMenuItem.Checked = false;
                frmWidget.TopMost = false;
            }

            // Hidden mode swaps the widget for the tray icon and a balloon tip shown with a 2000
            // ms timeout; clicking the icon brings the widget back.
            if (gConfig.HideToSystray == "1")
            {
                notifyIcon.Visible = true;
                frmWidget.Hide();
                notifyIcon.BalloonTipText = "Pastestation widget is now hidden to systray.\nClick to show the widget.";
                notifyIcon.ShowBalloonTip(2000);
                alwaysHideToolStripMenuItem.Checked = true;
            }
            else
            {
                frmWidget.Show();
                notifyIcon.Visible = false;
                alwaysHideToolStripMenuItem.Checked = false;
                WidgetAlignment("DOWNRIGHT");
            }

            if (gConfig.LaunchOnStartup == "1")
            {
                // The value is the quoted executable path, so a path that contains spaces still
                // reads as one command.
                Microsoft.Win32.RegistryKey rkApp = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                rkApp.SetValue("Pastestation", "\"" + System.Windows.Forms.Application.ExecutablePath + "\"");
                rkApp.Close();
                showOnStartupToolStripMenuItem.Checked = true;
            }
            else
            {
                Microsoft.Win32.RegistryKey rkApp = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                // GetValue returns the string "null" as its default when the value is absent, so
                // the delete runs only when an entry exists.
                if (rkApp.GetValue("Pastestation", "null").ToString() != "null")
                {
                    rkApp.DeleteValue("Pastestation");
                    showOnStartupToolStripMenuItem.Checked = false;
                }
                rkApp.Close();
            }

            // Runs after both branches, so a widget that starts hidden is already placed in the
            // bottom right corner when it is shown.
            WidgetAlignment("DOWNRIGHT");
        }

        /// <summary>
        /// The designer enables this timer at 500 ms, so the widget is refreshed about twice a
        /// second while the UI thread is free.
        /// </summary>
        private void tmrCheckClipboard_Tick(object sender, EventArgs e)
        {
            CheckClipboard();
        }

        private void upperLeftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WidgetAlignment("UPLEFT");
        }

        private void upperRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WidgetAlignment("UPRIGHT");
        }

        private void lowerLeftToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WidgetAlignment("DOWNLEFT");
        }

        private void lowerRightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WidgetAlignment("DOWNRIGHT");
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// The item has CheckOnClick, so its check has already flipped before this runs; setting
        /// the check from TopMost afterwards keeps item and widget in step, and SaveConfig then
        /// stores that check.
        /// </summary>
        private void alwaysOnTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (frmWidget.TopMost == true)
            {
                frmWidget.TopMost = false;
                alwaysOnTopToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
            else
            {
                frmWidget.TopMost = true;
                alwaysOnTopToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            SaveConfig();
        }

        /// <summary>
        /// The next timer tick finds no recognised content and switches the widget to its default
        /// picture.
        /// </summary>
        private void clearClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Clipboard.Clear();
        }

        /// <summary>
        /// This item has no CheckOnClick, so the check is flipped here; it is not part of gConfig
        /// and is not saved.
        /// </summary>
        private void saveCopiedFileListAsTextToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (saveCopiedFileListAsTextToolStripMenuItem.Checked)
            {
                saveCopiedFileListAsTextToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
            else
            {
                saveCopiedFileListAsTextToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            }
        }

        /// <summary>
        /// Only hides; clicking the tray icon is the way back. SaveConfig stores HideToSystray as
        /// "1", so the next start begins hidden.
        /// </summary>
        private void alwaysHideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (notifyIcon.Visible == false)
            {
                notifyIcon.Visible = true;
                frmWidget.Hide();
                notifyIcon.BalloonTipText = "Pastestation widget is now hidden to systray.\nClick to show the widget.";
                notifyIcon.ShowBalloonTip(2000);
                alwaysHideToolStripMenuItem.Checked = true;
            }
            SaveConfig();
        }

        /// <summary>
        /// Shows the widget again at the bottom right and stores HideToSystray as "0".
        /// </summary>
        private void notifyIcon_Click(object sender, EventArgs e)
        {
            frmWidget.Show();
            notifyIcon.Visible = false;
            alwaysHideToolStripMenuItem.Checked = false;
            WidgetAlignment("DOWNRIGHT");
            SaveConfig();
        }

        /// <summary>
        /// Without CheckOnClick the check still shows the state before this click: checked removes
        /// the Run entry, unchecked adds it, and the check is flipped to match before SaveConfig
        /// stores it. If the entry is already gone, the check stays on.
        /// </summary>
        private void showOnStartupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (showOnStartupToolStripMenuItem.Checked == true)
            {
                Microsoft.Win32.RegistryKey rkApp = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                if (rkApp.GetValue("Pastestation", "null").ToString() != "null")
                {
                    rkApp.DeleteValue("Pastestation");
                    showOnStartupToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }
                rkApp.Close();
            }
            else
            {
                Microsoft.Win32.RegistryKey rkApp = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                rkApp.SetValue("Pastestation", "\"" + System.Windows.Forms.Application.ExecutablePath + "\"");
                rkApp.Close();
                showOnStartupToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            SaveConfig();
        }
    }
}
