/*
 * Opens the main form and checks that its one tab control holds the three panels, each with at
 * least one visible, non-empty chart series. With the third tab selected, the first menu item
 * opens a print preview of that panel's chart and adds a watermark title naming the report year
 * and assumptions. A second click must not add another title. Each preview is closed before the
 * next click, so only one window carries that title.
 */
using System.Linq;
using System.Windows.Forms;
using LTA;
using Xunit;

[Collection("shipped data")]
public class MainWindowTests
{
    [Fact]
    public void Shows_three_panels_and_prints_the_active_chart_with_a_watermark()
    {
        using (var main = new frmMain())
        {
            main.Show();
            var tabs = (TabControl)main.Controls.OfType<TabControl>().Single();
            var panels = tabs.TabPages.Cast<TabPage>().Select(t => (IHasPrintableComponent)t.Controls[0]).ToArray();
            Assert.IsType<usercontrol_LongSurvival>(panels[0]);
            Assert.IsType<usercontrol_Death>(panels[1]);
            Assert.IsType<usercontrol_LongGenderGap>(panels[2]);
            Assert.All(panels, p => Assert.Contains(p.chart_to_print.Series, s => s.Visible && ((System.Drawing.PointF[])s.DataSource).Length > 0));

            tabs.SelectedIndex = 2;
            var chart = panels[2].chart_to_print;
            main.MainMenuStrip.Items[0].PerformClick();
            Assert.Equal("2020 Trustees Report, Intermediate Assumptions", panels[2].Watermark.Text);
            Assert.Contains(panels[2].Watermark, chart.Titles);
            int titles = chart.Titles.Count;
            Assert.Single(Application.OpenForms.Cast<Form>(), f => f.Text == "Print Preview");
            Application.OpenForms.Cast<Form>().Single(f => f.Text == "Print Preview").Close();

            main.MainMenuStrip.Items[0].PerformClick();
            Assert.Equal(titles, chart.Titles.Count);
            Application.OpenForms.Cast<Form>().Single(f => f.Text == "Print Preview").Close();
        }
    }
}
