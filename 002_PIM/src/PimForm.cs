/*
 * Drives a Windows Forms tool that reads a channel plan of Tx/Rx frequency pairs from CSV, runs an
 * intermodulation calculation on a background worker, and shows, filters and exports the resulting
 * products. The two list fields are the shared state. Loading fills channelPlanList. The worker's
 * completion handler fills pimIntermodList and prunes it to hits. The two Filter handlers then
 * rewrite each item's hit flag in place and rebuild the results grid. Hover and mouse-down
 * handlers on the parent menus enable the menu items, so calculation needs at least three loaded
 * channels and export needs a finished calculation.
 */
using classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Permissions;
using System.Security.Policy;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;

namespace PIM
{
    public partial class PimForm : Form
    {
        /// <summary>
        /// Null until the first load attempt; each load replaces it with a new list, even when the
        /// file dialog is then cancelled.
        /// </summary>
        private List<classes.TxRxPair> channelPlanList = null;
        /// <summary>
        /// Null until a calculation finishes. After completion it holds only the products flagged
        /// as hits, and the Filter handlers change those items' hit flags without removing them.
        /// </summary>
        private List<classes.IMP> pimIntermodList = null;
        private classes.PIM_Routines pimRoutines = new PIM_Routines();
        /// <summary>
        /// A new worker is created for each calculation run.
        /// </summary>
        private BackgroundWorker m_oWorker;
        /// <summary>
        /// Set just before the worker starts and used by the completion handler to show elapsed
        /// wall-clock time.
        /// </summary>
        private System.DateTime startTime;

        /// <summary>
        /// Write-only from outside the form; read by PimForm_Load to decide whether the form stays
        /// open.
        /// </summary>
        public string key { private get; set; }

        public PimForm()
        {
            InitializeComponent();
        }


        private void PimForm_Load(object sender, EventArgs e)
        {
            // Any value other than this exact string, including null when the caller never sets
            // key, makes the form show a message and close during Load.
            if(key!= "pim-v1-enabled")
            {
                MessageBox.Show("Current subscription doesnt include PIM Pro access.");

                Close();
            }
            
        }

        /// <summary>
        /// Fills channelPlanList from a chosen CSV file, one TxRxPair per row, in the column order
        /// Tx, Rx, tolerance, comment, existing flag.
        /// </summary>
        private void loadChannels()
        {
            channelPlanList = new List<classes.TxRxPair>();

            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "CSV files (.csv)|*.csv";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.Title = "Select frequency list. Format: Tx Freq, Rx Freq, Tolerance, comment, 1=existing/0=Proposed";

            if (openFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            //readPermissions
            PermissionSet permissionSet = new PermissionSet(PermissionState.None);
            FileIOPermission readPermission = new FileIOPermission(
                FileIOPermissionAccess.Read, openFileDialog1.FileName);
            permissionSet.AddPermission(readPermission);

            // Stops before opening the file when a read permission for the chosen path is not
            // contained in the current application domain's permission set.
            if (!permissionSet.IsSubsetOf(AppDomain.CurrentDomain.PermissionSet))
            {
                MessageBox.Show("You do not have read-permission to the selected path.", "CSV Export");
                return;
            }

           //read file
            using (TextFieldParser parser = new TextFieldParser(openFileDialog1.FileName))
            {
                parser.TextFieldType = FieldType.Delimited;
                parser.SetDelimiters(",");
                // Sequence number for each pair. It is the last constructor argument, so a row
                // whose fields fail to read or convert does not use up a number: if rows 1 and 3
                // are valid and row 2 is bad, the pairs get 1 and 2.
                int count = 1;

                while (!parser.EndOfData)
                {
                    //Processing row
                    string[] fields = parser.ReadFields();

                    // A bad row, such as one with fewer than five fields or a non-numeric value,
                    // shows the exception text, and reading continues with the next row.
                    try
                    {
                        // The three numbers are parsed with the invariant culture, so a decimal
                        // point is expected whatever the system locale; the existing flag is
                        // parsed with the current culture.
                        channelPlanList.Add(new TxRxPair(Convert.ToDouble(fields[0], CultureInfo.InvariantCulture), Convert.ToDouble(fields[1], CultureInfo.InvariantCulture), Convert.ToDouble(fields[2], CultureInfo.InvariantCulture), fields[3], Convert.ToInt16(fields[4]), count++));
                    }
                    catch (Exception eX)
                    {
                        MessageBox.Show(eX.ToString());
                    }
                }
            }
        }


        private void loadChannelPlanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            loadChannels();
            // An empty result, from a cancelled dialog or a file with no valid rows, leaves the
            // grid as it was.
            if(channelPlanList.Count>0)
            {
                DataTable cpTable = new DataTable();
                cpTable.Columns.Add("Description", typeof(string));
                cpTable.Columns.Add("TX Freq (MHz)", typeof(double));
                cpTable.Columns.Add("RX Freq (MHz)", typeof(double));
                cpTable.Columns.Add("Tolerance (MHz)", typeof(double));
                cpTable.Columns.Add("Existing?", typeof(bool));

                foreach(TxRxPair tr in channelPlanList)
                    cpTable.Rows.Add(tr.name, tr.tx, tr.rx, tr.tolerance, tr.existing);

                channelPlanDataGridView.DataSource = cpTable;

                mainTabControl.SelectedIndex = 0;

            }
        }

        private void calculatePIMToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // Only the upper limit of 20 channels is checked here; the lower limit of three is
            // applied by calculateToolStripMenuItem_MouseHover disabling this item.
            if (channelPlanList == null)
            {
                MessageBox.Show("No frequency plan loaded");
                return;
            }
            else if (channelPlanList.Count > 20)
            {
                MessageBox.Show("Number of channels is too high for intermod calculations.");
                return;
            }
            else
            {

                statusToolStripLabel.Text = "PIM calculations in progress, please wait...";

                m_oWorker = new BackgroundWorker();

                m_oWorker.DoWork += new DoWorkEventHandler(m_oWorker_DoWork);
                m_oWorker.RunWorkerCompleted +=
                     new RunWorkerCompletedEventHandler(
                    m_oWorker_RunWorkerCompleted);
                m_oWorker.WorkerReportsProgress = true;
                m_oWorker.WorkerSupportsCancellation = true;

                durationStripLabel.Text = "";
                hitCountToolStripLabel.Text = "";

                // Must be set before RunWorkerAsync so the completion handler measures the whole
                // run.
                startTime = DateTime.Now;
                m_oWorker.RunWorkerAsync();
                // Disabled so a second run cannot start while this worker is busy.
                // m_oWorker_RunWorkerCompleted enables it again on every outcome except the branch
                // where the result list is null, which returns first.
                calculatePIMToolStripMenuItem.Enabled = false;

            }

        }

        private void assignFrequenciesToolStripMenuItem_Click(object sender, EventArgs e)
        {


            // The assignment form receives the same list object, not a copy, so any change it
            // makes to the list is seen here. The dialog result is not used beyond returning.
            FrequencyAssignment frmFrequencyAssignment = new FrequencyAssignment();

            frmFrequencyAssignment.channelPlanList = channelPlanList;
            
            frmFrequencyAssignment.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            DialogResult result = frmFrequencyAssignment.ShowDialog();
            frmFrequencyAssignment.Dispose();
            if (result != DialogResult.OK)
            {
                return;
            }


        }

        private void exportPIMCalculationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "CSV files (.csv)|*.csv";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.Title = "Please select path and  file name to save";


            if (saveFileDialog1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            //writePermissions
            PermissionSet permissionSet = new PermissionSet(PermissionState.None);
            FileIOPermission writePermission = new FileIOPermission(
                FileIOPermissionAccess.Write, saveFileDialog1.FileName);
            permissionSet.AddPermission(writePermission);

            // Same permission test as in loadChannels, here for write access to the target path.
            if (!permissionSet.IsSubsetOf(AppDomain.CurrentDomain.PermissionSet))
            {
                MessageBox.Show("You do not have write-permission to the selected path.", "CSV Export");
                return;
            }


            using (StreamWriter sw = new StreamWriter(saveFileDialog1.FileName))
            {

                // Writes one line per item in pimIntermodList, with no header row. After a
                // completion these are only hits, but after a Filter run the list also includes
                // items whose hit flag was cleared.
                foreach (IMP IMPitem in pimIntermodList)
                {
                    // Asterisks in the source text become 'x', and the product uses the invariant
                    // culture, so its decimal separator is a point and does not clash with the
                    // comma delimiter.
                    sw.WriteLine(IMPitem.product.ToString(CultureInfo.InvariantCulture) + "," + IMPitem.source.Replace('*', 'x') + "," + IMPitem.order + "," + IMPitem.nbrFreq + "," + IMPitem.hit.ToString());

                }
                MessageBox.Show("Done");
            }
        }


        void m_oWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            System.DateTime endTime = System.DateTime.Now;
            System.TimeSpan difference = endTime.Subtract(startTime);
            // Shown for every outcome, including cancel and error.
            durationStripLabel.Text = "Duration: "+difference.ToString();

            int hitCounter = 0;

            if (e.Cancelled)
            {
                statusToolStripLabel.Text = "Task cancelled";
                MessageBox.Show("Task Cancelled.");
            }

            else if (e.Error != null)
            {
                statusToolStripLabel.Text = "Error while performing background operation.";
                MessageBox.Show("Error while performing background operation.");
            }
            else
            {

                // Reached when the calculation returned null; returning here skips re-enabling
                // Calculate PIM and updating the hit count.
                if (pimIntermodList == null)
                {
                    MessageBox.Show("No frequency plan loaded");
                    return;
                }

                if (pimIntermodList.Count > 0)
                {
                    DataTable pimTable = new DataTable();
                    pimTable.Columns.Add("Product (Mhz)", typeof(double));
                    pimTable.Columns.Add("Source", typeof(string));
                    pimTable.Columns.Add("Order", typeof(int));
                    pimTable.Columns.Add("Frequencies", typeof(int));
                    pimTable.Columns.Add("Hit?", typeof(bool));



                    List<IMP> tempList = new List<IMP>();
                    //only include hits
                    foreach (IMP imp in pimIntermodList)
                        if (imp.hit == true)
                            tempList.Add(imp);

                    // Replaces the shared list with only the hits, so export and the Filter
                    // handlers work on this pruned list from now on.
                    pimIntermodList = tempList;



                    foreach (IMP imp in pimIntermodList)
                    {
                        if (imp.hit == true)
                        {
                            pimTable.Rows.Add(imp.product, imp.source, imp.order, imp.nbrFreq, imp.hit);

                            hitCounter++;
                        }

                    }

                    pimCalcDataGridView.DataSource = pimTable;

                    mainTabControl.SelectedIndex = 1;

                    foreach (DataGridViewRow row in pimCalcDataGridView.Rows)
                    {
                        // Numbers the row headers from 1. This runs after DataSource is set, so
                        // the rows already exist.
                        row.HeaderCell.Value = string.Format("{0}", row.Index + 1);
                    }

                }


                statusToolStripLabel.Text = "Task Completed...";

            }

            calculatePIMToolStripMenuItem.Enabled = true;

            // hitCounter stays 0 when the calculation found no products or ended in cancel or
            // error.
            hitCountToolStripLabel.Text = "Hit count: " + hitCounter.ToString();
        }


        void m_oWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and writes the result straight into the shared field,
            // which the completion handler reads after the worker finishes. The 4th and 6th order
            // option is read once at this call, so changing it during a run does not affect that
            // run.
            pimIntermodList = pimRoutines.PIMCalcV2MultiThread(channelPlanList, include4thAnd6thOrderIMPToolStripMenuItem.Checked,7);
        }

        /// <summary>
        /// Export is enabled only once a calculation has produced a list, even an empty one.
        /// </summary>
        private void fileToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (pimIntermodList == null)
                exportPIMCalculationsToolStripMenuItem.Enabled = false;
            else
                exportPIMCalculationsToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Same check as the mouse-down handler, so either way of opening the File menu refreshes
        /// the export item.
        /// </summary>
        private void fileToolStripMenuItem_MouseHover(object sender, EventArgs e)
        {
            if (pimIntermodList == null)
                exportPIMCalculationsToolStripMenuItem.Enabled = false;
            else
                exportPIMCalculationsToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// Having no channels loaded, or fewer than three, disables both Calculate PIM and
        /// Frequency assignment.
        /// </summary>
        private void calculateToolStripMenuItem_MouseHover(object sender, EventArgs e)
        {
            if (channelPlanList == null)
            {
                calculatePIMToolStripMenuItem.Enabled = false;
                assignFrequenciesToolStripMenuItem.Enabled = false;
            }
            else if (channelPlanList.Count < 3)
            {
                calculatePIMToolStripMenuItem.Enabled = false;
                assignFrequenciesToolStripMenuItem.Enabled = false;
            }
            else
            {
                calculatePIMToolStripMenuItem.Enabled = true;
                assignFrequenciesToolStripMenuItem.Enabled = true;
            }
        }

        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void excludeResultsThatDoesntIncludeProposedFrequenciesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (channelPlanList != null && pimIntermodList != null)
            {
                if (pimIntermodList.Count > 0)
                {

                   

                    // Each current hit is kept only if at least one proposed channel (existing ==
                    // 0) has its Tx frequency in the product's frequency list. Contains compares
                    // doubles for exact equality, so 451.0125 and 451.01250001 do not match.
                    foreach (IMP imp in pimIntermodList)
                    {
                        if (imp.hit == true)
                        {
                            bool found = false;

                            foreach (TxRxPair tx in channelPlanList)
                                if (tx.existing == 0 && imp.freqList.Contains(tx.tx))
                                    found = true;

                            if (!found)
                                imp.hit = false;
                        }
                    }

                    

                    int hitCounter = 0;

                    DataTable pimTable = new DataTable();
                    pimTable.Columns.Add("Product (Mhz)", typeof(double));
                    pimTable.Columns.Add("Source", typeof(string));
                    pimTable.Columns.Add("Order", typeof(int));
                    pimTable.Columns.Add("Frequencies", typeof(int));
                    pimTable.Columns.Add("Hit?", typeof(bool));

                    // Unlike the completion handler, this adds every item to the table, including
                    // those just un-flagged, and the Hit? column tells them apart.
                    foreach (IMP imp in pimIntermodList)
                    {
                        pimTable.Rows.Add(imp.product, imp.source, imp.order, imp.nbrFreq, imp.hit);

                        if (imp.hit == true)
                            hitCounter++;
                    }

                    hitCountToolStripLabel.Text = "Hit count: " + hitCounter.ToString();

                    pimCalcDataGridView.DataSource = pimTable;

                    mainTabControl.SelectedIndex = 1;

                    foreach (DataGridViewRow row in pimCalcDataGridView.Rows)
                    {
                        row.HeaderCell.Value = string.Format("{0}", row.Index + 1);
                    }
                }
            }
        }

        private void excludeHitsOnFrequencyBeingProposedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (channelPlanList != null && pimIntermodList != null)
            {
                // Each hit is first cleared if its product lies strictly within tolerance of a
                // proposed channel's Rx frequency, then set again if it lies within tolerance of
                // any existing channel's Rx, so existing channels take precedence. Example:
                // product 450.0 and a proposed Rx of 450.5 with tolerance 0.5 differ by exactly
                // 0.5, which is not less than the tolerance, so the hit stays.
                foreach (IMP imp in pimIntermodList)
                {
                    if (imp.hit == true)
                    {
                        foreach (TxRxPair tx in channelPlanList)
                            if (tx.existing == 0 && Math.Abs(imp.product - tx.rx) < tx.tolerance )
                                imp.hit = false;

                        // Only items that entered this block as hits are checked, so an item
                        // cleared by an earlier Filter run is not restored here.
                        foreach (TxRxPair tx in channelPlanList)
                            if (tx.existing == 1 && Math.Abs(imp.product - tx.rx) < tx.tolerance)
                                imp.hit = true;
                    }
                }



                int hitCounter = 0;

                DataTable pimTable = new DataTable();
                pimTable.Columns.Add("Product (MHz)", typeof(double));
                pimTable.Columns.Add("Source", typeof(string));
                pimTable.Columns.Add("Order", typeof(int));
                pimTable.Columns.Add("Frequencies", typeof(int));
                pimTable.Columns.Add("Hit?", typeof(bool));

                // As in the other Filter handler, every item is listed, and only those still
                // flagged count toward the hit total.
                foreach (IMP imp in pimIntermodList)
                {
                    pimTable.Rows.Add(imp.product, imp.source, imp.order, imp.nbrFreq, imp.hit);

                    if (imp.hit == true)
                        hitCounter++;
                }

                hitCountToolStripLabel.Text = "Hit count: " + hitCounter.ToString();

                pimCalcDataGridView.DataSource = pimTable;

                mainTabControl.SelectedIndex = 1;

                foreach (DataGridViewRow row in pimCalcDataGridView.Rows)
                {
                    row.HeaderCell.Value = string.Format("{0}", row.Index + 1);
                }
            }
        }

        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
    }
}
