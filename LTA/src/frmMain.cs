using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using VALNODEX;
using u = Common.Utilities;

namespace LTA
{
    /// <summary>
    /// The main window: one panel to a tab, each set up once with defaults inside the data's
    /// ranges, and a Print command for the active tab's chart.
    /// </summary>
    public class frmMain : Form
    {
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly HashSet<IHasPrintableComponent> watermarked = new HashSet<IHasPrintableComponent>();

        public frmMain()
        {
            Text = "Life Table Analysis";
            Size = new Size(1280, 900);
            var survival = new usercontrol_LongSurvival();
            var death = new usercontrol_Death();
            var gap = new usercontrol_LongGenderGap();
            AddTab("Long-Term Survival", survival);
            AddTab("Age at Death", death);
            AddTab("Gender Gap", gap);

            int birthyear = Data.EEA_birthyear;
            survival.Setup(birthyear - 20, birthyear + 20, u.Sex.Female, Data.EEA);
            death.Setup(birthyear, u.Sex.Female, Data.EEA, 85, 95);
            gap.Setup(birthyear - 20, birthyear + 20, Data.EEA, 85, 50);

            var menu = new MenuStrip();
            menu.Items.Add("&Print", null, (_s, _e) => Print());
            Controls.Add(tabs);
            Controls.Add(menu);
            MainMenuStrip = menu;
        }

        private void AddTab(string title, Control panel)
        {
            panel.Dock = DockStyle.Fill;
            var page = new TabPage(title);
            page.Controls.Add(panel);
            tabs.TabPages.Add(page);
        }

        /// <summary>
        /// Marks the active panel's chart once with the data's trustees-report year and
        /// assumptions, then previews it.
        /// </summary>
        private void Print()
        {
            var panel = (IHasPrintableComponent)tabs.SelectedTab.Controls[0];
            if (watermarked.Add(panel))
                panel.Watermark = new ChartTitle { Text = Data.TR_Year + " Trustees Report, " + Data.ASS.Display, Alignment = StringAlignment.Far };
            panel.chart_to_print.ShowPrintPreview();
        }
    }
}
