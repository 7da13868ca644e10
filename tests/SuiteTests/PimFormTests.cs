/*
 * Drives the PimForm main window through the Ui helper. Open sets the form's key before showing
 * it, which gets past the subscription check. OpenWithPlan queues the plan path as the answer to
 * the load dialog. Calculate clicks the PIM item and waits until that item is enabled again, which
 * marks the end of a run. The tests check plan loading in two cultures, the hit list, the channel
 * limit, the even-order option, export and the hit filters. OpenWithPlan and PlanFile are also
 * used by FrequencyAssignmentTests.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PIM;
using Xunit;

namespace SuiteTests
{
    public class PimFormTests
    {
        private static readonly string plan = Ui.Repo("002_PIM/examples/channel_plan.csv");

        /// <summary>
        /// The form behind its subscription check, as a test's own call may open it.
        /// </summary>
        private static PimForm Open()
        {
            PimForm form = new PimForm { key = "pim-v1-enabled" };
            form.Show();
            return form;
        }

        internal static PimForm OpenWithPlan(Ui ui, string path)
        {
            PimForm form = Open();
            ui.Answers.Enqueue(path);
            Ui.Click(form, "loadChannelPlanToolStripMenuItem");
            return form;
        }

        private static void Calculate(PimForm form)
        {
            Ui.Click(form, "calculatePIMToolStripMenuItem");
            Ui.Until(() => Ui.Get<ToolStripMenuItem>(form, "calculatePIMToolStripMenuItem").Enabled);
        }

        [Fact]
        public void StartWithoutKeyShowsTheSubscriptionMessageAndCloses()
        {
            using (Ui ui = new Ui())
            {
                // Invokes the assembly's entry point with no arguments, which starts the form
                // without a key.
                typeof(PimForm).Assembly.EntryPoint.Invoke(null, null);
                Assert.Equal(new[] { "Current subscription doesnt include PIM Pro access." }, ui.Messages);
            }
        }

        [Fact]
        public void LoadChannelPlanFillsTheGridAndReportsTheBadRow()
        {
            using (Ui ui = new Ui())
            {
                PimForm form = OpenWithPlan(ui, plan);
                var rows = Ui.Rows(form, "channelPlanDataGridView");
                Assert.Equal(5, rows.Count);
                Assert.Equal("Yard link", rows[2][0]);
                Assert.Equal(450.5, rows[2][1]);
                // Row 3 of the example plan is a proposed channel, so its existing flag reads
                // false.
                Assert.Equal(false, rows[3][4]);
                Assert.Single(ui.Messages);
                // One row of the example plan cannot be parsed and is reported as a
                // FormatException; the other five load.
                Assert.Contains("FormatException", ui.Messages[0]);
                form.Close();

                // A decimal-comma machine reads the same file.
                Ui.InCulture("de-DE", () => form = OpenWithPlan(ui, plan));
                Assert.Equal(450.5, Ui.Rows(form, "channelPlanDataGridView")[2][1]);
                form.Close();
            }
        }

        [Fact]
        public void CalculatePimListsTheHits()
        {
            using (Ui ui = new Ui())
            {
                PimForm form = OpenWithPlan(ui, plan);
                Calculate(form);
                var rows = Ui.Rows(form, "pimCalcDataGridView");
                Assert.NotEmpty(rows);
                // 2*450.5-450.3 = 450.7, a third order product that lands on the Rx 450.7 in the
                // plan.
                Assert.Contains(rows, r => (string)r[1] == "2*450.5-450.3" && (double)r[0] == 450.7 && (int)r[2] == 3 && (int)r[3] == 2);
                Assert.Equal("Hit count: " + rows.Count, Ui.Get<ToolStripLabel>(form, "hitCountToolStripLabel").Text);
                Assert.StartsWith("Duration: ", Ui.Get<ToolStripLabel>(form, "durationStripLabel").Text);
                // A finished run switches to the results tab.
                Assert.Equal(1, Ui.Get<TabControl>(form, "mainTabControl").SelectedIndex);
                form.Close();
            }
        }

        /// <summary>
        /// A channel plan file of the given rows (Tx, Rx, tolerance, comment, existing).
        /// </summary>
        public static string PlanFile(IEnumerable<string> rows)
        {
            // GetTempFileName creates an empty file; the plan goes to that name plus ".csv", a
            // separate new file.
            string path = Path.GetTempFileName() + ".csv";
            File.WriteAllLines(path, rows);
            return path;
        }

        [Fact]
        public void CalculatePimRefusesWithoutPlanAndOverTwentyChannels()
        {
            using (Ui ui = new Ui())
            {
                PimForm form = Open();
                Ui.Click(form, "calculatePIMToolStripMenuItem");
                form.Close();
                // Twenty-one channels is one over the limit of twenty for intermod calculations.
                form = OpenWithPlan(ui, PlanFile(Enumerable.Range(0, 21).Select(i => (450 + i * 0.1) + "," + (455 + i * 0.1) + ",0.0125,ch" + i + ",1")));
                Ui.Click(form, "calculatePIMToolStripMenuItem");
                Assert.Equal(new[] { "No frequency plan loaded", "Number of channels is too high for intermod calculations." }, ui.Messages);
                // A refused run leaves the menu item enabled.
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "calculatePIMToolStripMenuItem").Enabled);
                form.Close();
            }
        }

        [Fact]
        public void EvenOrderOptionDecidesWhetherFourthAndSixthOrdersCount()
        {
            using (Ui ui = new Ui())
            {
                // 3*100-101.5 = 198.5 is a 4th order product on the first channel's Rx.
                PimForm form = OpenWithPlan(ui, PlanFile(new[] { "100,198.5,0.01,a,1", "101.5,98.5,0.01,b,1", "103,500,0.01,c,0" }));
                Calculate(form);
                Assert.Contains(Ui.Rows(form, "pimCalcDataGridView"), r => (string)r[1] == "3*100-101.5" && (int)r[2] == 4);
                // Toggling the option drops the 4th and 6th order products, so only odd orders
                // remain.
                Ui.Click(form, "include4thAnd6thOrderIMPToolStripMenuItem");
                Calculate(form);
                var rows = Ui.Rows(form, "pimCalcDataGridView");
                Assert.NotEmpty(rows);
                Assert.All(rows, r => Assert.Equal(1, (int)r[2] % 2));
                form.Close();
            }
        }

        [Fact]
        public void ExportWritesTheListedHits()
        {
            string output = Path.GetTempFileName() + ".csv";
            using (Ui ui = new Ui())
            {
                PimForm form = OpenWithPlan(ui, plan);
                // The file is the same on a decimal-comma machine.
                Ui.InCulture("de-DE", () =>
                {
                    Calculate(form);
                    ui.Answers.Enqueue(output);
                    Ui.Click(form, "exportPIMCalculationsToolStripMenuItem");
                });
                var rows = Ui.Rows(form, "pimCalcDataGridView");
                string[] lines = File.ReadAllLines(output);
                Assert.Equal(rows.Count, lines.Length);
                // The export writes "x" in place of "*" and uses decimal points even under de-DE.
                Assert.Contains("450.7,2x450.5-450.3,3,2,True", lines);
                Assert.Equal("Done", ui.Messages.Last());
                form.Close();
            }
        }

        [Fact]
        public void FiltersClearHitsAsTheirHandlersSay()
        {
            using (Ui ui = new Ui())
            {
                PimForm form = OpenWithPlan(ui, plan);
                Calculate(form);
                int all = Ui.Rows(form, "pimCalcDataGridView").Count;

                // Hits on the proposed 449.7 Rx go; those on the existing 450.7 Rx stay.
                Ui.Click(form, "excludeHitsOnFrequencyBeingProposedToolStripMenuItem");
                var rows = Ui.Rows(form, "pimCalcDataGridView");
                // The filters clear a row's flag in column 4 instead of removing the row, so the
                // row count stays the same.
                Assert.Equal(all, rows.Count);
                var hits = rows.Where(r => (bool)r[4]).ToList();
                Assert.NotEmpty(hits);
                Assert.All(hits, r => Assert.Equal(450.7, (double)r[0]));
                Assert.Contains(rows, r => (double)r[0] == 449.7 && !(bool)r[4]);

                // Then only hits made with a proposed Tx (450.9 or 451.3) stay.
                Ui.Click(form, "excludeResultsThatDoesntIncludeProposedFrequenciesToolStripMenuItem");
                var left = Ui.Rows(form, "pimCalcDataGridView").Where(r => (bool)r[4]).ToList();
                Assert.Equal(hits.Count(r => ((string)r[1]).Contains("450.9") || ((string)r[1]).Contains("451.3")), left.Count);
                Assert.True(left.Count > 0 && left.Count < hits.Count);
                // The hit count label counts only the rows still flagged.
                Assert.Equal("Hit count: " + left.Count, Ui.Get<ToolStripLabel>(form, "hitCountToolStripLabel").Text);
                form.Close();
            }
        }
    }
}
