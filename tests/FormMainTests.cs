/*
 * Tests FormMain end to end by showing it and acting on controls found by name. Protected OnClick
 * and OnScroll handlers are called through reflection, and the private static colors array is read
 * directly. The constructor creates a fresh form and a random temporary folder. File loads and
 * saves go through ClickAnsweringDialog, where a timer fills in the file dialog and dismisses
 * message boxes so the modal calls return with no user. AssertPicked checks the ID label, preview
 * box, number boxes and sliders together as one picked-color state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace NESPaletter.Tests
{
    /// <summary>
    /// Drives a shown FormMain through its own controls. FormMain keeps its palette, cells and
    /// picked index in static fields, so each test leaves cell $00 on page 0 picked, as at start.
    /// </summary>
    public class FormMainTests : IDisposable
    {
        /// <summary>
        /// xUnit builds one class instance per test, so each test gets a new form, set up in the
        /// constructor and released in Dispose.
        /// </summary>
        private readonly FormMain form = new FormMain();
        /// <summary>
        /// A random name under the temp path keeps file tests apart; Dispose deletes it
        /// recursively.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public FormMainTests()
        {
            Directory.CreateDirectory(folder);
            // The form is shown so that control handles exist and Visible on child controls can
            // report true.
            form.Show();
        }

        public void Dispose()
        {
            // The mode is turned off before the click, and unchecking returns barPage to 0, so the
            // click picks cell $00 of page 0.
            Find<CheckBox>("chkMode").Checked = false;
            Raise(Find<PictureBox>("c0"), "OnClick");
            form.Dispose();
            Directory.Delete(folder, true);
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches every nested container and takes the first match; an unknown name throws
            // IndexOutOfRangeException.
            return (T)form.Controls.Find(name, true)[0];
        }

        private static void Raise(Control control, string method)
        {
            // Calls the control's protected handler with EventArgs.Empty, which raises its event
            // as a real click or scroll would.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static Color[] Palette()
        {
            // Entries 0-63 are page 0, and emphasis page p starts at p*64, as the tests index it.
            return (Color[])typeof(FormMain).GetField("colors", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        private static void AssertColor(int r, int g, int b, Color actual)
        {
            // ARGB integers are compared because Color equality also weighs named-color state, so
            // channel-equal colors could differ.
            Assert.Equal(Color.FromArgb(r, g, b).ToArgb(), actual.ToArgb());
        }

        private void AssertPicked(string id, int r, int g, int b)
        {
            Assert.Equal(id, Find<Label>("cID").Text);
            AssertColor(r, g, b, Find<PictureBox>("cShow").BackColor);
            // NumericUpDown.Value is decimal, so the expected channels are widened to decimal for
            // the sequence comparison.
            Assert.Equal(new decimal[] { r, g, b }, new[] { "numR", "numG", "numB" }.Select(n => Find<NumericUpDown>(n).Value));
            Assert.Equal(new[] { r, g, b }, new[] { "barR", "barG", "barB" }.Select(n => Find<TrackBar>(n).Value));
        }

        private static int Run(string command, string arguments)
        {
            // Blocks until the external command exits and returns its exit code instead of
            // throwing on failure.
            using (Process process = Process.Start(command, arguments))
            {
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        private static IEnumerable<Control> Descendants(Control parent)
        {
            // Depth-first, each parent before its children, so every nested control of a dialog is
            // reached.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        /// <summary>
        /// Clicks the button while a timer answers its file dialog with path, as a user would, and
        /// then each message box with OK. The clicks are posted, so the timer goes on ticking while a
        /// modal box is up. Returns the captions of the message boxes.
        /// </summary>
        private List<string> ClickAnsweringDialog(string button, string path)
        {
            // Captions are kept in the order the message boxes appeared.
            List<string> captions = new List<string>();
            bool answered = false;
            using (Timer timer = new Timer())
            {
                // Checks every 200 ms for whichever extra window is up at that moment.
                timer.Interval = 200;
                timer.Tick += (sender, e) =>
                {
                    // The last visible open form other than the main one is taken as the current
                    // dialog.
                    Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != form && f.Visible);
                    if (dialog == null)
                    {
                        return;
                    }
                    List<Control> controls = Descendants(dialog).ToList();
                    // An editable drop-down combo box marks the file name field, and a window
                    // without one is handled as a message box.
                    ComboBox name = controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    if (name == null)
                    {
                        captions.Add(dialog.Text);
                        // The caption is recorded before the box is closed, so a test can assert
                        // on exactly which boxes showed.
                        dialog.BeginInvoke((Action)controls.OfType<Button>().First(b => b.Text == "OK").PerformClick);
                    }
                    else if (!answered)
                    {
                        // Set first so that a later tick finding the same file dialog still open
                        // does not type and click again.
                        answered = true;
                        name.Text = path;
                        // Ampersands are stripped because button text can carry a mnemonic marker;
                        // one match serves both Load and Save dialogs.
                        dialog.BeginInvoke((Action)controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save").PerformClick);
                    }
                };
                timer.Start();
                // PerformClick returns only after the button handler, with its modal dialog and
                // message boxes, has finished; the timer is disposed after that.
                Find<Button>(button).PerformClick();
            }
            return captions;
        }

        [Fact]
        public void StartShowsPresetGridWithFirstColorPicked()
        {
            Panel panelMain = Find<Panel>("panelMain");
            // The panel holds exactly 64 cells, named c0 to c63 in order.
            Assert.Equal(Enumerable.Range(0, 64).Select(i => "c" + i), panelMain.Controls.Cast<Control>().Select(c => c.Name));
            AssertColor(93, 93, 93, panelMain.Controls["c0"].BackColor);
            AssertColor(0, 33, 142, panelMain.Controls["c1"].BackColor);
            AssertColor(255, 255, 255, panelMain.Controls["c32"].BackColor);
            AssertColor(176, 176, 176, panelMain.Controls["c61"].BackColor);
            AssertColor(0, 0, 0, panelMain.Controls["c63"].BackColor);
            AssertPicked("$00", 93, 93, 93);
        }

        [Fact]
        public void ClickOnCellPicksItsColor()
        {
            Raise(Find<PictureBox>("c42"), "OnClick");

            // Cell 42 is hex 2A, so the label shows a dollar sign and two uppercase hex digits.
            AssertPicked("$2A", 72, 232, 35);
        }

        [Fact]
        public void NumberBoxEditsPickedColor()
        {
            Raise(Find<PictureBox>("c42"), "OnClick");
            // Setting Value raises ValueChanged, which carries the edit to the cell, the preview
            // and the palette array.
            Find<NumericUpDown>("numR").Value = 10;

            AssertPicked("$2A", 10, 232, 35);
            AssertColor(10, 232, 35, Find<PictureBox>("c42").BackColor);
            AssertColor(10, 232, 35, Palette()[42]);
        }

        [Fact]
        public void SliderSetsNumberBoxAndColor()
        {
            Raise(Find<PictureBox>("c42"), "OnClick");
            TrackBar barG = Find<TrackBar>("barG");
            barG.Value = 100;
            // Setting a TrackBar Value raises ValueChanged but not Scroll, so OnScroll is raised
            // to run the form's scroll logic.
            Raise(barG, "OnScroll");

            AssertPicked("$2A", 72, 100, 35);
            AssertColor(72, 100, 35, Find<PictureBox>("c42").BackColor);
            AssertColor(72, 100, 35, Palette()[42]);
        }

        [Fact]
        public void LoadReadsFullFileOrBasePageOfShortFile()
        {
            string full = Path.Combine(folder, "full.pal");
            // 512 entries of three bytes: entry i is ((byte)i, i/2, 7), so entry 300 is (44, 150,
            // 7).
            File.WriteAllBytes(full, Enumerable.Range(0, 512).SelectMany(i => new[] { (byte)i, (byte)(i / 2), (byte)7 }).ToArray());
            ClickAnsweringDialog("btnLoad", full);

            // A file with all 512 entries turns emphasis mode on.
            Assert.True(Find<CheckBox>("chkMode").Checked);
            AssertColor(5, 2, 7, Find<PictureBox>("c5").BackColor);
            Color[] palette = Palette();
            for (int i = 0; i < 512; i++)
            {
                AssertColor(i % 256, i / 2, 7, palette[i]);
            }

            string shortFile = Path.Combine(folder, "short.pal");
            File.WriteAllBytes(shortFile, Enumerable.Range(0, 64).SelectMany(i => new[] { (byte)i, (byte)100, (byte)200 }).ToArray());
            // Another reader shares the file for reading only, as read-only media would.
            using (new FileStream(shortFile, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // The load can only succeed while this stream is open if it asks for read access
                // alone.
                ClickAnsweringDialog("btnLoad", shortFile);
            }

            // A 64-entry file fills page 0 only, and the emphasis pages are rebuilt from it: entry
            // 5 (5,100,200) becomes (5,90,180) on page 1 and (4,89,178) on page 7.
            Assert.False(Find<CheckBox>("chkMode").Checked);
            AssertColor(5, 100, 200, Find<PictureBox>("c5").BackColor);
            AssertColor(5, 100, 200, palette[5]);
            AssertColor(5, 90, 180, palette[64 + 5]);
            AssertColor(4, 89, 178, palette[7 * 64 + 5]);
        }

        [Fact]
        public void SaveWritesBasePageOrAllPages()
        {
            string basePage = Path.Combine(folder, "base.pal");
            // A successful save shows no message box, so no captions come back.
            Assert.Empty(ClickAnsweringDialog("btnSave", basePage));
            byte[] saved = File.ReadAllBytes(basePage);

            // With the mode off, only page 0 is written: 64 entries times 3 bytes is 192, with no
            // header.
            Assert.Equal(192, saved.Length);
            Assert.Equal(new byte[] { 93, 93, 93, 0, 33, 142 }, saved.Take(6));
            // Entry 37 starts at byte 111, three bytes per entry.
            Assert.Equal(new byte[] { 255, 97, 193 }, saved.Skip(37 * 3).Take(3));

            Find<CheckBox>("chkMode").Checked = true;
            string allPages = Path.Combine(folder, "all.pal");
            Assert.Empty(ClickAnsweringDialog("btnSave", allPages));
            saved = File.ReadAllBytes(allPages);

            // With the mode on, all 8 pages are written: 512 entries times 3 bytes is 1536.
            Assert.Equal(1536, saved.Length);
            Assert.Equal(new byte[] { 255, 87, 173 }, saved.Skip((64 + 37) * 3).Take(3));
            Assert.Equal(new byte[] { 226, 86, 171 }, saved.Skip((7 * 64 + 37) * 3).Take(3));

            // A full disk: a 4 KiB tmpfs filled up before the save.
            string disk = Directory.CreateDirectory(Path.Combine(folder, "disk")).FullName;
            // Needs permission to mount; a nonzero exit fails the test here.
            Assert.Equal(0, Run("mount", "-t tmpfs -o size=4k tmpfs " + disk));
            try
            {
                // 4096 zero bytes fill the 4 KiB filesystem, so the palette write cannot fit.
                File.WriteAllBytes(Path.Combine(disk, "filler"), new byte[4096]);
                // The failed write must show one message box captioned Save palette rather than
                // throw out of the click.
                Assert.Equal(new[] { "Save palette" }, ClickAnsweringDialog("btnSave", Path.Combine(disk, "full.pal")));
            }
            finally
            {
                // Unmounted even if the assertion fails, so Dispose can delete the folder.
                Run("umount", disk);
            }
        }

        [Fact]
        public void PageSliderShowsAndEditsEmphasisPage()
        {
            CheckBox chkMode = Find<CheckBox>("chkMode");
            TrackBar barPage = Find<TrackBar>("barPage");
            chkMode.Checked = true;
            Assert.True(barPage.Visible);
            barPage.Value = 3;
            Raise(barPage, "OnScroll");

            // The page label reads Emphasis: followed by the slider value.
            Assert.Equal("Emphasis: 3", Find<Label>("cPage").Text);
            AssertColor(252, 96, 156, Find<PictureBox>("c37").BackColor);

            Raise(Find<PictureBox>("c37"), "OnClick");
            AssertPicked("$25", 252, 96, 156);
            Find<NumericUpDown>("numB").Value = 0;

            Color[] palette = Palette();
            // The blue edit on page 3 changes only entry 3*64+37 = 229, and cell 37 keeps its
            // values on pages 0 and 1.
            AssertColor(252, 96, 0, palette[3 * 64 + 37]);
            AssertColor(255, 97, 193, palette[37]);
            AssertColor(255, 87, 173, palette[64 + 37]);

            chkMode.Checked = false;

            // Unchecking resets the slider to 0, hides it, and shows $25 again from page 0.
            Assert.Equal(0, barPage.Value);
            Assert.False(barPage.Visible);
            AssertPicked("$25", 255, 97, 193);
            AssertColor(255, 97, 193, Find<PictureBox>("c37").BackColor);
        }

        [Fact]
        public void SixteenBitColorClearsLowBitsOfAllEntries()
        {
            Raise(Find<PictureBox>("c0"), "OnClick");
            Find<NumericUpDown>("numR").Value = 205;
            Find<CheckBox>("chkAdv").Checked = true;
            // The downscale clears the low three bits: red 205 (11001101) becomes 200 (11001000),
            // and green 93 becomes 88.
            Find<Button>("btnDownscale").PerformClick();

            Color[] palette = Palette();
            AssertPicked("$00", 200, 88, 88);
            AssertColor(200, 88, 88, Find<PictureBox>("c0").BackColor);
            AssertColor(248, 80, 168, palette[64 + 37]);
            // OR-ing the channels keeps any set low bit, so one modulo check covers R, G and B of
            // each entry.
            Assert.All(palette, c => Assert.Equal(0, (c.R | c.G | c.B) % 8));
        }

        [Fact]
        public void GrayscaleGraysBasePageAndRebuildsPages()
        {
            Raise(Find<PictureBox>("c0"), "OnClick");
            Find<NumericUpDown>("numR").Value = 255;
            Find<NumericUpDown>("numG").Value = 0;
            Find<NumericUpDown>("numB").Value = 0;
            Find<CheckBox>("chkAdv").Checked = true;
            Find<Button>("btnGray").PerformClick();

            Color[] palette = Palette();
            // Pure red (255,0,0) on $00 turns into gray (54,54,54).
            AssertPicked("$00", 54, 54, 54);
            AssertColor(54, 54, 54, Find<PictureBox>("c0").BackColor);
            // Page 1 derives from the grayed base (54 becomes 54,48,48), so the pages are rebuilt
            // after graying.
            AssertColor(54, 48, 48, palette[64]);
            AssertColor(137, 137, 137, palette[37]);
            AssertColor(121, 121, 121, palette[7 * 64 + 37]);
        }

        [Fact]
        public void PageSliderShowsEachEmphasisMode()
        {
            // Expected color of cell 37 on emphasis pages 1 to 7, one row per page.
            int[,] expected = new int[,]
            {
                { 255, 87, 173 }, { 229, 97, 173 }, { 252, 96, 156 }, { 229, 87, 193 },
                { 252, 78, 191 }, { 206, 96, 191 }, { 226, 86, 171 }
            };
            Find<CheckBox>("chkMode").Checked = true;
            TrackBar barPage = Find<TrackBar>("barPage");
            for (int page = 1; page <= 7; page++)
            {
                barPage.Value = page;
                Raise(barPage, "OnScroll");
                AssertColor(expected[page - 1, 0], expected[page - 1, 1], expected[page - 1, 2], Find<PictureBox>("c37").BackColor);
            }
        }
    }
}
