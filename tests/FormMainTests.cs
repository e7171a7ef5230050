using System.Drawing;
using System.Windows.Forms;
using NESPaletter;
using Xunit;

namespace NESPaletter.Tests
{
    public class FormMainTests
    {
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void StartShowsPresetGridWithFirstColorPicked()
        {
            using (FormMain form = new FormMain())
            {
                form.Show();

                Panel panelMain = Find<Panel>(form, "panelMain");
                Assert.Equal(64, panelMain.Controls.Count);
                Assert.Equal(Color.FromArgb(93, 93, 93).ToArgb(), panelMain.Controls["c0"].BackColor.ToArgb());
                Assert.Equal(Color.FromArgb(0, 33, 142).ToArgb(), panelMain.Controls["c1"].BackColor.ToArgb());
                Assert.Equal(Color.White.ToArgb(), panelMain.Controls["c32"].BackColor.ToArgb());
                Assert.Equal(Color.FromArgb(176, 176, 176).ToArgb(), panelMain.Controls["c61"].BackColor.ToArgb());
                Assert.Equal(Color.Black.ToArgb(), panelMain.Controls["c63"].BackColor.ToArgb());
                Assert.Equal("$00", Find<Label>(form, "cID").Text);
                Assert.Equal(93m, Find<NumericUpDown>(form, "numR").Value);
                Assert.Equal(93m, Find<NumericUpDown>(form, "numG").Value);
                Assert.Equal(93m, Find<NumericUpDown>(form, "numB").Value);
            }
        }
    }
}
