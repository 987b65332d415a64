/*
 * Drives a shown frmMain through its controls and checks what it draws. Helpers read private state
 * by reflection, raise slider events, and answer modal dialogs from a timer, because each button
 * click blocks until its dialogs close. Drawn pages are measured by mapping character slots to
 * pixel rectangles and sorting pixels by their red channel, so the checks hold at any bitmap size.
 * xUnit builds a new instance, and so a new form, for every test, so each test starts from default
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Forms on several threads at once are not safe on Mono.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace cprac.Tests
{
    /// <summary>
    /// One test for each thing the program does, each driving a shown frmMain as a user does.
    /// Pages are read back as pixels: grey for the characters to trace, black for the grid and
    /// guide lines.
    /// </summary>
    public class frmMainTests : IDisposable
    {
        frmMain form = new frmMain();

        public frmMainTests()
        {
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
        }

        T Get<T>(string name) where T : Control
        {
            return (T)form.Controls[name];
        }

        object Field(string name)
        {
            // Reads a private instance field of the form by name through reflection.
            return typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        Bitmap Preview()
        {
            return (Bitmap)Field("backbuf");
        }

        void ChooseFont()
        {
            Get<ComboBox>("comboFont").SelectedItem = "IPAGothic";
        }

        // Moves a slider as a user does, which raises its Scroll event.
        static void Scroll(Control bar, int value)
        {
            // Setting Value alone raises no Scroll event, so the protected OnScroll is invoked
            // after it; TrackBar's version takes plain EventArgs and a scroll bar's takes
            // ScrollEventArgs.
            bar.GetType().GetProperty("Value").SetValue(bar, value);
            bar.GetType().GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bar,
                new object[] { bar is TrackBar ? EventArgs.Empty : new ScrollEventArgs(ScrollEventType.EndScroll, value) });
        }

        static IEnumerable<Control> All(Control parent)
        {
            // Flattens the control tree depth first: each child comes right before all of its
            // descendants.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        static void OK(Form dialog)
        {
            ((Button)dialog.AcceptButton).PerformClick();
        }

        static Action<Form> Prefix(string prefix)
        {
            return dialog => { All(dialog).OfType<TextBox>().First().Text = prefix; OK(dialog); };
        }

        // Answers, in order, the dialogs that the next click opens, from a timer that ticks in
        // their modal loops.
        void Answer(params Action<Form>[] answers)
        {
            // The main form is seeded as seen, so the first new dialog brings the count to 2 and
            // takes answers[0].
            List<Form> seen = new List<Form> { form };
            // A Windows Forms timer ticks on the UI thread, and a modal dialog's message loop
            // keeps dispatching those ticks.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !seen.Contains(f));
                if (dialog == null) return;
                seen.Add(dialog);
                // Once the count passes the number of answers, the dialog in hand is the last one,
                // so the timer stops before answering it; with two answers that happens at a count
                // of 3.
                if (seen.Count > answers.Length) timer.Stop();
                answers[seen.Count - 2](dialog);
            };
            timer.Start();
        }

        // The inside of cell n of a page (numbered down each column, columns from the right).
        static Rectangle Cell(Bitmap page, int n, int nCol = 7, int nRow = 10)
        {
            // Side of a square cell: for 7 columns and 10 rows, min(190/7, 267/10) = 26.7 units.
            float size = Math.Min(190f / nCol, 267f / nRow);
            // Columns run right to left, so cell 0 lies in the rightmost column. The size/20 inset
            // and the 0.9 side keep the rectangle off the grid lines. For cell 0 this gives (210 −
            // 186.9)/2 + 26.7·6 + 1.335 ≈ 173.1.
            float left = (210 - size * nCol) / 2 + size * (nCol - 1 - n / nRow) + size / 20;
            float top = (287 - size * nRow) / 2 + size * (n % nRow) + size / 20;
            // A 2100 by 2970 page gives 10 pixels a unit, so cell 0 becomes about (1730, 113) with
            // sides of 240.
            float sx = page.Width / 210f, sy = page.Height / 297f;
            return new Rectangle((int)(left * sx), (int)(top * sy), (int)(size * 0.9f * sx), (int)(size * 0.9f * sy));
        }

        // The grey (character) or black (line) pixels inside a cell.
        static List<Point> Pixels(Bitmap page, Rectangle cell, bool grey)
        {
            List<Point> found = new List<Point>();
            for (int y = cell.Top; y < cell.Bottom; y++)
            {
                for (int x = cell.Left; x < cell.Right; x++)
                {
                    int v = page.GetPixel(x, y).R;
                    // Red 64 or less counts as black and 65 to 223 as grey; 224 or more is
                    // background and fits neither.
                    if (grey ? v > 64 && v < 224 : v <= 64) found.Add(new Point(x, y));
                }
            }
            return found;
        }

        // The grid lines crossed by a line across (or down) the page at a third of its height (or width).
        static int Crossings(Bitmap page, bool across)
        {
            int n = 0;
            bool dark = false;
            for (int i = 0; i < (across ? page.Width : page.Height); i++)
            {
                Color c = across ? page.GetPixel(i, page.Height / 3) : page.GetPixel(page.Width / 3, i);
                // A run of dark pixels counts once, on the step from light to dark, so a thick
                // line is one crossing.
                if (c.R <= 64 && !dark) n++;
                dark = c.R <= 64;
            }
            return n;
        }

        // Text of 14 characters a page, blank but for one 永 at slot k of page k + 1.
        static string Marked(int pages)
        {
            char[] text = new string('　', pages * 14).ToCharArray();
            for (int k = 0; k < pages; k++)
            {
                // Index k·15 is k·14 + k, slot k of page k + 1: for k = 2 it is index 30, slot 2
                // of page 3.
                text[k * 15] = '永';
            }
            return new string(text);
        }

        // Which page of Marked text a drawn page is, from the slot of its 永.
        static int PageShown(Bitmap page)
        {
            // Characters sit five cells apart under default settings, so slot k starts at cell
            // k·5; First throws if no slot shows grey.
            return Enumerable.Range(0, 14).First(k => Pixels(page, Cell(page, k * 5), true).Count > 0) + 1;
        }

        static string InTempFolder()
        {
            // A new uniquely named folder becomes the process-wide working directory, so files
            // saved under relative names land in an empty place.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            return Environment.CurrentDirectory;
        }

        [Fact]
        public void Start_ShowsEmptyGridOfOnePage()
        {
            Assert.Equal("漢字練習帳 v1.0", form.Text);
            Assert.Contains("IPAGothic", Get<ComboBox>("comboFont").Items.Cast<string>());
            Assert.Equal("文字サイズ:60.0 %", Get<Label>("lblSize").Text);
            Assert.Equal("微調整横:0.0 %", Get<Label>("lblLeft").Text);
            Assert.Equal("微調整縦:0.0 %", Get<Label>("lblTop").Text);
            Assert.Equal("ページ ：1/1", Get<Label>("lblPage").Text);
            // Seven columns and ten rows give 8 lines across and 11 down.
            Assert.Equal(8, Crossings(Preview(), true));
            Assert.Equal(11, Crossings(Preview(), false));
        }

        [Fact]
        public void Preset_FillsGradeKanji()
        {
            int[] counts = { 80, 160, 200, 200, 185, 181, 939 };
            for (int i = 0; i < counts.Length; i++)
            {
                Get<ComboBox>("comboPreset").SelectedIndex = i;
                Assert.Equal(counts[i], Get<TextBox>("txtTarget").Text.Length);
            }
            Get<ComboBox>("comboPreset").SelectedIndex = 0;
            Assert.StartsWith("一右雨", Get<TextBox>("txtTarget").Text);
            // 80 characters at 14 a page need 6 pages.
            Assert.Equal("ページ ：1/6", Get<Label>("lblPage").Text);
        }

        [Fact]
        public void OwnText_PageCountRoundsUp()
        {
            TextBox text = Get<TextBox>("txtTarget");
            text.Text = new string('字', 14);
            Assert.Equal("ページ ：1/1", Get<Label>("lblPage").Text);
            text.Text += "字";
            Assert.Equal("ページ ：1/2", Get<Label>("lblPage").Text);
            // Empty text still counts as one page, not zero.
            text.Text = "";
            Assert.Equal("ページ ：1/1", Get<Label>("lblPage").Text);
        }

        [Fact]
        public void Grid_SettingsChangePagesAndCells()
        {
            ChooseFont();
            Get<NumericUpDown>("numCharCol").Value = 4;
            Get<NumericUpDown>("numCharRow").Value = 5;
            Assert.Equal(5, Crossings(Preview(), true));
            Assert.Equal(6, Crossings(Preview(), false));

            Get<TextBox>("txtTarget").Text = "一二三四五六";
            // Six characters at five cells each need 30 cells, more than the 20 on a 4 by 5 page.
            Assert.Equal("ページ ：1/2", Get<Label>("lblPage").Text);
            Get<NumericUpDown>("numCellPerChar").Value = 3;
            // At three cells each they need 18, which fits on one page.
            Assert.Equal("ページ ：1/1", Get<Label>("lblPage").Text);
            Get<NumericUpDown>("numCellTrans").Value = 1;

            // 18 cells of text: the first of each 3 grey, all with guide lines, the last 2 empty.
            for (int n = 0; n < 20; n++)
            {
                Rectangle cell = Cell(Preview(), n, 4, 5);
                Assert.True((Pixels(Preview(), cell, true).Count > 0) == (n < 18 && n % 3 == 0), "grey in cell " + n);
                Assert.True((Pixels(Preview(), cell, false).Count > 0) == (n < 18), "guide lines in cell " + n);
            }
        }

        [Fact]
        public void FontAndTuning_SizeAndPlaceCharacters()
        {
            Get<ComboBox>("comboPreset").SelectedIndex = 0;
            // With no font chosen, the cell holds no grey even though the preset filled the text.
            Assert.Empty(Pixels(Preview(), Cell(Preview(), 0), true));
            ChooseFont();
            List<Point> before = Pixels(Preview(), Cell(Preview(), 0), true);
            Assert.NotEmpty(before);

            // Size slider units are tenths of a percent: 300 reads as 30.0 %.
            Scroll(Get<HScrollBar>("hscSize"), 300);
            Assert.Equal("文字サイズ:30.0 %", Get<Label>("lblSize").Text);
            List<Point> small = Pixels(Preview(), Cell(Preview(), 0), true);
            Assert.InRange(small.Count, 1, before.Count / 2);

            Scroll(Get<HScrollBar>("hscLeft"), 1200);
            Scroll(Get<HScrollBar>("hscTop"), 1200);
            Assert.Equal("微調整横:20.0 %", Get<Label>("lblLeft").Text);
            Assert.Equal("微調整縦:20.0 %", Get<Label>("lblTop").Text);
            List<Point> moved = Pixels(Preview(), Cell(Preview(), 0), true);
            // The mean grey position must move right and down by more than 3 pixels.
            Assert.True(moved.Average(p => p.X) > small.Average(p => p.X) + 3);
            Assert.True(moved.Average(p => p.Y) > small.Average(p => p.Y) + 3);
        }

        [Fact]
        public void PageSlider_ShowsThatPage()
        {
            ChooseFont();
            Get<TextBox>("txtTarget").Text = Marked(6);
            // The slider value is the 1-based page number, as both the label and the marked slot
            // show.
            Scroll(Get<TrackBar>("trackPage"), 3);
            Assert.Equal("ページ ：3/6", Get<Label>("lblPage").Text);
            Assert.Equal(3, PageShown(Preview()));
        }

        [Fact]
        public void SaveCurrentPage_WritesPngWithGreyCharacters()
        {
            ChooseFont();
            Get<ComboBox>("comboPreset").SelectedIndex = 0;
            string folder = InTempFolder();
            Answer(dialog => ((Button)dialog.CancelButton).PerformClick());
            Get<Button>("butSaveCur").PerformClick();
            Assert.Empty(Directory.GetFiles(folder));

            // Both dialogs are accepted as they stand, which names the file cprac001.png.
            Answer(OK, OK);
            Get<Button>("butSaveCur").PerformClick();
            using (Bitmap page = new Bitmap("cprac001.png"))
            {
                // At this size, Cell scales 10 pixels to each unit.
                Assert.Equal(new Size(2100, 2970), page.Size);
                // 一 in cells 0 and 1, 右 in 5 and 6, 雨 in 10 and 11; 2 to 4 show guide lines only.
                foreach (int n in new[] { 0, 1, 5, 6, 10, 11 })
                {
                    Assert.NotEmpty(Pixels(page, Cell(page, n), true));
                }
                foreach (int n in new[] { 2, 3, 4 })
                {
                    Assert.Empty(Pixels(page, Cell(page, n), true));
                    Assert.NotEmpty(Pixels(page, Cell(page, n), false));
                }
            }
        }

        [Fact]
        public void SaveAllPages_WritesEveryPage()
        {
            Get<ComboBox>("comboPreset").SelectedIndex = 0;
            string folder = InTempFolder();
            string title = null;
            // The second dialog is read while it is open, when the title names the page being
            // saved.
            Answer(Prefix("p"), dialog => { title = form.Text; OK(dialog); });
            Get<Button>("butSaveAll").PerformClick();
            Assert.Equal("保存中：6ページ目", title);
            Assert.Equal("漢字練習帳 v1.0", form.Text);
            // Page numbers are padded to three digits, with one file for each of the six pages.
            Assert.Equal(new[] { "p001.png", "p002.png", "p003.png", "p004.png", "p005.png", "p006.png" },
                Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f));
        }

        // The print dialog's range (from 0: all pages) and copies; the pages that come out.
        [Theory]
        [InlineData(2, 3, 2, new[] { 2, 3, 2, 3 })]
        [InlineData(0, 0, 1, new[] { 1, 2, 3, 4, 5, 6 })]
        public void Print_RepeatsRangeForEachCopy(int from, int to, int copies, int[] pages)
        {
            ChooseFont();
            Get<TextBox>("txtTarget").Text = Marked(6);
            // The printer's stand-in: it keeps each page as an image.
            PreviewPrintController printer = new PreviewPrintController();
            ((PrintDocument)Field("printDocument1")).PrintController = printer;
            // The range is set only when from is positive; otherwise the dialog's own range prints
            // every page.
            Answer(dialog =>
            {
                if (from > 0)
                {
                    // The first two text boxes are taken as from and to, and the first numeric box
                    // as copies.
                    All(dialog).OfType<RadioButton>().First(r => r.Text == "Pa&ges").Checked = true;
                    TextBox[] range = All(dialog).OfType<TextBox>().ToArray();
                    range[0].Text = from.ToString();
                    range[1].Text = to.ToString();
                }
                All(dialog).OfType<NumericUpDown>().First().Value = copies;
                OK(dialog);
            });
            Get<Button>("butPrint").PerformClick();
            // Pages come back in print order: pages 2 to 3 in 2 copies give 2, 3, 2, 3.
            Assert.Equal(pages, printer.GetPreviewPageInfo().Select(p => PageShown((Bitmap)p.Image)));
        }
    }
}
