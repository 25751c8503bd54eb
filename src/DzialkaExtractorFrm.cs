/*
 * Loads parcel rows from a chosen GML file on a BackgroundWorker and shows, for the one selected
 * row, owner, building and land-use details in separate windows. Opening a file resets the view,
 * suspends list painting and starts the worker. The worker reads every row through
 * DzialkaExtractor and passes them to the UI thread in batches of 2000 through progress reports.
 * The completion handler then sorts the list, resumes painting and restores the toolbar. The
 * static start method and each detail button embed their form in the same host window, whose
 * handle is kept in a static field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace Ewid.Gml.Extractor
{
    public partial class DzialkaExtractorFrm : Form
    {
        /// <summary>
        /// DzialkaExtractorStart compares this with the string the host passes in; on a mismatch
        /// the form is not created.
        /// </summary>
        private const string dllPasswordInternal = "<DLL_PASSWORD>";
        private BackgroundWorker backgroundWorker;
        /// <summary>
        /// Set on the worker thread when it stops for a cancel request, and read by the completion
        /// handler to keep the partial-load message and warning icon visible; it is reset each time
        /// a file is opened.
        /// </summary>
        private bool isCancelationPending;
        /// <summary>
        /// Read by Worker_DoWork on the worker thread, so it is assigned before RunWorkerAsync is
        /// called.
        /// </summary>
        public string filePath { get; set; }
        /// <summary>
        /// Static, so detail windows opened later are parented to the same host window that was
        /// given to DzialkaExtractorStart; it stays IntPtr.Zero until that method runs.
        /// </summary>
        private static IntPtr turboMapHandle;
        /// <summary>
        /// Detail windows are created by their buttons and stay referenced after they are closed;
        /// the code below treats one as open only when it is Visible.
        /// </summary>
        private WladajacyFrm wladajacyFrm;
        private BudynkiFrm budynkiFrm;
        private KlasouzytkiFrm klasouzytekFrm;

        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetParent", SetLastError = true)]
        static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        // Importuj funkcje GetWindowLong i SetWindowLong z biblioteki user32.dll
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [System.Runtime.InteropServices.DllImport("user32.dll")]  
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// ProgressChanged and RunWorkerCompleted run on the thread that called RunWorkerAsync,
        /// which here is the UI thread, so those handlers may touch controls directly; DoWork may
        /// not.
        /// </summary>
        public DzialkaExtractorFrm()
        {
            InitializeComponent();

            backgroundWorker = new BackgroundWorker();

            backgroundWorker.WorkerReportsProgress = true;
            backgroundWorker.WorkerSupportsCancellation = true;

            backgroundWorker.DoWork += new DoWorkEventHandler(Worker_DoWork);
            backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(Worker_ProgressChanged);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
        }

        private Panel mainPanel;
        private ToolStrip toolStrip3;
        private ToolStripButton openFileBtn;
        private ToolStripLabel filePathLbl;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripProgressBar progressBar;
        private ToolStripButton stopButton;
        private ToolStripSeparator infoSeparator;
        private ToolStripLabel infoLabel;
        private ToolStripLabel warnIcon;
        private ToolStripLabel percentageLbl;
        private BindingSource bindingSource1;
        
        /// <summary>
        /// The button stays disabled until Worker_RunWorkerCompleted re-enables it, so a second
        /// load cannot start while one runs.
        /// </summary>
        private void openFileBtn_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog()
            {
                Title = "Wczytaj plik GML",
                Filter = "Pliki GML (*.gml)|*.gml"
            };

            // Sprawdzenie, czy użytkownik wybrał plik
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return; // Przerwij, jeśli użytkownik anulował okno dialogowe
            }

            // INICJACJA ŚRODOWISKA GML
            isCancelationPending = false;
            openFileBtn.Enabled = false;
            filePath = openFileDialog.FileName;
            filePathLbl.Text = filePath;
            dlkList.Items.Clear();
            dlkCounter.Text = $"Ilość: 0";

            if (wladajacyFrm != null)
            {
                wladajacyFrm.ResetComponents();
            }

            if (budynkiFrm != null)
            {
                budynkiFrm.ResetComponents();
            }

            if (klasouzytekFrm != null)
            {
                klasouzytekFrm.ResetComponents();
            }

            warnIcon.Visible = false;
            progressBar.Visible = true;
            stopButton.Visible = true;
            infoSeparator.Visible = true;
            percentageLbl.Visible = true;
            infoLabel.Text = "Inicjalizacja pliku GML...";
            infoLabel.Visible = true;
            dlkList.ListViewItemSorter = new ListViewItemComparer(2, 1);
            // Painting stays suspended until the matching EndUpdate in Worker_RunWorkerCompleted,
            // so batches added during the load do not redraw the list one at a time.
            dlkList.BeginUpdate();

            if (!backgroundWorker.IsBusy)
            {
                backgroundWorker.RunWorkerAsync();
            }
        }
        
        /// <summary>
        /// Runs on the worker thread and reaches controls only through ReportProgress, Invoke or
        /// UpdateInfoLabelSafe. During GetMainList the extractor reports its own progress with no
        /// rows attached; after it returns, the rows become ListViewItems.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            DzialkaExtractor extractor = new DzialkaExtractor(progress => backgroundWorker.ReportProgress(progress));
            // Cancellation is checked only inside the loop below, so a cancel request made during
            // this call takes effect once it returns.
            List<List<string>> mainList = extractor.GetMainList(filePath);

            UpdateInfoLabelSafe("Wczytywanie działek do listy...");

            // A double, so that reportedItems / totalItems below is a floating-point division;
            // with integers, 2000 / 5000 would give 0.
            double reportedItems = 0;
            int totalItems = mainList.Count;
            List<ListViewItem> listItems = new List<ListViewItem>();

            foreach (var dzialka in mainList)
            {
                if (backgroundWorker.CancellationPending)
                {
                    e.Cancel = true;
                    isCancelationPending = true;
                    // The rows already reported are counted here, not on the list, which belongs
                    // to the UI thread.
                    UpdateInfoLabelSafe($"Wczytano tylko część działek! {reportedItems}/{mainList.Count}");
                    return;
                }

                // Tworzenie nowego elementu listy
                ListViewItem listViewItem = new ListViewItem(dzialka[0]);
                for (int i = 1; i < dzialka.Count; i++)
                {
                    listViewItem.SubItems.Add(dzialka[i]);
                }

                // Dodawanie elementu do tymczasowej listy
                listItems.Add(listViewItem);


                // Aktualizacja paska postępu co 2000 elementów
                if (reportedItems < totalItems * 0.90) // 90% progressu wykorzystane na wypełnienie listy
                {

                    if (listItems.Count == 2000)
                    {
                        reportedItems += listItems.Count;
                        int percentageProgress = (int)((reportedItems / totalItems) * 100);
                        // The batch travels to the UI thread as UserState and is read there later,
                        // so a new list is started here instead of clearing this one.
                        backgroundWorker.ReportProgress(percentageProgress, listItems);
                        listItems = new List<ListViewItem>();
                        // Invoke waits until the UI thread has run it, and the 100 ms pause that
                        // follows slows the worker between batches.
                        Invoke(new Action(() => {
                            percentageLbl.Invalidate();
                        }));
                        System.Threading.Thread.Sleep(100);
                    }
                }

            }

            // Sends the rows that did not fill a batch and sets the bar to 90%; a file with no
            // rows still reaches this line and sends an empty list.
            backgroundWorker.ReportProgress(90, listItems);
        }

        /// <summary>
        /// Handles both the extractor's progress reports, which carry no rows, and the worker's
        /// batch reports, which carry a List&lt;ListViewItem&gt;.
        /// </summary>
        private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar.Value = e.ProgressPercentage;
            percentageLbl.Text = e.ProgressPercentage.ToString() + "%";

            // Dodawanie elementów do głównej listy w interfejsie użytkownika
            if (e.UserState is List<ListViewItem> items)
            {
                dlkList.Items.AddRange(items.ToArray());
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns, stops for a cancel request or throws; its
        /// EndUpdate closes the BeginUpdate from openFileBtn_Click.
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if(dlkList.Items.Count > 0)
            {
                dlkList.Sort();
            }

            dlkList.EndUpdate();
            // Counts the rows actually in the list, so after a cancelled load only the rows
            // already added are counted.
            dlkCounter.Text = $"Ilość: {dlkList.Items.Count}";


            progressBar.Visible = false;
            progressBar.Value = 0;
            stopButton.Visible = false;
            infoLabel.Visible = false;
            infoSeparator.Visible = false;

            // The worker has already written the partial-load text into infoLabel, so the label is
            // shown again here with the warning icon, and both stay until the next load.
            if (isCancelationPending)
            {
                infoLabel.Visible = true;
                warnIcon.Visible = true;
            }

            percentageLbl.Visible = false;
            percentageLbl.Text = "0%";
            openFileBtn.Enabled = true;

            // A file that could not be read leaves the list empty; the user is told why.
            if (e.Error != null)
            {
                MessageBox.Show($"Nieoczekiwany błąd w trakcie wczytywania pliku GML: \n\n{e.Error.Message}",
                                "Podgląd EGiB z pliku GML",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending; the worker stops at its next loop step, and
        /// rows already added stay in the list.
        /// </summary>
        private void stopButton_Click(object sender, EventArgs e)
        {
            if (backgroundWorker.IsBusy)
            {
                // WAŻNE - pytanie z poziomu EWID musi być wykonane w głównym wątku
                if (MessageBox.Show("Na pewno anulować operację?", "Podgląd EGiB z pliku GML", 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question)== DialogResult.Yes)
                {
                    backgroundWorker.CancelAsync();
                }
            }
        }

        /// <summary>
        /// Refreshes every open detail window for a single selected row and does nothing when zero
        /// or several rows are selected. The detail buttons also call it directly, with null event
        /// args.
        /// </summary>
        private void dlkList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (dlkList.SelectedItems.Count != 1)
            {
                return;
            }

            string dlkId = string.Empty;
            // A new extractor is made for each selection; the node lookup and all three detail
            // lists below use its XmlDoc and NsManager.
            DzialkaExtractor extractor = new DzialkaExtractor();
            // Placeholder node: when no detail window is open it is left unchanged, and the check
            // below returns before any query runs.
            XmlNode dlkNode = extractor.XmlDoc.CreateElement("emptyNode");

            if(((wladajacyFrm != null && wladajacyFrm.Visible) || 
                (klasouzytekFrm != null && klasouzytekFrm.Visible) ||
                (budynkiFrm != null && budynkiFrm.Visible)))
            {
                // The first column holds the id; the designer gives that column width 0, so the id
                // is not shown.
                dlkId = dlkList.SelectedItems[0].SubItems[0].Text;
                // XPath 1.0 string literals have no escapes, so an id that contains an apostrophe
                // is wrapped in double quotes instead: A'1 becomes "A'1".
                string dlkIdLiteral = dlkId.Contains("'") ? "\"" + dlkId + "\"" : "'" + dlkId + "'";
                dlkNode = extractor.XmlDoc.SelectSingleNode($"//egb:EGB_DzialkaEwidencyjna[egb:idDzialki={dlkIdLiteral}]", extractor.NsManager);
            }

            if (dlkNode.LocalName == "emptyNode")
            {
                return;
            }

            // PODGLĄD INFORMACJI O WŁADAJĄCYCH DZIAŁKĄ
            if (wladajacyFrm != null && wladajacyFrm.Visible) 
            {
                // Cleared first, so rows from the previously selected parcel do not remain.
                wladajacyFrm.WlList.Items.Clear();

                if (dlkList.SelectedItems.Count == 1)
                {
                    List<List<string>> wlDetailsList = extractor.GetDetailsList(dlkNode);

                    // The error was shown already; the list stays empty and the other windows are
                    // still refreshed.
                    if(wlDetailsList == null)
                    {
                        wlDetailsList = new List<List<string>>();
                    }

                    wladajacyFrm.WlList.BeginUpdate();

                    foreach (var wladajacy in wlDetailsList)
                    {
                        // Tworzenie nowego elementu listy
                        ListViewItem listViewItem = new ListViewItem(wladajacy[0]);
                        for (int i = 1; i < wladajacy.Count; i++)
                        {
                            listViewItem.SubItems.Add(wladajacy[i]);
                        }

                        wladajacyFrm.WlList.Items.Add(listViewItem);
                    }

                    wladajacyFrm.WlList.EndUpdate();
                }

                wladajacyFrm.UpdateLabels();
            }

            // PODGLĄD INFORMACJI O BUDYNKACH NA DZIAŁCE
            if (budynkiFrm != null && budynkiFrm.Visible)
            {
                budynkiFrm.BudList.Items.Clear();

                if (dlkList.SelectedItems.Count == 1)
                {
                    List<List<string>> budynkiList = extractor.GetBudynkiList(dlkNode);

                    // Returning here also skips the land-use window refresh below for this
                    // selection.
                    if (budynkiList == null)
                    {
                        budynkiFrm.UpdateLabels();
                        return;
                    }

                    budynkiFrm.BudList.BeginUpdate();

                    foreach (var budynek in budynkiList)
                    {
                        // Tworzenie nowego elementu listy
                        ListViewItem listViewItem = new ListViewItem(budynek[0]);
                        for (int i = 1; i < budynek.Count; i++)
                        {
                            listViewItem.SubItems.Add(budynek[i]);
                        }

                        budynkiFrm.BudList.Items.Add(listViewItem);
                    }

                    budynkiFrm.BudList.EndUpdate();
                }

                budynkiFrm.UpdateLabels();
            }

            // PODGLĄD INFORMACJI O KLASOUŻYTKACH NA DZIAŁCE
            if (klasouzytekFrm != null && klasouzytekFrm.Visible)
            {
                klasouzytekFrm.KuList.Items.Clear();

                if (dlkList.SelectedItems.Count == 1)
                {
                    List<List<string>> klasouzytki = extractor.GetKlasouzytekList(dlkNode);

                    if (klasouzytki == null)
                    {
                        klasouzytekFrm.UpdateLabels();
                        return;
                    }

                    klasouzytekFrm.KuList.BeginUpdate();

                    foreach (var ku in klasouzytki)
                    {
                        // Tworzenie nowego elementu listy
                        ListViewItem listViewItem = new ListViewItem(ku[0]);
                        for (int i = 1; i < ku.Count; i++)
                        {
                            listViewItem.SubItems.Add(ku[i]);
                        }

                        klasouzytekFrm.KuList.Items.Add(listViewItem);
                    }

                    klasouzytekFrm.KuList.EndUpdate();
                }

                klasouzytekFrm.UpdateLabels();
            }
        }

        /// <summary>
        /// Called from the worker thread; Invoke runs the assignment on the UI thread and waits
        /// until it has finished.
        /// </summary>
        private void UpdateInfoLabelSafe(string text)
        {
            this.Invoke((Action)(() => { infoLabel.Text = text; }));
        }

        /// <summary>
        /// While the worker runs, closing is refused and cancellation is requested, so the user has
        /// to close again once the load stops; the detail windows are closed in either case.
        /// </summary>
        private void DzialkaExtractorFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (backgroundWorker.IsBusy)
            {
                backgroundWorker.CancelAsync();
                e.Cancel = true;
            }

            if (wladajacyFrm != null)
            {
                wladajacyFrm.Close();
            }

            if (budynkiFrm != null)
            {
                budynkiFrm.Close();
            }

            if(klasouzytekFrm != null)
            {
                klasouzytekFrm.Close();
            }
        }

        /// <summary>
        /// Entry point for the host: if the string matches, it creates the form and embeds it in
        /// the host window whose handle is passed in.
        /// </summary>
        public static void DzialkaExtractorStart(string dllPasswordExternal, IntPtr parentHandle)
        {
            if (dllPasswordInternal != dllPasswordExternal)
            {
                MessageBox.Show("Próba utowrzenia instancji narzędzia z poziomu oprogramowania nie będącego częścią Firma Przykład\n\nOperacja Anulowana!", "Podgląd EGiB z pliku GML",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                return;
            }

            turboMapHandle = parentHandle;
            DzialkaExtractorFrm form =  new DzialkaExtractorFrm()  ;

            // Wykonaj modyfikację stylu okna
            int GWL_STYLE = -16;
            int WS_CHILD = 0x40000000;
            // GWL_STYLE (-16) and WS_CHILD (0x40000000) are the Win32 style index and child-window
            // style; OR-ing them keeps the existing style bits. Reading form.Handle creates the
            // window handle before the form is shown.
            SetWindowLong(form.Handle, GWL_STYLE, GetWindowLong(form.Handle, GWL_STYLE) | WS_CHILD);
            // SetParent places the form inside the host window, so the form is clipped to it and
            // moves with it.
            SetParent(form.Handle, turboMapHandle);
            form.Show();

        }

        /// <summary>
        /// If an owners window is already visible, nothing happens; otherwise a new one replaces
        /// the closed or never-created one and is embedded the same way as the main form.
        /// </summary>
        private void wladajacyBtn_Click(object sender, EventArgs e)
        {
            if (wladajacyFrm != null && wladajacyFrm.Visible)
            {
                return;
            }


            // OTWIERANIE OKNA Z INFORMACJAMI O WŁADAJĄCYCH DZIAŁKĄ
            wladajacyFrm = new WladajacyFrm();

            // Wykonaj modyfikację stylu okna
            int GWL_STYLE = -16;
            int WS_CHILD = 0x40000000;
            SetWindowLong(wladajacyFrm.Handle, GWL_STYLE, GetWindowLong(wladajacyFrm.Handle, GWL_STYLE) | WS_CHILD);
            SetParent(wladajacyFrm.Handle, turboMapHandle);
            wladajacyFrm.Show();

            // Fills the new window at once for the current selection; the handler does not use its
            // event args, so null is passed.
            if(dlkList.SelectedItems.Count == 1)
            {
                dlkList_SelectedIndexChanged(this, null);
            }
        }

        private ToolStrip dlkStrip;
        private ToolStripLabel dlkCounter;
        private ToolStripButton wladajacyBtn;

        /// <summary>
        /// Follows the same steps as wladajacyBtn_Click, for the land-use window.
        /// </summary>
        private void klasouzytkiBtn_Click(object sender, EventArgs e)
        {
            if (klasouzytekFrm != null && klasouzytekFrm.Visible)
            {
                return;
            }


            // OTWIERANIE OKNA Z INFORMACJAMI O KLASOUŻYTKACH NA DZIAŁCE
            klasouzytekFrm = new KlasouzytkiFrm();

            // Wykonaj modyfikację stylu okna
            int GWL_STYLE = -16;
            int WS_CHILD = 0x40000000;
            SetWindowLong(klasouzytekFrm.Handle, GWL_STYLE, GetWindowLong(klasouzytekFrm.Handle, GWL_STYLE) | WS_CHILD);
            SetParent(klasouzytekFrm.Handle, turboMapHandle);
            klasouzytekFrm.Show();

            if (dlkList.SelectedItems.Count == 1)
            {
                dlkList_SelectedIndexChanged(this, null);
            }
        }

        /// <summary>
        /// Follows the same steps as wladajacyBtn_Click, for the buildings window.
        /// </summary>
        private void budynkiBtn_Click(object sender, EventArgs e)
        {
            if (budynkiFrm != null && budynkiFrm.Visible)
            {
                return;
            }


            // OTWIERANIE OKNA Z INFORMACJAMI O BUDYNKACH NA DZIAŁCE
            budynkiFrm = new BudynkiFrm();

            // Wykonaj modyfikację stylu okna
            int GWL_STYLE = -16;
            int WS_CHILD = 0x40000000;
            SetWindowLong(budynkiFrm.Handle, GWL_STYLE, GetWindowLong(budynkiFrm.Handle, GWL_STYLE) | WS_CHILD);
            SetParent(budynkiFrm.Handle, turboMapHandle);
            budynkiFrm.Show();

            if (dlkList.SelectedItems.Count == 1)
            {
                dlkList_SelectedIndexChanged(this, null);
            }
        }

        private ToolStripButton klasouzytkiBtn;
        private ToolStripButton budynkiBtn;
        private System.Windows.Forms.ListView dlkList;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader8;
    }
}
