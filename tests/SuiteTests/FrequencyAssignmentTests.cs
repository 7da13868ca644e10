/*
 * Drives the frequency assignment dialog of the PIM form through the Ui helper, as a user would.
 * Each test opens the main form on a channel plan and clicks the Tools menu item. It then runs a
 * script inside the dialog, which Ui.OnForm hands over when the dialog appears. Answers to message
 * boxes and file dialogs are queued in ui.Answers beforehand and consumed in order. Every shown
 * message lands in ui.Messages for the assertions. Calculate starts a run and waits for the
 * Calculate button to be enabled again, which marks the end of the run. Tests then check per-order
 * hit counts, the menu options, cancelling, the exclusion list, and moving and saving channels.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using PIM;
using Xunit;

namespace SuiteTests
{
    public class FrequencyAssignmentTests
    {
        /// <summary>
        /// The same example plan as PimFormTests: its five rows split into three existing and two
        /// proposed channels in the dialog.
        /// </summary>
        private static readonly string plan = Ui.Repo("002_PIM/examples/channel_plan.csv");

        /// <summary>
        /// Opens the dialog from the main form's Tools menu on a plan and runs the script in it.
        /// </summary>
        private static void InDialog(Ui ui, string planPath, Action<FrequencyAssignment> script)
        {
            // Loading the plan uses up one queued answer, the file path, and records the plan's
            // FormatException message.
            PimForm form = PimFormTests.OpenWithPlan(ui, planPath);
            // Clears the messages from loading the plan, so the tests see only what the dialog
            // shows.
            ui.Messages.Clear();
            // The script runs inside the OnForm callback. An assertion failing there is captured
            // and the dialog closed, so the test does not hang in the open dialog. After the form
            // closes, the failure is rethrown with its original stack trace.
            ExceptionDispatchInfo failure = null;
            ui.OnForm = f =>
            {
                // OnForm fires for every form shown; only the FrequencyAssignment dialog runs the
                // script.
                if (f is FrequencyAssignment)
                    try { script((FrequencyAssignment)f); }
                    catch (Exception e) { failure = ExceptionDispatchInfo.Capture(e); f.Close(); }
            };
            Ui.Click(form, "assignFrequenciesToolStripMenuItem");
            form.Close();
            failure?.Throw();
        }

        /// <summary>
        /// The separation is typed as text in MHz: "1" keeps both example candidates out, "0.1"
        /// keeps both in.
        /// </summary>
        private static void Calculate(FrequencyAssignment dialog, string minimumSeparation)
        {
            Ui.Get<TextBox>(dialog, "miniFreqSepTextBox").Text = minimumSeparation;
            Ui.Click(dialog, "CalculateBotton");
            // Returns only after the run has ended and the button is enabled again, so the grid
            // holds that run's results.
            Ui.Until(() => Ui.Get<Button>(dialog, "CalculateBotton").Enabled);
        }

        /// <summary>
        /// Clears the selection first so that the context menu acts on the given row alone.
        /// </summary>
        private static void Select(FrequencyAssignment dialog, string grid, int row)
        {
            DataGridView view = Ui.Get<DataGridView>(dialog, grid);
            view.ClearSelection();
            view.Rows[row].Selected = true;
        }

        [Fact]
        public void DialogSplitsThePlanAndAsksBeforeClosing()
        {
            using (Ui ui = new Ui())
            {
                InDialog(ui, plan, dialog =>
                {
                    // The first answer refuses the close confirmation and the second accepts it,
                    // matching the two Apply clicks below.
                    ui.Answers.Enqueue("No");
                    ui.Answers.Enqueue("Yes");
                    // Rows with the existing flag 1 go to the existing grid and rows with 0 to the
                    // available grid, each in plan order.
                    Assert.Equal(new[] { "Depot base", "Harbour repeater", "Yard link" }, Ui.Rows(dialog, "existingChannelsGridView").Select(r => (string)r[0]));
                    Assert.Equal(new[] { "New crane link", "New gate link" }, Ui.Rows(dialog, "availableChannelsDataGridView").Select(r => (string)r[0]));
                    Ui.Click(dialog, "ApplyButton");
                    // The dialog is still open because the first confirmation was answered "No".
                    Assert.True(dialog.Visible);
                    Ui.Click(dialog, "ApplyButton");
                });
                Assert.Equal(new[] { "Are you sure you want to close?", "Are you sure you want to close?" }, ui.Messages);
            }
        }

        [Fact]
        public void CalculateCountsHitsPerOrderForEachCandidateAndFollowsTheOptions()
        {
            using (Ui ui = new Ui())
            {
                InDialog(ui, plan, dialog =>
                {
                    Calculate(dialog, "0.1");
                    var rows = Ui.Rows(dialog, "proposedChannelsGridView");
                    // Column 6 holds the candidate's Tx frequency; column 0 is the total and
                    // columns 1 to 5 the hits per order, as the check below requires.
                    Assert.Equal(new[] { 450.9, 451.3 }, rows.Select(r => (double)r[6]));
                    Assert.All(rows, r => Assert.Equal((int)r[0], (int)r[1] + (int)r[2] + (int)r[3] + (int)r[4] + (int)r[5]));
                    int total = rows.Sum(r => (int)r[0]);
                    Assert.True(total > 0);
                    Assert.Equal("Calculations Completed...", ui.Messages.Last());

                    // Fewer intermod frequencies, fewer hits.
                    Ui.Get<NumericUpDown>(dialog, "nbrOfIntermodFrequencies").Value = 2;
                    Calculate(dialog, "0.1");
                    var two = Ui.Rows(dialog, "proposedChannelsGridView");
                    Assert.True(two.Sum(r => (int)r[0]) < total);
                    Assert.All(two, r => Assert.Equal(0, (int)r[2] + (int)r[4]));
                    // Sets the count back to 7 so that the later steps compare against the first
                    // run's totals.
                    Ui.Get<NumericUpDown>(dialog, "nbrOfIntermodFrequencies").Value = 7;

                    // Only hits the candidate takes part in.
                    Ui.Click(dialog, "ignoreHitsIfDoConstituteAProposedFrequencyToolStripMenuItem");
                    Calculate(dialog, "0.1");
                    int withCandidate = Ui.Rows(dialog, "proposedChannelsGridView").Sum(r => (int)r[0]);
                    Assert.True(withCandidate < total);
                    Ui.Click(dialog, "ignoreHitsIfDoConstituteAProposedFrequencyToolStripMenuItem");

                    // Hits on the candidate's own Rx (449.7 for 451.3) are ignored.
                    Ui.Click(dialog, "ignoreHitsOnFrequencyBeingProposedToolStripMenuItem");
                    Calculate(dialog, "0.1");
                    var ignored = Ui.Rows(dialog, "proposedChannelsGridView");
                    // 450.9 keeps its count, while 451.3 loses the hits landing on its own Rx of
                    // 449.7.
                    Assert.Equal((int)rows[0][0], (int)ignored[0][0]);
                    Assert.True((int)ignored[1][0] < (int)rows[1][0]);
                    Ui.Click(dialog, "ignoreHitsOnFrequencyBeingProposedToolStripMenuItem");

                    // A minimum separation of 1 MHz keeps both candidates out.
                    Calculate(dialog, "1");
                    Assert.Empty(Ui.Rows(dialog, "proposedChannelsGridView"));
                    dialog.Close();
                });
            }
        }

        [Fact]
        public void CancelStopsARun()
        {
            // Twelve existing and eight proposed channels: each candidate takes a while.
            string path = PimFormTests.PlanFile(Enumerable.Range(0, 20).Select(i => (450 + i * 0.1) + "," + (450.05 + i * 0.1) + ",0.0125,ch" + i + "," + (i < 12 ? 1 : 0)));
            using (Ui ui = new Ui())
            {
                InDialog(ui, path, dialog =>
                {
                    // Answers the cancel confirmation.
                    ui.Answers.Enqueue("Yes");
                    // A separation of 0 filters no candidate out, so all eight would be listed if
                    // the run finished.
                    Ui.Get<TextBox>(dialog, "miniFreqSepTextBox").Text = "0";
                    Ui.Click(dialog, "CalculateBotton");
                    Ui.Click(dialog, "CancelButton");
                    Ui.Until(() => Ui.Get<Button>(dialog, "CalculateBotton").Enabled);
                    Assert.Equal(new[] { "Are you sure you want to cancel?", "Calculations Cancelled." }, ui.Messages);
                    // Fewer than eight rows shows that the run stopped before reaching every
                    // candidate.
                    Assert.True(Ui.Rows(dialog, "proposedChannelsGridView").Count < 8);
                    dialog.Close();
                });
            }
        }

        [Fact]
        public void AChannelMovedDuringARunCountsFromTheNextRun()
        {
            // Twelve existing and three proposed channels, whose products land on each other's Rx.
            string path = PimFormTests.PlanFile(Enumerable.Range(0, 15).Select(i => (450 + i * 0.1) + "," + (451 + i * 0.1) + ",0.0125,ch" + i + "," + (i < 12 ? 1 : 0)));
            using (Ui ui = new Ui())
            {
                InDialog(ui, path, dialog =>
                {
                    Calculate(dialog, "0");
                    var hits = Ui.Rows(dialog, "proposedChannelsGridView").Select(r => (int)r[0]).ToList();
                    // Starts a second run without waiting, then moves the third proposed channel,
                    // ch14, to the assignment while that run goes on.
                    Ui.Click(dialog, "CalculateBotton");
                    Select(dialog, "availableChannelsDataGridView", 2);
                    Ui.Click(dialog, "addToAssignmentToolStripMenuItem");
                    Ui.Until(() => Ui.Get<Button>(dialog, "CalculateBotton").Enabled);
                    Assert.Equal("Calculations Completed...", ui.Messages.Last());
                    // The second run gives the same counts as the first, so the move made during
                    // it did not change the candidates it was working on.
                    Assert.Equal(hits, Ui.Rows(dialog, "proposedChannelsGridView").Select(r => (int)r[0]));
                    dialog.Close();
                });
            }
        }

        [Fact]
        public void ExclusionListSkipsTheExcludedCandidate()
        {
            using (Ui ui = new Ui())
            {
                InDialog(ui, plan, dialog =>
                {
                    // The queued path answers the file dialog opened by the load item.
                    ui.Answers.Enqueue(Ui.Repo("002_PIM/examples/exclusions.csv"));
                    // Loaded under a decimal-comma culture. One line of the file gives a
                    // FormatException and one frequency is still read.
                    Ui.InCulture("de-DE", () => Ui.Click(dialog, "loadExclusionListToolStripMenuItem"));
                    Assert.Contains("FormatException", ui.Messages[0]);
                    Assert.Equal("1 excluded frequencies loaded.", ui.Messages[1]);
                    Ui.Click(dialog, "skipAvailableChannelsIfInExclusionListToolStripMenuItem");
                    Calculate(dialog, "0.1");
                    // With the skip option on, the excluded 450.9 candidate is left out and only
                    // 451.3 is ranked.
                    Assert.Equal(new[] { 451.3 }, Ui.Rows(dialog, "proposedChannelsGridView").Select(r => (double)r[6]));
                    dialog.Close();
                });
            }
        }

        [Fact]
        public void ContextMenusMoveChannelsAndBothListsSave()
        {
            // GetTempFileName creates an empty file; appending ".csv" gives a new path that the
            // save writes fresh.
            string proposed = Path.GetTempFileName() + ".csv", existing = Path.GetTempFileName() + ".csv";
            using (Ui ui = new Ui())
            {
                InDialog(ui, plan, dialog =>
                {
                    Calculate(dialog, "0.1");
                    Select(dialog, "proposedChannelsGridView", 0);
                    // Row 0 is New crane link (Tx 450.9); adding it makes four existing channels
                    // and leaves New gate link as the only available one.
                    Ui.Click(dialog, "addToExistingChannelListToolStripMenuItem");
                    Assert.Equal(4, Ui.Rows(dialog, "existingChannelsGridView").Count);
                    Assert.Equal(new[] { "New gate link" }, Ui.Rows(dialog, "availableChannelsDataGridView").Select(r => (string)r[0]));

                    Select(dialog, "existingChannelsGridView", 0);
                    Ui.Click(dialog, "removeFromExistingListToolStripMenuItem");
                    // A channel removed from the existing list is appended after those already
                    // available.
                    Assert.Equal(new[] { "New gate link", "Depot base" }, Ui.Rows(dialog, "availableChannelsDataGridView").Select(r => (string)r[0]));

                    Select(dialog, "availableChannelsDataGridView", 0);
                    Ui.Click(dialog, "addToAssignmentToolStripMenuItem");
                    // Adding New gate link appends it to the existing grid, where Depot base is
                    // now gone.
                    Assert.Equal(new[] { "Harbour repeater", "Yard link", "New crane link", "New gate link" }, Ui.Rows(dialog, "existingChannelsGridView").Select(r => (string)r[0]));
                    // The moves also update the existing flag in the dialog's channelPlanList, not
                    // just the grids.
                    Assert.Equal(1, dialog.channelPlanList.Single(c => c.name == "New gate link").existing);
                    Assert.Equal(0, dialog.channelPlanList.Single(c => c.name == "Depot base").existing);

                    // Queued in the order of the two save clicks below: proposed channels first,
                    // then existing.
                    ui.Answers.Enqueue(proposed);
                    ui.Answers.Enqueue(existing);
                    // Saved under a decimal-comma culture; the files still use decimal points, as
                    // the checks on 451.3 and 0.0125 show.
                    Ui.InCulture("de-DE", () =>
                    {
                        Ui.Click(dialog, "saveProposedChannelsToolStripMenuItem");
                        Ui.Click(dialog, "saveExistingChannelsToolStripMenuItem");
                    });
                    dialog.Close();
                });
            }
            string[] saved = File.ReadAllLines(proposed);
            Assert.StartsWith("Total Hits,3rd order hits,", saved[0]);
            Assert.Contains(saved, l => l.Contains(",450.9,New crane link,"));
            saved = File.ReadAllLines(existing);
            Assert.Equal("Description,TX Freq (MHz),RX Freq (MHz),Tolerance (MHz),Existing?,", saved[0]);
            // Existing flags are written as True, with the tolerance as it came from the plan.
            Assert.Contains("New gate link,451.3,449.7,0.0125,True,", saved);
        }
    }
}
