/*
 * Runs a palette editor that keeps 512 colours as eight pages of 64, where page 0 holds the base
 * colours and pages 1 to 7 are derived from them by calcEmphasis. The 64 swatches in panelMain are
 * reused for whichever page barPage selects, and currentID, the shared selection index, ties a
 * swatch to its slot in colors. Every edit path (number boxes, track bars, load, downscale,
 * grayscale, page change) ends in freshMainColor, which loads the selected colour into the editor
 * and writes it back to colors. Palettes are read from and written to files as raw R, G, B byte
 * triples.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace NESPaletter
{
    public partial class FormMain : Form
    {
        #region Default color
        /// <summary>
        /// Base colours as packed ARGB ints for Color.FromArgb(int), in four rows of 16 that match
        /// the swatch grid.
        /// </summary>
        private static int[] colorPresets = new int[]
            {
                -10658467, -16768626, -15594577, -13041498, -10813320, -9699277, -10025728, -11659008, 
                -14077696, -16497664, -16757504, -16758775, -16762801, -16777216, -16777216, -16777216,

                -5723992, -15772435, -12700673, -9036801, -5959474, -4385427, -4773619, -7124992, 
                -10589696, -14121728, -16674304, -16741328, -16747115, -16777216, -16777216, -16777216,

                -1, -10901505, -7371777, -3446785, -238593, -40511, -34985, -1402614, 
                -5128704, -8988160, -11999197, -13442689, -13055508, -12237499, -16777216, -16777216,

                -1, -4596993, -3093505, -1392641, -83201, -17179, -14664, -600684, 
                -2104190, -3739513, -5048671, -5704758, -5576201, -5197648, -16777216, -16777216
            };
        #endregion Default color

        /// <summary>
        /// Page p holds indices p*64 to p*64+63, so 8 pages of 64 fill all 512 entries.
        /// </summary>
        private static Color[] colors = new Color[512];
        private static PictureBox[] pb = new PictureBox[64];
        /// <summary>
        /// Index into colors from 0 to 511; currentID % 64 is the swatch on screen and currentID /
        /// 64 is the page.
        /// </summary>
        private static int currentID = 0;
        /// <summary>
        /// Short name of the last loaded file, offered as the default name when saving.
        /// </summary>
        private static string filename = "";

        public FormMain()
        {
            InitializeComponent();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < pb.Length; i++)
            {
                colors[i] = Color.FromArgb(colorPresets[i]);

                pb[i] = new PictureBox();
                pb[i].Name = string.Format("c{0}", i);
                // Lays the swatches out 16 per row, so i = 17 lands at (24, 24); 16 by 4 cells of
                // 24 pixels fill the 384 by 96 panel exactly.
                pb[i].Location = new Point(24 * (i % 16), 24 * (i / 16));
                pb[i].Size = new Size(24, 24);
                pb[i].BackColor = colors[i];
                pb[i].Click += new EventHandler(colorClick);
                panelMain.Controls.Add(pb[i]);

                // currentID is still 0 here, so each pass loads swatch 0 into the editor and
                // writes back the colour it already has.
                freshMainColor(pb[currentID % 64].BackColor);
            }

            for (int i = 64; i < colors.Length; i++)
            {
                // Derives every non-base entry from its base slot, so i = 130 gets mode 2 applied
                // to colors[2].
                colors[i] = calcEmphasis(i / 64, colors[i % 64]);
            }
        }

        private void colorClick(object sender, EventArgs e)
        {
            // Swatch names are "c" plus the index, so clicking c5 on page 2 selects 5 + 2 * 64 =
            // 133.
            currentID = Int32.Parse((sender as PictureBox).Name.Substring(1)) + barPage.Value * 64;
            freshMainColor(pb[currentID % 64].BackColor);
        }

        private void freshMainColor(Color cl)
        {
            cShow.BackColor = cl;
            // Shows only the slot within the page, so ID 133 displays as "$05".
            cID.Text = string.Format("${0:X2}", currentID % 64);
            // Setting a number box raises its ValueChanged handler, which re-enters through
            // changeColor with the boxes set so far and repaints the selected swatch; after numB
            // is set, the swatch holds the full colour.
            numR.Value = cl.R;
            numG.Value = cl.G;
            numB.Value = cl.B;
            // Track bars raise Scroll only on user action, so these assignments do not feed back
            // into the number boxes.
            barR.Value = cl.R;
            barG.Value = cl.G;
            barB.Value = cl.B;

            // Stores the colour opaque, whatever alpha the caller's Color carried.
            colors[currentID] = Color.FromArgb(255, cl.R, cl.G, cl.B);
        }

        private void freshChoseColor()
        {
            pb[currentID % 64].BackColor = colors[currentID];
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog open = new OpenFileDialog();
            open.Title = "Load palette";
            open.Filter = "NES palette file|*.pal|All file|*.*";
            open.RestoreDirectory = true;

            if (open.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(open.FileName, FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(fs);

                try
                {
                    // Reads three bytes per entry for all 512 entries; bytes past the first 1536
                    // are ignored.
                    for (int i = 0; i < colors.Length; i++)
                    {
                        // C# evaluates arguments left to right, so the bytes are taken in R, G, B
                        // order.
                        colors[i] = Color.FromArgb(255, br.ReadByte(), br.ReadByte(), br.ReadByte());
                    }

                    for (int i = 0; i < pb.Length; i++)
                    {
                        pb[i].BackColor = colors[i + barPage.Value*64];
                    }

                    freshMainColor(colors[currentID]);
                    // Marks the file as a full 512-colour palette; the CheckedChanged handler then
                    // shows the page controls.
                    chkMode.Checked = true;
                }
                catch (Exception)
                {
                    // Any exception while reading ends up here, for example a 64-colour file that
                    // runs out at entry 64; the entries read before that point stay, and the
                    // emphasis pages are rebuilt from the base 64.
                    for (int i = 0; i < pb.Length; i++)
                    {
                        pb[i].BackColor = colors[i + barPage.Value * 64];
                    }

                    for (int i = 64; i < colors.Length; i++)
                    {
                        colors[i] = calcEmphasis(i / 64, colors[i % 64]);
                    }

                    freshMainColor(colors[currentID]);
                    // If the box was checked, its handler resets the page to 0 and redraws the
                    // swatches.
                    chkMode.Checked = false;
                }
                finally
                {
                    br.Close();
                    fs.Close();
                    filename = open.SafeFileName;
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog save = new SaveFileDialog();
            save.Title = "Save palette";
            save.Filter = "NES palette file|*.pal|All file|*.*";
            save.RestoreDirectory = true;
            save.FileName = filename;

            if (save.ShowDialog() == DialogResult.OK)
            {
                FileStream fs = new FileStream(save.FileName + save.DefaultExt, FileMode.Create);
                BinaryWriter bw = new BinaryWriter(fs);

                try
                {
                    // Writes 512 colours (1536 bytes) in 512-colour mode and only the base 64 (192
                    // bytes) otherwise, matching what btnLoad_Click accepts.
                    for (int i = 0; i < (chkMode.Checked ? colors.Length : pb.Length); i++)
                    {
                        bw.Write(colors[i].R);
                        bw.Write(colors[i].G);
                        bw.Write(colors[i].B);
                    }

                    // Closing writes the buffered bytes, so a write error is caught below.
                    bw.Close();
                }
                catch (Exception ee)
                {
                    MessageBox.Show(ee.Message, save.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    bw.Close();
                    fs.Close();
                }
            }
        }

        private void changeColor(byte red, byte green, byte blue)
        {
            // Updates the editor and colors first so freshChoseColor can copy the new entry onto
            // the visible swatch.
            freshMainColor(Color.FromArgb(255, red, green, blue));
            freshChoseColor();
        }

        private void numR_ValueChanged(object sender, EventArgs e)
        {
            // Each channel handler rebuilds the colour from all three boxes; the boxes run from 0
            // to 255, so the byte casts stay in range.
            changeColor((byte)numR.Value, (byte)numG.Value, (byte)numB.Value);
        }

        private void numG_ValueChanged(object sender, EventArgs e)
        {
            changeColor((byte)numR.Value, (byte)numG.Value, (byte)numB.Value);
        }

        private void numB_ValueChanged(object sender, EventArgs e)
        {
            changeColor((byte)numR.Value, (byte)numG.Value, (byte)numB.Value);
        }

        private void btnDownscale_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < colors.Length; i++)
            {
                // Clears the low three bits of each channel on all 512 entries, so 61 becomes 56
                // and each channel keeps 32 levels; emphasis pages are quantised directly rather
                // than rebuilt.
                colors[i] = Color.FromArgb(255, colors[i].R - colors[i].R % 8, colors[i].G - colors[i].G % 8, colors[i].B - colors[i].B % 8);
            }
            // Repaints only the visible page's swatches, then reloads the selection into the
            // editor.
            for (int i = barPage.Value * 64; i < (barPage.Value + 1) * 64; i++)
            {
                pb[i % 64].BackColor = colors[i];
            }

            freshMainColor(colors[currentID]);
        }

        private void btnGray_Click(object sender, EventArgs e)
        {
            // Only the base 64 are converted; the loop at 605 then rebuilds pages 1 to 7 from
            // them, replacing any edits made on those pages.
            for (int i = 0; i < pb.Length; i++)
            {
                // Weights sum to 1, so the result stays within 0 to 255; red 100 alone gives
                // 21.26, truncated to 21.
                double gray = 0.2126 * colors[i].R + 0.7152 * colors[i].G + 0.0722 * colors[i].B;
                colors[i] = Color.FromArgb(255, (byte)gray, (byte)gray, (byte)gray);
            }
            for (int i = 64; i < colors.Length; i++)
            {
                colors[i] = calcEmphasis(i / 64, colors[i % 64]);
            }

            for (int i = barPage.Value * 64; i < (barPage.Value + 1) * 64; i++)
            {
                pb[i % 64].BackColor = colors[i];
            }
            freshMainColor(colors[currentID]);
        }

        private void barR_Scroll(object sender, EventArgs e)
        {
            // Goes through the number box so its ValueChanged handler applies the colour.
            numR.Value = barR.Value;
        }

        private void barG_Scroll(object sender, EventArgs e)
        {
            numG.Value = barG.Value;
        }

        private void barB_Scroll(object sender, EventArgs e)
        {
            numB.Value = barB.Value;
        }

        private void chkMode_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkMode.Checked)
            {
                // Setting Value in code raises no Scroll, so colorPage is called directly to
                // redraw page 0.
                barPage.Value = 0;
                colorPage();
            }
            cPage.Visible = chkMode.Checked;
            barPage.Visible = chkMode.Checked;
        }

        private void barPage_Scroll(object sender, EventArgs e)
        {
            colorPage();
        }

        private void colorPage()
        {
            // Keeps the same slot when the page changes: slot 5 on page 2 (133) becomes 453 on
            // page 7.
            currentID = (currentID % 64) + barPage.Value * 64;
            cPage.Text = "Emphasis: " + barPage.Value.ToString();

            for (int i = barPage.Value * 64; i < (barPage.Value + 1) * 64; i++)
            {
                pb[i % 64].BackColor = colors[i];
            }
            freshMainColor(colors[currentID]);
        }

        /// <summary>
        /// Mode is the page number; mode 0 or any value outside 1 to 7 returns the source
        /// unchanged.
        /// </summary>
        private Color calcEmphasis(int mode, Color source)
        {
            Color result = source;

            switch (mode)
            {
                // Modes 1, 2 and 4 keep one channel and scale the other two by 0.9; modes 3, 5 and
                // 6 scale two channels by 0.99 and one by 0.81; mode 7 scales all by 0.89. Casts
                // truncate, so green 66 in mode 1 gives 59.
                case 1:
                    result = Color.FromArgb(255, source.R, (byte)(0.9 * source.G), (byte)(0.9 * source.B));
                    break;
                case 2:
                    result = Color.FromArgb(255, (byte)(0.9 * source.R), source.G, (byte)(0.9 * source.B));
                    break;
                case 3:
                    result = Color.FromArgb(255, (byte)(0.99 * source.R), (byte)(0.99 * source.G), (byte)(0.81 * source.B));
                    break;
                case 4:
                    result = Color.FromArgb(255, (byte)(0.9 * source.R), (byte)(0.9 * source.G), source.B);
                    break;
                case 5:
                    result = Color.FromArgb(255, (byte)(0.99 * source.R), (byte)(0.81 * source.G), (byte)(0.99 * source.B));
                    break;
                case 6:
                    result = Color.FromArgb(255, (byte)(0.81 * source.R), (byte)(0.99 * source.G), (byte)(0.99 * source.B));
                    break;
                case 7:
                    result = Color.FromArgb(255, (byte)(0.89 * source.R), (byte)(0.89 * source.G), (byte)(0.89 * source.B));
                    break;
            }
            return result;
        }

        /// <summary>
        /// Selecting the first three characters covers any value up to 255, so typed digits replace
        /// it.
        /// </summary>
        private void numR_Enter(object sender, EventArgs e)
        {
            (sender as NumericUpDown).Select(0, 3);
        }

        private void numG_Enter(object sender, EventArgs e)
        {
            (sender as NumericUpDown).Select(0, 3);
        }

        private void numB_Enter(object sender, EventArgs e)
        {
            (sender as NumericUpDown).Select(0, 3);
        }

        private void chkAdv_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the Downscale and Grayscale buttons together.
            btnDownscale.Visible = chkAdv.Checked;
            btnGray.Visible = chkAdv.Checked;
        }
    }
}
