/*
 * Splits a channel plan into existing and available channels, then scores each available channel
 * as a candidate by counting the intermodulation hits it would cause alongside the existing
 * channels. Load fills the existing and available lists and grids from the existing flag of each
 * TxRxPair in channelPlanList. Calculate fills availableChannelQueue and starts a
 * BackgroundWorker. DoWork drains the queue and appends one Assignmnets per evaluated candidate to
 * proposedAssignmnetList, while ProgressChanged and RunWorkerCompleted copy those results into the
 * proposed grid on the UI thread. Context menus move channels between the lists and update the
 * existing flag in channelPlanList, so the next Calculate run sees the change; grids can be saved
 * as CSV and an exclusion list loaded from CSV.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using System.IO;
using Microsoft.VisualBasic.FileIO;     // necessary to handle CSV files

namespace PIM
{
    public partial class FrequencyAssignment : Form
    {
        /// <summary>
        /// Created anew on each Calculate click; CancelButton_Click relies on it to cancel, and
        /// DoWork checks its CancellationPending at the start of each iteration.
        /// </summary>
        private System.ComponentModel.BackgroundWorker m_oWorker;
        /// <summary>
        /// Written by DoWork at the start of each candidate and read by ProgressChanged to show the
        /// elapsed time of the iteration.
        /// </summary>
        private DateTime startTime;

        public List<classes.TxRxPair> channelPlanList { get; set; }                 // in: the entire list ot possible channels
        public List<classes.TxRxPair> existingChannelList { get; set; }             // in/working: list of existing channels
        public List<classes.Assignmnets> proposedAssignmnetList { get; set; }             // out: list of possible assignments
        public List<classes.TxRxPair> availableChannelList { get; set; }            // working: list of available channels
        /// <summary>
        /// Filled by Calculate from the channelPlanList entries whose existing flag is 0, and
        /// emptied one item at a time by DoWork; its remaining count is what the worker reports as
        /// progress.
        /// </summary>
        public Queue<classes.TxRxPair> availableChannelQueue { get; set; }          // working: availble channels queue
        public List<classes.Exclusion> exclusionList { get; set; }                  // in: opptional, allows channels to be available incase of exclusiong frequency involvment
        public DataTable proposedChannelTable { get; set; }                         // working table for grid view

        /// <summary>
        /// Supplies PIMCalcV2MultiThread, which DoWork calls once for each candidate that passes
        /// the separation and exclusion checks.
        /// </summary>
        private classes.PIM_Routines pimRoutines = new classes.PIM_Routines();
        public FrequencyAssignment()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before any other handler, because it creates the working lists that the grids,
        /// menus and Calculate read.
        /// </summary>
        private void FrequencyAssignment_Load(object sender, EventArgs e)
        {
            // Cancel stays disabled until a calculation is running.
            CancelButton.Enabled = false;
            CancelButton.Text = "Cancel";
            existingChannelList = new List<classes.TxRxPair>();
            availableChannelList = new List<classes.TxRxPair>();
            availableChannelQueue = new Queue<classes.TxRxPair>();
            // A null plan leaves both lists empty, so the grids show only headers and Calculate
            // finds no candidates.
            if (channelPlanList != null)
            {
                foreach (classes.TxRxPair q in channelPlanList)
                {
                    // Only a flag value of exactly 1 marks a channel as existing; any other value
                    // sends it to the available list.
                    if (q.existing == 1)
                        existingChannelList.Add(q);
                    else
                    {
                        availableChannelList.Add(q);
                    }
                }
            }

            // fill the grids
            updateExistingAvailableGridsView();
            updateProposedGridView();
        }

        /// <summary>
        /// Creates an empty result table whose column order fixes the indexes used elsewhere:
        /// column 6 holds the proposed TX frequency and column 7 the description, which
        /// addToExistingChannelListToolStripMenuItem_Click relies on.
        /// </summary>
        private void updateProposedGridView()
        {
            proposedChannelTable = new DataTable();
            proposedChannelTable.Columns.Add("Total Hits", typeof(int));
            proposedChannelTable.Columns.Add("3rd order hits", typeof(int));
            proposedChannelTable.Columns.Add("4th order hits", typeof(int));
            proposedChannelTable.Columns.Add("5th order hits", typeof(int));
            proposedChannelTable.Columns.Add("6th order hits", typeof(int));
            proposedChannelTable.Columns.Add("7th order hits", typeof(int));
            proposedChannelTable.Columns.Add("Proposed frequency (MHz)", typeof(double));
            proposedChannelTable.Columns.Add("Description", typeof(string));
            proposedChannelsGridView.DataSource = proposedChannelTable;
        }

        /// <summary>
        /// Rebuilds both channel tables from scratch on every call, so the grids always show the
        /// current contents of existingChannelList and availableChannelList. The context menus call
        /// it after moving channels, and they read TX from column 1 and RX from column 2.
        /// </summary>
        private void updateExistingAvailableGridsView()
        {
            DataTable dt1 = new DataTable();
            dt1.Columns.Add("Description", typeof(string));
            dt1.Columns.Add("TX Freq (MHz)", typeof(double));
            dt1.Columns.Add("RX Freq (MHz)", typeof(double));
            dt1.Columns.Add("Tolerance (MHz)", typeof(double));
            dt1.Columns.Add("Existing?", typeof(bool));
            foreach (classes.TxRxPair row in existingChannelList)
                dt1.Rows.Add(row.name, row.tx, row.rx, row.tolerance, row.existing);
            existingChannelsGridView.DataSource = dt1;

            DataTable dt2 = new DataTable();
            dt2.Columns.Add("Description", typeof(string));
            dt2.Columns.Add("TX Freq (MHz)", typeof(double));
            dt2.Columns.Add("RX Freq (MHz)", typeof(double));
            dt2.Columns.Add("Tolerance (MHz)", typeof(double));
            dt2.Columns.Add("Existing?", typeof(bool));
            foreach (classes.TxRxPair row in availableChannelList)
                dt2.Rows.Add(row.name, row.tx, row.rx, row.tolerance, row.existing);
            availableChannelsDataGridView.DataSource = dt2;
        }

        /// <summary>
        /// The button labelled Close only closes the form after a Yes; a calculation still running
        /// is not stopped first.
        /// </summary>
        private void ApplyButton_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Are you sure you want to close?", "Close assignment", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
                Close();
        }

        /// <summary>
        /// Starts a calculation run. It first resets the result table and proposedAssignmnetList,
        /// then rebuilds the queue, and finally starts the worker.
        /// </summary>
        private void CalculateBotton_Click(object sender, EventArgs e)
        {
            CancelButton.Enabled = true;
            CancelButton.Text = "Cancel";
            // The denominator is availableChannelList.Count, and ProgressChanged uses the same
            // count to work out how many candidates are done.
            progressToolStripLabel.Text = "Progress: 0/" + availableChannelList.Count.ToString();
            proposedChannelTable = new DataTable();
            proposedChannelTable.Columns.Add("Total Hits", typeof(int));
            proposedChannelTable.Columns.Add("3rd order hits", typeof(int));
            proposedChannelTable.Columns.Add("4th order hits", typeof(int));
            proposedChannelTable.Columns.Add("5th order hits", typeof(int));
            proposedChannelTable.Columns.Add("6th order hits", typeof(int));
            proposedChannelTable.Columns.Add("7th order hits", typeof(int));
            proposedChannelTable.Columns.Add("Proposed frequency (MHz)", typeof(double));
            proposedChannelTable.Columns.Add("Description", typeof(string));
            proposedChannelsGridView.DataSource = proposedChannelTable;

            // The worker appends to this list, so it must be a fresh list before RunWorkerAsync or
            // results from the previous run would be mixed in.
            proposedAssignmnetList = new List<classes.Assignmnets>();
            CalculateBotton.Enabled = false;
            CancelButton.Enabled = true;
            availableChannelQueue = new Queue<classes.TxRxPair>();
            // The queue is built from channelPlanList, not from availableChannelList; the two
            // match only because the context menus keep the existing flag in the plan in step with
            // the lists.
            if (channelPlanList != null)
                foreach (classes.TxRxPair q in channelPlanList)
                    if (q.existing == 0)
                        availableChannelQueue.Enqueue(q);

            m_oWorker = new System.ComponentModel.BackgroundWorker();
            m_oWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(m_oWorker_DoWork);
            m_oWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(m_oWorker_ProgressChanged);
            m_oWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(m_oWorker_RunWorkerCompleted);

            m_oWorker.WorkerReportsProgress = true;
            m_oWorker.WorkerSupportsCancellation = true;
            // Passes a snapshot copy of the existing channels, so a channel moved through a
            // context menu during the run does not change the list the worker is iterating.
            m_oWorker.RunWorkerAsync(existingChannelList.ToList());
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns, whether it was cancelled, threw an exception
        /// or finished normally. In every case it re-enables Calculate and disables Cancel at the
        /// end.
        /// </summary>
        private void m_oWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                CancelButton.Enabled = false;
                CancelButton.Text = "Cancel";
                // On cancellation the grid is rebuilt from every assignment gathered so far, so
                // the partial results stay visible.
                if (proposedAssignmnetList.Count > 0)
                {
                    proposedChannelTable = new DataTable();
                    proposedChannelTable.Columns.Add("Total Hits", typeof(int));
                    proposedChannelTable.Columns.Add("3rd order hits", typeof(int));
                    proposedChannelTable.Columns.Add("4th order hits", typeof(int));
                    proposedChannelTable.Columns.Add("5th order hits", typeof(int));
                    proposedChannelTable.Columns.Add("6th order hits", typeof(int));
                    proposedChannelTable.Columns.Add("7th order hits", typeof(int));
                    proposedChannelTable.Columns.Add("Proposed frequency (MHz)", typeof(double));
                    proposedChannelTable.Columns.Add("Description", typeof(string));
                    foreach (classes.Assignmnets asm in proposedAssignmnetList)
                        proposedChannelTable.Rows.Add(asm.hitCounter[3] + asm.hitCounter[4] + asm.hitCounter[5] + asm.hitCounter[6] + asm.hitCounter[7],
                                asm.hitCounter[3], asm.hitCounter[4], asm.hitCounter[5], asm.hitCounter[6], asm.hitCounter[7],
                                asm.channelList[asm.channelList.Count - 1].tx, asm.channelList[asm.channelList.Count - 1].name);
                    proposedChannelsGridView.DataSource = proposedChannelTable;
                }
                MessageBox.Show("Calculations Cancelled.");
            }
            else if (e.Error != null)
            {
                // Any exception thrown in DoWork ends up here, for example miniFreqSepTextBox text
                // that Double.Parse cannot read.
                MessageBox.Show("Error while performing background operation.");
            }
            else
            {
                // An empty queue means every candidate was dequeued; the grid is then replaced
                // with one row for each assignment in proposedAssignmnetList.
                if (availableChannelQueue.Count == 0)
                {
                    DataTable dt = new DataTable();
                    dt.Columns.Add("Total Hits", typeof(int));
                    dt.Columns.Add("3rd order hits", typeof(int));
                    dt.Columns.Add("4th order hits", typeof(int));
                    dt.Columns.Add("5th order hits", typeof(int));
                    dt.Columns.Add("6th order hits", typeof(int));
                    dt.Columns.Add("7th order hits", typeof(int));
                    dt.Columns.Add("Proposed frequency (MHz)", typeof(double));
                    dt.Columns.Add("Description", typeof(string));
                    foreach (classes.Assignmnets asm in proposedAssignmnetList)
                        dt.Rows.Add(asm.hitCounter[3] + asm.hitCounter[4] + asm.hitCounter[5] + asm.hitCounter[6] + asm.hitCounter[7],
                                asm.hitCounter[3], asm.hitCounter[4], asm.hitCounter[5], asm.hitCounter[6], asm.hitCounter[7],
                                asm.channelList[asm.channelList.Count - 1].tx, asm.channelList[asm.channelList.Count - 1].name);
                    proposedChannelsGridView.DataSource = dt;
                    MessageBox.Show("Calculations Completed...");
                }
                else
                {
                    MessageBox.Show("Assignment algorithm terminated gracefully. No solution found.");
                }
            }
            CalculateBotton.Enabled = true;
            CancelButton.Enabled = false;
        }

        private void m_oWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // e.ProgressPercentage carries the number of candidates still queued, not a
            // percentage. With 10 available channels and 3 still queued, the label reads
            // "Progress: 7/10".
            progressToolStripLabel.Text = "Progress: " + (availableChannelList.Count - e.ProgressPercentage).ToString() + "/" + availableChannelList.Count.ToString();
            try
            {
                // Appends only the newest assignment. If the list is empty, index Count - 1 is -1
                // and throws, and the empty catch leaves only the progress label updated.
                classes.Assignmnets asm = proposedAssignmnetList[proposedAssignmnetList.Count - 1];
                proposedChannelTable.Rows.Add(asm.hitCounter[3] + asm.hitCounter[4] + asm.hitCounter[5] + asm.hitCounter[6] + asm.hitCounter[7],
                            asm.hitCounter[3], asm.hitCounter[4], asm.hitCounter[5], asm.hitCounter[6], asm.hitCounter[7],
                            asm.channelList[asm.channelList.Count - 1].tx, asm.channelList[asm.channelList.Count - 1].name);
                proposedChannelsGridView.DataSource = proposedChannelTable;
                TimeSpan span = DateTime.Now.Subtract(startTime);
                LastIterationToolStripLabel.Text = "Last iteration duration: " + span.ToString();
            }
            catch { }
        }

        /// <summary>
        /// Runs on the worker thread and evaluates the candidates one by one until the queue is
        /// empty or cancellation is requested. Results go into proposedAssignmnetList, and each
        /// evaluated candidate triggers one ReportProgress call.
        /// </summary>
        private void m_oWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The minimum separation is in MHz and is read once per run, so editing the text box
            // during a run has no effect until the next run.
            double miniSeparation = Double.Parse(miniFreqSepTextBox.Text);
            // The existing channels as the run started; the context menus change only the next run's.
            List<classes.TxRxPair> existingChannels = (List<classes.TxRxPair>)e.Argument;
            while (availableChannelQueue.Count > 0)
            {
                startTime = DateTime.Now;
                // The candidate is dequeued before the cancellation check, so on cancel that
                // candidate is dropped without being evaluated.
                classes.TxRxPair channel = availableChannelQueue.Dequeue();
                if (m_oWorker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                // check if the candidate channel is not too close to any existing channel already in the plan
                bool nearExisting = false;
                // The comparison is strict: with a separation of 1 and an existing TX of 450.0, a
                // candidate at 450.6 (difference 0.6) is skipped, while one at 451.0 (difference
                // 1.0) is evaluated.
                foreach (classes.TxRxPair et in existingChannels)
                    if (Math.Abs(et.tx - channel.tx) < miniSeparation)
                        nearExisting = true;
                // A skipped candidate produces no assignment and no progress report, so the
                // progress label only moves on evaluated candidates.
                if (nearExisting)
                { }     // do not bother doing any calculations if the proposed channel is too close to teh existing ones
                else
                {
                    // if option is set to not further examine any channel that has its TX within the exclusion list, then do not bother
                    if (exclusionList != null && skipAvailableChannelsIfInExclusionListToolStripMenuItem.Checked)
                        if (exclusionList.Count > 0)
                        {
                            // The flag is reused here for the exclusion test. An exclusion with
                            // freq 455 and offset 0.5 rejects a candidate TX of 455.3, because the
                            // difference 0.3 is below 0.5.
                            nearExisting = false;
                            foreach (classes.Exclusion q2 in exclusionList)
                                if (Math.Abs(q2.freq - channel.tx) < q2.offset)
                                    nearExisting = true;
                            if (nearExisting)
                                continue;
                        }

                    // Work on a copy so adding the candidate leaves existingChannels unchanged.
                    // The candidate must go last, because every grid row reads tx and name from
                    // channelList[Count - 1].
                    List<classes.TxRxPair> candidateChannelList = existingChannels.ToList();
                    // Adding the candidate to the copy leaves existingChannels unchanged for the
                    // next iteration.
                    candidateChannelList.Add(channel);
                    List<classes.IMP> hitList;

                    // When the option is set, the candidate TX is also passed to the calculation
                    // routine.
                    if (ignoreHitsIfDoConstituteAProposedFrequencyToolStripMenuItem.Checked)
                        hitList = pimRoutines.PIMCalcV2MultiThread(candidateChannelList, evenOrdercheckBox.Checked, Convert.ToInt16(nbrOfIntermodFrequencies.Value), channel.tx);
                    else
                        hitList = pimRoutines.PIMCalcV2MultiThread(candidateChannelList, evenOrdercheckBox.Checked, Convert.ToInt16(nbrOfIntermodFrequencies.Value));

                    // hits that do not include the frequency being proposed to be eliminated
                    if (ignoreHitsIfDoConstituteAProposedFrequencyToolStripMenuItem.Checked)
                    {
                        // Keeps only those hits whose contributing frequencies include the
                        // candidate TX, clearing the others.
                        foreach (classes.IMP hit in hitList)
                            if (hit.hit)
                                if (!hit.freqList.Contains(channel.tx))
                                    hit.hit = false;
                    }
                    //hits that do include the RX frequency of teh candidate channel as a product to be ignored
                    if (ignoreHitsOnFrequencyBeingProposedToolStripMenuItem.Checked)
                    {
                        foreach (classes.IMP hit in hitList)
                            if (hit.hit)
                            {
                                // A hit whose product lies within the candidate's RX tolerance is
                                // cleared. The loop below sets it again if the product also falls
                                // within the RX tolerance of any existing channel flagged 1. For
                                // example, with candidate RX 460 and tolerance 0.1, a product at
                                // 460.05 is cleared, but an existing RX of 460.08 with tolerance
                                // 0.05 restores it (difference 0.03).
                                if (Math.Abs((hit.product - channel.rx)) < channel.tolerance)
                                    hit.hit = false;
                                foreach (classes.TxRxPair et in existingChannels)
                                    if (et.existing == 1 && Math.Abs((hit.product - et.rx)) < et.tolerance)
                                        hit.hit = true;
                            }
                    }
                    
                    // now, add the i-th assignment to the list
                    classes.Assignmnets i_A = new classes.Assignmnets(candidateChannelList);
                    // Counts the remaining hits by intermodulation order, and hitCounter is
                    // indexed directly by that order. The grids read indexes 3 to 7, matching the
                    // 2 to 7 range of nbrOfIntermodFrequencies.
                    foreach (classes.IMP j_IMP in hitList)
                    {
                        if (j_IMP.hit)
                            i_A.hitCounter[j_IMP.order]++;
                    }
                    proposedAssignmnetList.Add(i_A);
                    // Reports after the assignment is added, so ProgressChanged finds it as the
                    // last item of the list.
                    m_oWorker.ReportProgress(availableChannelQueue.Count);
                }
            }
            // A final report after the loop lets the label reach its end count even when the last
            // candidates were skipped.
            m_oWorker.ReportProgress(availableChannelQueue.Count);
        }

        /// <summary>
        /// Cancellation is cooperative: CancelAsync only sets a flag, and DoWork sees it at the
        /// next iteration. The button stays disabled and shows "wait..." until RunWorkerCompleted
        /// resets it.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Are you sure you want to cancel?", "Cancel assignment", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.No) return;        // user cancels its intent to cancel
            if (this.m_oWorker.IsBusy)
            {
                CancelButton.Enabled = false;
                CancelButton.Text = "wait...";
                this.m_oWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Exports the proposed grid as it is displayed, as a header line followed by one line per
        /// grid row, each field followed by a comma.
        /// </summary>
        private void saveProposedChannelsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.saveFileDialog1.FileName = "";
            this.saveFileDialog1.Filter = "CSV files (.csv)|*.csv";
            this.saveFileDialog1.FilterIndex = 1;
            this.saveFileDialog1.Title = "Please select path and  file name to save";
            if (this.saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            PermissionSet writePermission = new PermissionSet(PermissionState.None);
            FileIOPermission writePermissions = new FileIOPermission(FileIOPermissionAccess.Write, this.saveFileDialog1.FileName);
            writePermission.AddPermission(writePermissions);

            // The write permission the selected file requires is compared with the permission set
            // of the current application domain.
            if (!writePermission.IsSubsetOf(AppDomain.CurrentDomain.PermissionSet))
            {
                MessageBox.Show("You do not have write-permission to the selected path.", "CSV Export");
                return;
            }
            string columnNames = string.Empty;

            using (var sw = new StreamWriter(this.saveFileDialog1.FileName))
            {
                foreach (DataGridViewColumn column in proposedChannelsGridView.Columns)
                {
                    columnNames += column.HeaderText + ",";
                }
                sw.WriteLine(columnNames);
                columnNames = string.Empty;
                foreach (DataGridViewRow row in proposedChannelsGridView.Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (cell.Value != null)
                            columnNames = columnNames + Convert.ToString(cell.Value, CultureInfo.InvariantCulture).Replace(',', ';').Replace('"', ' ') + ",";
                        else
                            columnNames += ",";
                    }
                    sw.WriteLine(columnNames);
                    columnNames = string.Empty;
                }
                MessageBox.Show("Done");
            }
        }

        /// <summary>
        /// Replaces the exclusion list before the dialog opens, so cancelling the dialog leaves an
        /// empty list. The skip option is then disabled on the next hover over Options.
        /// </summary>
        private void loadExclusionListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.exclusionList = new List<classes.Exclusion>();
            this.openFileDialog1.FileName = "";
            this.openFileDialog1.Filter = "CSV files (.csv)|*.csv";
            this.openFileDialog1.FilterIndex = 1;
            this.openFileDialog1.Title = "Please select path and file name to oppen";
            if (this.openFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            // Checks read permission for the selected file against the domain's permission set
            // before opening it.
            PermissionSet read = new PermissionSet(PermissionState.None);
            FileIOPermission readPermissions = new FileIOPermission(FileIOPermissionAccess.Read, this.openFileDialog1.FileName);
            read.AddPermission(readPermissions);
            if (!read.IsSubsetOf(AppDomain.CurrentDomain.PermissionSet))
            {
                MessageBox.Show("You do not have read-permission to the selected path.", "CSV Export");
                return;
            }
            using (TextFieldParser csvParser = new TextFieldParser(this.openFileDialog1.FileName))
            {
                csvParser.TextFieldType = FieldType.Delimited;
                csvParser.SetDelimiters(",");
                int i = 1;
                while (!csvParser.EndOfData)
                {
                    // Read current line fields, pointer moves to the next line.
                    string[] fields = csvParser.ReadFields();
                    try
                    {
                        // Fields 0 and 1 of each line are parsed with the invariant culture. A
                        // line that fails to parse, such as a header line or one with fewer than
                        // two fields, shows the exception and is skipped while reading continues.
                        exclusionList.Add(new classes.Exclusion(Convert.ToDouble(fields[0], CultureInfo.InvariantCulture),Convert.ToDouble(fields[1], CultureInfo.InvariantCulture)));
                    }
                    catch(Exception ex2)
                    {
                        MessageBox.Show(ex2.ToString());
                    }
                }
            }
            // The count covers only the lines that parsed successfully.
            MessageBox.Show(this.exclusionList.Count() + " excluded frequencies loaded.");

        }

        private void ignoreHitsIfDoConstituteAProposedFrequencyToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Refreshes the enabled state of two options each time the mouse hovers over the menu.
        /// Both are enabled first, then disabled again if their data is missing.
        /// </summary>
        private void optionsToolStripMenuItem_MouseHover(object sender, EventArgs e)
        {
            this.skipAvailableChannelsIfInExclusionListToolStripMenuItem.Enabled = true;
            this.ignoreHitsIfDoConstituteAProposedFrequencyToolStripMenuItem.Enabled = true;

            //  if no exclusion data is available, then disable teh appropriate feature
            if (exclusionList == null)
                this.skipAvailableChannelsIfInExclusionListToolStripMenuItem.Enabled = false;
            else
                if (exclusionList.Count == 0)
                    this.skipAvailableChannelsIfInExclusionListToolStripMenuItem.Enabled = false;

            //  if there is no available channels, then dasble the appropriate feature
            if (availableChannelList == null)
                this.ignoreHitsIfDoConstituteAProposedFrequencyToolStripMenuItem.Enabled = false;
            else if (availableChannelList.Count == 0)
                this.ignoreHitsIfDoConstituteAProposedFrequencyToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// Moves available channels whose TX matches the proposed frequency in column 6 of each
        /// selected result row into the existing list. Matching is by TX only, so every available
        /// channel sharing that TX moves.
        /// </summary>
        private void addToExistingChannelListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int nbrOfSelectedRows = this.proposedChannelsGridView.Rows.GetRowCount(DataGridViewElementStates.Selected);
            int colNbrWhichHoldsTX=6;
            int colNbrWhichHoldsDescritpion=7;
            if (nbrOfSelectedRows > 0)
            {
                for (int i = 0; i < nbrOfSelectedRows; i++)
                {
                    double selectedFreq = Double.Parse(this.proposedChannelsGridView.SelectedRows[i].Cells[colNbrWhichHoldsTX].Value.ToString());
                    List<classes.TxRxPair> matchingChannels = this.availableChannelList.FindAll(x => x.tx == selectedFreq);
                    foreach (classes.TxRxPair channel in matchingChannels)
                    {
                        // Sets the flag on the plan entries matching on name, TX, RX and
                        // tolerance. The next Calculate builds its queue from these flags.
                        foreach (classes.TxRxPair q in this.channelPlanList)
                            if (q.name == channel.name && q.tx == channel.tx && q.rx == channel.rx && q.tolerance == channel.tolerance)
                                q.existing = 1;
                        this.existingChannelList.Add(channel);
                        // matchingChannels is a separate list from FindAll, so removing from
                        // availableChannelList does not alter this enumeration.
                        this.availableChannelList.Remove(channel);
                    }
                }// end for
                updateExistingAvailableGridsView();
            }
        }

        /// <summary>
        /// Moves the existing channels matching both the TX and RX of each selected row back to the
        /// available list, and clears their flag in the plan.
        /// </summary>
        private void removeFromExistingListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int nbrOfSelectedRows = this.existingChannelsGridView.Rows.GetRowCount(DataGridViewElementStates.Selected);
            int colNbrWhichHoldsTX = 1;
            int colNbrWhichHoldsRX = 2;
            if (nbrOfSelectedRows > 0)
            {
                for (int i = 0; i < nbrOfSelectedRows; i++)
                {
                    double txFreq = Double.Parse(this.existingChannelsGridView.SelectedRows[i].Cells[colNbrWhichHoldsTX].Value.ToString());
                    double rxFreq = Double.Parse(this.existingChannelsGridView.SelectedRows[i].Cells[colNbrWhichHoldsRX].Value.ToString());
                    List<classes.TxRxPair> matchingChannels = this.existingChannelList.FindAll(x => x.tx == txFreq).FindAll(y => y.rx == rxFreq);
                    foreach (classes.TxRxPair channel in matchingChannels)
                    {
                        foreach (classes.TxRxPair q in this.channelPlanList)
                            if (q.name == channel.name && q.tx == channel.tx && q.rx == channel.rx && q.tolerance == channel.tolerance)
                                q.existing = 0;
                        this.existingChannelList.Remove(channel);
                        this.availableChannelList.Add(channel);
                    }
                }// end for
                updateExistingAvailableGridsView();
            }
        }

        /// <summary>
        /// Moves the available channels matching both the TX and RX of each selected row into the
        /// existing list, and sets their flag in the plan to 1.
        /// </summary>
        private void addToAssignmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int nbrOfSelectedRows = this.availableChannelsDataGridView.Rows.GetRowCount(DataGridViewElementStates.Selected);
            int colNbrWhichHoldsTX = 1;
            int colNbrWhichHoldsRX = 2;
            if (nbrOfSelectedRows > 0)
            {
                for (int i = 0; i < nbrOfSelectedRows; i++)
                {
                    double txFreq = Double.Parse(this.availableChannelsDataGridView.SelectedRows[i].Cells[colNbrWhichHoldsTX].Value.ToString());
                    double rxFreq = Double.Parse(this.availableChannelsDataGridView.SelectedRows[i].Cells[colNbrWhichHoldsRX].Value.ToString());
                    List<classes.TxRxPair> matchingChannels = this.availableChannelList.FindAll(x => x.tx == txFreq).FindAll(y => y.rx == rxFreq);
                    foreach (classes.TxRxPair channel in matchingChannels)
                    {
                        foreach (classes.TxRxPair q in this.channelPlanList)
                            if (q.name == channel.name && q.tx == channel.tx && q.rx == channel.rx && q.tolerance == channel.tolerance)
                                q.existing = 1;
                        this.existingChannelList.Add(channel);
                        this.availableChannelList.Remove(channel);
                    }
                }// end for
                updateExistingAvailableGridsView();
            }
        }

        /// <summary>
        /// Writes the existing-channels grid in the same CSV format as the proposed export, using
        /// the same permission check and the same escaping of commas and quotes.
        /// </summary>
        private void saveExistingChannelsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.saveFileDialog1.FileName = "";
            this.saveFileDialog1.Filter = "CSV files (.csv)|*.csv";
            this.saveFileDialog1.FilterIndex = 1;
            this.saveFileDialog1.Title = "Please select path and  file name to save";
            if (this.saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            PermissionSet writePermission = new PermissionSet(PermissionState.None);
            FileIOPermission writePermissions = new FileIOPermission(FileIOPermissionAccess.Write, this.saveFileDialog1.FileName);
            writePermission.AddPermission(writePermissions);

            if (!writePermission.IsSubsetOf(AppDomain.CurrentDomain.PermissionSet))
            {
                MessageBox.Show("You do not have write-permission to the selected path.", "CSV Export");
                return;
            }
            string columnNames = string.Empty;

            using (var sw = new StreamWriter(this.saveFileDialog1.FileName))
            {
                foreach (DataGridViewColumn column in this.existingChannelsGridView.Columns)
                {
                    columnNames += column.HeaderText + ",";
                }
                sw.WriteLine(columnNames);
                columnNames = string.Empty;
                foreach (DataGridViewRow row in this.existingChannelsGridView.Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (cell.Value != null)
                            columnNames = columnNames + Convert.ToString(cell.Value, CultureInfo.InvariantCulture).Replace(',', ';').Replace('"', ' ') + ",";
                        else
                            columnNames += ",";
                    }
                    sw.WriteLine(columnNames);
                    columnNames = string.Empty;
                }
                MessageBox.Show("Done");
            }
        }


    }
}
