using System.Linq;
using System.Windows.Forms;
using ElreTia;
using Xunit;

namespace CalsaDex.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void TextBoxShowsItsWatermarkOnlyWhileEmpty()
        {
            using (Form form = new Form())
            {
                cTextBox box = new cTextBox { WatermarkBanner = "Enter a word or phrase" };
                form.Controls.Add(box);
                form.Show();
                Label mark = box.Controls.OfType<Label>().Single();
                Assert.True(mark.Visible);
                box.SelectedText = "a";
                Assert.False(mark.Visible);
                box.Clear();
                Assert.True(mark.Visible);
            }
        }

        [Fact]
        public void HeaderCheckCellKeepsTheSelectionOfItsGrid()
        {
            cDataGridViewCheckBoxHeaderCell header = new cDataGridViewCheckBoxHeaderCell();
            DataGridView grid = new DataGridView { AllowUserToAddRows = false };
            grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderCell = header });
            grid.Rows.Add(3);
            // The grids find their check column by this very instance, and tick-all fills its map
            // with every row index and sets the count to the row count.
            Assert.Same(header, grid.Columns[0].HeaderCell);
            for (int i = 0; i < grid.Rows.Count; i++)
                header.GetSelectedRows().Add(i, string.Empty);
            header.SetSelectedCount(grid.Rows.Count);
            header.SetAllSelected(true);
            Assert.True(header.IsSelectAll());
            Assert.Equal(3, header.GetSelectedCount());
            Assert.Equal(new[] { 0, 1, 2 }, header.GetSelectedRows().Keys.Cast<int>().OrderBy(k => k));

            cResultDataGridView result = new cResultDataGridView();
            result.GetSelectedRows().Add(4, string.Empty);
            result.SetSelectedCount(result.GetSelectedRows().Count);
            Assert.False(result.IsSelectAll());
            Assert.Equal(1, result.GetSelectedCount());
        }

        static DialogResult Answer(DialogResult button, bool tickApplyToAll, System.Func<DialogResult> show)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                cMessageBox box = Application.OpenForms.OfType<cMessageBox>().FirstOrDefault();
                if (box == null)
                    return;
                timer.Stop();
                if (tickApplyToAll)
                    box.Controls.OfType<CheckBox>().Single().Checked = true;
                box.Controls.OfType<Button>().Single(b => b.DialogResult == button).PerformClick();
            };
            timer.Start();
            return show();
        }

        [Fact]
        public void TabLeavesAFocusedButtonAndEnterStillClicksIt()
        {
            foreach (Control button in new Control[] { new cButton(), new cRadioButton(), new cResultTabButton(), new cResultTabButtonPb() })
                using (Form form = new Form())
                {
                    TextBox first = new TextBox(), next = new TextBox();
                    int clicks = 0;
                    button.Click += (s, e) => clicks++;
                    form.Controls.AddRange(new Control[] { first, button, next });
                    form.Show();
                    button.Focus();
                    Message key = Message.Create(button.Handle, 0x100, (System.IntPtr)Keys.Return, System.IntPtr.Zero);
                    Assert.True(button.PreProcessMessage(ref key));
                    Assert.Equal(1, clicks);
                    key = Message.Create(button.Handle, 0x100, (System.IntPtr)Keys.Tab, System.IntPtr.Zero);
                    button.PreProcessMessage(ref key);
                    Assert.Same(next, form.ActiveControl);
                }
        }

        // A view button checked before it is added, as a designer does, is down once added and unchecks the one checked before it.
        [Fact]
        public void ResultTabButtonCheckedBeforeItsParentTakesItsGroupOnceAdded()
        {
            using (Panel bar = new Panel())
            {
                cResultTabButton first = new cResultTabButton { Checked = true, IncreaseTop = 4, DownForeColor = System.Drawing.Color.Red }, second = new cResultTabButton { Checked = true };
                int top = first.Top, height = first.Height;
                bar.Controls.Add(first);
                Assert.Equal(new object[] { top - 4, height + 4, System.Drawing.Color.Red }, new object[] { first.Top, first.Height, first.ForeColor });
                bar.Controls.Add(second);
                Assert.False(first.Checked);
                Assert.Equal(new object[] { top, height }, new object[] { first.Top, first.Height });
            }
        }

        [Fact]
        public void MessageBoxAnswersAndReportsApplyToAll()
        {
            Assert.Equal(DialogResult.Yes, Answer(DialogResult.Yes, true, () => cMessageBox.Show("Decrypt this file?", "Test", cMessageBox.CMButtons.YesNoCancel, cMessageBox.CMIcon.Question, null, true, "")));
            Assert.True(cMessageBox.bApplyToAll);
            Assert.Equal(DialogResult.OK, Answer(DialogResult.OK, false, () => cMessageBox.Show("Done", "Test", cMessageBox.CMButtons.OK, cMessageBox.CMIcon.Information)));
            Assert.False(cMessageBox.bApplyToAll);
        }
    }
}
