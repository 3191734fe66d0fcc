/*
 * Drives a shown FormMain and its widget through reflection: private fields, timers and protected
 * event raisers are reached by name, so tests press menu items, fire timer ticks and clicks
 * without real input. The constructor gives each test a fresh form, an empty temporary folder and
 * no options file; Dispose removes the widget, the form, the clipboard contents, the options file,
 * the Run value and the folder. Save dialogs are modal, so a timer armed before the click answers
 * them from inside their own message loop. Saved options are checked by reading the XML text of
 * the options file and the per-user Run key.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PasteStation.Tests
{
    /// <summary>
    /// Each test runs a real FormMain, shown as Application.Run shows it, with its own widget, the
    /// real clipboard, the options file and the Mono registry.
    /// </summary>
    public class FormMainTests : IDisposable
    {
        /// <summary>
        /// Tests compare the text of this file against the tags written after each menu click; it
        /// is deleted before and after every test so each one starts from default options.
        /// </summary>
        static readonly string ConfigFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Pastestation.config.xml";
        /// <summary>
        /// A random name under the temp folder keeps saved files from different runs apart; Dispose
        /// deletes it with its contents.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        FormMain main;
        FormWidget widget;

        public FormMainTests()
        {
            // File.Delete does not throw when the file is absent, so a first run with no options
            // file passes here.
            File.Delete(ConfigFile);
            Directory.CreateDirectory(dir);
            StartMain();
        }

        public void Dispose()
        {
            widget.Dispose();
            main.Dispose();
            // This process answers no other program while a test waits: it gives the clipboard up
            // and lets Mono carry out the disposal, so that the program started by StartTests
            // neither blocks in reading the clipboard nor lies under a window of this process.
            Clipboard.Clear();
            Application.DoEvents();
            File.Delete(ConfigFile);
            // The false argument avoids an exception when the value is absent, as in every test
            // that never turns start-up launch on.
            RunKey().DeleteValue("Pastestation", false);
            Directory.Delete(dir, true);
        }

        void StartMain()
        {
            main = new FormMain();
            // Show rather than ShowDialog keeps the test thread free; the widget field is read
            // only after the form is shown.
            main.Show();
            widget = Field<FormWidget>(main, "frmWidget");
        }

        static T Field<T>(object owner, string name)
        {
            // GetField returns null for an unknown name, so a renamed field shows up as a
            // NullReferenceException and a wrong type as an InvalidCastException.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        ToolStripMenuItem Item(string name)
        {
            return Field<ToolStripMenuItem>(main, name);
        }

        /// <summary>Calls a protected or private event raiser such as OnMouseClick or OnTick.</summary>
        static void Raise(object target, string method, EventArgs e)
        {
            // The parameter type is taken from the runtime type of e, so EventArgs.Empty finds
            // OnTick(EventArgs) and a MouseEventArgs finds OnMouseClick(MouseEventArgs).
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(target, new object[] { e });
        }

        void Click(MouseButtons button)
        {
            // One click at (50, 50) with no wheel delta.
            Raise(widget, "OnMouseClick", new MouseEventArgs(button, 1, 50, 50, 0));
        }

        static RegistryKey RunKey()
        {
            // Opened writable so DeleteValue can remove the Pastestation value.
            return Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
        }

        static Color Picture(string name)
        {
            Type resources = typeof(FormMain).Assembly.GetType("PasteStation.Properties.Resources");
            // Only the pixel at (50, 50) of the resource bitmap is compared, the same point read
            // from the widget's background in AssertLook.
            return ((Bitmap)resources.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).GetPixel(50, 50);
        }

        /// <summary>
        /// Does the click while answering a "Pastestation - Save ..." dialog as a user would: types
        /// the file name into the focused box and presses Save, or presses Cancel when the name is
        /// null. Returns the dialog's title, or null when none came.
        /// </summary>
        static string AnswerSaveDialog(string fileName, Action click)
        {
            string title = null;
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the modal
            // loop that click starts; if no dialog ever appears, the using block disposes the
            // timer when click returns and title stays null.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Matching the title prefix catches each of the text, image and file-list save
                    // dialogs.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text.StartsWith("Pastestation - Save"));
                    if (dialog == null)
                        return;
                    // Stopped before answering so a later tick cannot answer the same dialog
                    // again.
                    timer.Stop();
                    title = dialog.Text;
                    if (fileName == null)
                    {
                        dialog.CancelButton.PerformClick();
                        return;
                    }
                    // Relies on the file-name box holding focus when the dialog opens.
                    dialog.ActiveControl.Text = fileName;
                    ((IButtonControl)dialog.AcceptButton).PerformClick();
                };
                timer.Start();
                click();
            }
            return title;
        }

        void AssertLook(string picture, Cursor cursor)
        {
            // Fires the clipboard poll tick directly, so the widget updates without waiting for
            // the timer's interval.
            Raise(Field<Timer>(main, "tmrCheckClipboard"), "OnTick", EventArgs.Empty);
            Assert.Equal(Picture(picture), ((Bitmap)widget.BackgroundImage).GetPixel(50, 50));
            Assert.Equal(cursor, widget.Cursor);
        }

        [Fact]
        public void TheWidgetsLookFollowsTheClipboard()
        {
            // Each clipboard format is paired with its picture; with an empty clipboard the widget
            // shows the idle picture and an arrow cursor.
            Clipboard.SetText("text");
            AssertLook("uiWidget_text_01", Cursors.Hand);
            Clipboard.SetImage(new Bitmap(10, 10));
            AssertLook("uiWidget_image_01", Cursors.Hand);
            Clipboard.SetFileDropList(new StringCollection { "/tmp/a.txt" });
            AssertLook("uiWidget_file_01", Cursors.Hand);
            Clipboard.Clear();
            AssertLook("uiWidget_pastetation_01", Cursors.Arrow);
        }

        [Fact]
        public void ALeftClickSavesClipboardText()
        {
            string file = Path.Combine(dir, "text.txt");
            // Two lines joined by a newline must come back as two lines, and the saved text must
            // end with a newline.
            Clipboard.SetText("one" + Environment.NewLine + "two");
            Assert.Equal("Pastestation - Save Text As", AnswerSaveDialog(file, () => Click(MouseButtons.Left)));
            Assert.Equal(new[] { "one", "two" }, File.ReadAllLines(file));
            Assert.EndsWith(Environment.NewLine, File.ReadAllText(file));
        }

        [Fact]
        public void ALeftClickOnAnImageOpensTheSaveImageDialog()
        {
            Clipboard.SetImage(new Bitmap(10, 10));
            // A null file name cancels the dialog, so only its title is checked.
            Assert.Equal("Pastestation - Save Image As", AnswerSaveDialog(null, () => Click(MouseButtons.Left)));
        }

        [Fact]
        public void ALeftClickSavesACopiedFileListOnlyWhileItsItemIsChecked()
        {
            string file = Path.Combine(dir, "files.txt");
            string[] paths = { "/tmp/a b.txt", "/tmp/c.txt" };
            StringCollection list = new StringCollection();
            list.AddRange(paths);
            Clipboard.SetFileDropList(list);

            // A right click opens no save dialog; instead the options menu must be the widget's
            // context menu.
            Assert.Null(AnswerSaveDialog(file, () => Click(MouseButtons.Right)));
            Assert.Same(Field<ContextMenuStrip>(main, "contextMenuStrip_Options"), widget.ContextMenuStrip);
            Assert.Equal("Pastestation - Save Copied File List As", AnswerSaveDialog(file, () => Click(MouseButtons.Left)));
            // Each path lands on its own line, the space in the first path kept as it is.
            Assert.Equal(paths, File.ReadAllLines(file));

            File.Delete(file);
            // With the item unchecked, a left click on the same file list opens no dialog and
            // writes no file.
            Item("saveCopiedFileListAsTextToolStripMenuItem").Checked = false;
            Assert.Null(AnswerSaveDialog(file, () => Click(MouseButtons.Left)));
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void TheWidgetFadesInOnHoverAndOutOnLeave()
        {
            Timer fade = Field<Timer>(widget, "tmrFade");
            Raise(widget, "OnMouseHover", EventArgs.Empty);
            // At most ten ticks, ending early once the fade timer disables itself.
            for (int i = 0; i < 10 && fade.Enabled; i++)
                Raise(fade, "OnTick", EventArgs.Empty);
            // Hover fades to 0.8 and leave back to 0.5, both compared to two decimal places.
            Assert.Equal(0.8, widget.Opacity, 2);
            Raise(widget, "OnMouseLeave", EventArgs.Empty);
            for (int i = 0; i < 10 && fade.Enabled; i++)
                Raise(fade, "OnTick", EventArgs.Empty);
            Assert.Equal(0.5, widget.Opacity, 2);
            Assert.False(fade.Enabled);
        }

        [Fact]
        public void AlwaysOnTopTogglesAndIsSaved()
        {
            ToolStripMenuItem item = Item("alwaysOnTopToolStripMenuItem");
            // Each click flips TopMost, the check mark and the saved tag between 1 and 0.
            item.PerformClick();
            Assert.True(widget.TopMost);
            Assert.True(item.Checked);
            Assert.Contains("<AlwaysOnTop>1</AlwaysOnTop>", File.ReadAllText(ConfigFile));
            item.PerformClick();
            Assert.False(widget.TopMost);
            Assert.False(item.Checked);
            Assert.Contains("<AlwaysOnTop>0</AlwaysOnTop>", File.ReadAllText(ConfigFile));
        }

        [Fact]
        public void ShowOnStartupSetsAndRemovesTheRunValue()
        {
            ToolStripMenuItem item = Item("showOnStartupToolStripMenuItem");
            item.PerformClick();
            // The Run value is the executable path wrapped in double quotes.
            Assert.Equal("\"" + Application.ExecutablePath + "\"", RunKey().GetValue("Pastestation"));
            Assert.True(item.Checked);
            Assert.Contains("<LaunchOnStartup>1</LaunchOnStartup>", File.ReadAllText(ConfigFile));
            item.PerformClick();
            Assert.Null(RunKey().GetValue("Pastestation"));
            Assert.False(item.Checked);
            Assert.Contains("<LaunchOnStartup>0</LaunchOnStartup>", File.ReadAllText(ConfigFile));
        }

        [Fact]
        public void HideToSystrayAndBackWithAClickOnTheTrayIcon()
        {
            NotifyIcon icon = Field<NotifyIcon>(main, "notifyIcon");
            Item("alwaysHideToolStripMenuItem").PerformClick();
            Assert.False(widget.Visible);
            Assert.True(icon.Visible);
            Assert.Contains("<HideToSystray>1</HideToSystray>", File.ReadAllText(ConfigFile));

            // Moved to (0, 0) first so the move back to the lower-right corner on restore can be
            // observed.
            widget.Location = new Point(0, 0);
            Raise(icon, "OnClick", EventArgs.Empty);
            Assert.True(widget.Visible);
            Assert.False(icon.Visible);
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Assert.Equal(new Point(area.Right - widget.Width, area.Bottom - widget.Height), widget.Location);
            Assert.Contains("<HideToSystray>0</HideToSystray>", File.ReadAllText(ConfigFile));
        }

        [Fact]
        public void TheTrayIconsMenuSnapsTheWidgetToACorner()
        {
            ToolStripItemCollection items = Field<NotifyIcon>(main, "notifyIcon").ContextMenuStrip.Items;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // Upper left is the working area's origin; lower right subtracts the widget's size,
            // e.g. a 1920×1040 area at (0, 0) and a 100×100 widget give (1820, 940).
            items["upperLeftToolStripMenuItem"].PerformClick();
            Assert.Equal(area.Location, widget.Location);
            items["lowerRightToolStripMenuItem"].PerformClick();
            Assert.Equal(new Point(area.Right - widget.Width, area.Bottom - widget.Height), widget.Location);
        }

        [Fact]
        public void ClearClipboardEmptiesIt()
        {
            Clipboard.SetText("text");
            Item("clearClipboardToolStripMenuItem").PerformClick();
            Assert.False(Clipboard.ContainsText());
        }

        [Fact]
        public void SavedOptionsApplyAtTheNextStartAndABrokenFileIsDeleted()
        {
            // Another program's config.xml in the same folder is neither read, deleted nor overwritten.
            string otherConfig = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\config.xml";
            // A file named config.xml beside the options file must survive both starts untouched.
            File.WriteAllText(otherConfig, "other");
            Item("alwaysOnTopToolStripMenuItem").PerformClick();
            Item("showOnStartupToolStripMenuItem").PerformClick();
            Item("alwaysHideToolStripMenuItem").PerformClick();
            // Disposing both forms stands for the program ending; the Run value is then deleted so
            // the next start must write it again from the saved option.
            widget.Dispose();
            main.Dispose();
            RunKey().DeleteValue("Pastestation");

            StartMain();
            AssertOptions(true);
            widget.Dispose();
            main.Dispose();

            // Text that is not XML must be deleted at start, leaving every option off.
            File.WriteAllText(ConfigFile, "not xml");
            StartMain();
            Assert.False(File.Exists(ConfigFile));
            AssertOptions(false);
            Assert.Equal("other", File.ReadAllText(otherConfig));
            File.Delete(otherConfig);

            // With on true the widget must be hidden, since hiding to the tray was saved as well.
            void AssertOptions(bool on)
            {
                Assert.Equal(on, Item("alwaysOnTopToolStripMenuItem").Checked);
                Assert.Equal(on, widget.TopMost);
                Assert.Equal(on, Item("showOnStartupToolStripMenuItem").Checked);
                Assert.Equal(on, RunKey().GetValue("Pastestation") != null);
                Assert.Equal(on, Item("alwaysHideToolStripMenuItem").Checked);
                Assert.Equal(!on, widget.Visible);
            }
        }
    }
}
