/*
 * Drives the product form on the bench. It checks that the grid lists three frequencies and
 * selects the second row. It then sends that point's frame and switches the output off, reading
 * each frame back from unit.txt in the bench directory.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DallaRia.views;
using Xunit;

namespace Tests
{
    public class ProductFormTests
    {
        static string UnitFrame()
        {
            // Waits first so the frame written by the preceding click has time to reach unit.txt;
            // trimming drops any trailing newline before comparison.
            Thread.Sleep(200);
            return File.ReadAllText(Path.Combine(Bench.Dir, "unit.txt")).Trim();
        }

        [Fact]
        public void SendsTheChosenPointsFrameAndSwitchesTheUnitOff()
        {
            Bench.Start();
            BenchDevices.Start();
            using (var form = new ProductForm())
            {
                form.Show();
                var grid = form.Controls.OfType<DataGridView>().Single();
                Assert.Equal(new[] { "2210", "2250", "2290" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));
                // Selecting row 1 makes 2250 the current point, so the sent frame differs from the
                // off frame only in its last byte.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                Button("发送频点", form).PerformClick();
                Assert.Equal("EB 90 01 12", UnitFrame());
                Button("关闭输出", form).PerformClick();
                Assert.Equal("EB 90 01 00", UnitFrame());
            }
        }

        static Button Button(string text, Form form)
        {
            return form.Controls.OfType<Button>().Single(b => b.Text == text);
        }
    }
}
