/*
 * Drives the main parcel window as a user would: opens egib.gml through the open button and the
 * file dialog, waits for the background load, then checks the parcel list, the three detail
 * windows and how they follow the selection, the error boxes for bad input, and that closing the
 * main window closes the rest. Helpers find strip items by name, fetch the one open form of a type
 * and flatten list rows into text, so whole rows compare at once. Every modal box goes through
 * Dialogs, or the test thread would stop on it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Ewid.Gml.Extractor.Tests
{
    public class DzialkaExtractorFrmTests
    {
        /// <summary>
        /// Controls.Find with searchAll true also searches nested containers; the [0] throws if no
        /// strip has that name, so a renamed strip fails the test at once.
        /// </summary>
        static ToolStripItem Item(Form form, string strip, string name)
        {
            return ((ToolStrip)form.Controls.Find(strip, true)[0]).Items[name];
        }

        /// <summary>
        /// Single throws unless exactly one form of the type is open, so a detail window opened
        /// twice also fails.
        /// </summary>
        static T OpenForm<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().Single();
        }

        /// <summary>
        /// Each row becomes its subitem texts joined by " | ", so the subitems "B", "", "B",
        /// "0.1000" give "B |  | B | 0.1000", with an empty cell as two spaces.
        /// </summary>
        static string[] Texts(ListView list)
        {
            return list.Items.Cast<ListViewItem>().Select(item => string.Join(" | ", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text))).ToArray();
        }

        /// <summary>
        /// Answers the open button's file dialog with the path and waits until the load completes;
        /// gives the message boxes that it closed meanwhile.
        /// </summary>
        static List<Form> LoadFile(DzialkaExtractorFrm form, string path)
        {
            // As under a debugger on Windows: the worker thread must not touch the controls.
            Control.CheckForIllegalCrossThreadCalls = true;
            // The button's Enabled state is the only sign used that the load has finished: the
            // wait below runs while it is disabled.
            var openFileBtn = Item(form, "toolStrip3", "openFileBtn");
            // This round answers only the file dialog; the click returns once that modal dialog
            // has been closed.
            Dialogs.Answer(() => openFileBtn.PerformClick(), dialog => Dialogs.OpenFile(dialog, path));

            var watch = Stopwatch.StartNew();
            // The second round closes and collects any message box the load raises, such as a
            // parse error, so callers can count them.
            var boxes = Dialogs.Close(() =>
            {
                // DoEvents lets queued work on this thread run, including the load's completion
                // that enables the button again; the 30 second cap keeps a hung load from stalling
                // the run.
                while (!openFileBtn.Enabled && watch.Elapsed < TimeSpan.FromSeconds(30))
                {
                    Application.DoEvents();
                }
            });
            Assert.True(openFileBtn.Enabled, "the load did not complete");
            return boxes;
        }

        [Fact]
        public void Start_WrongPassword_ShowsWarningAndCreatesNoWindow()
        {
            // IntPtr.Zero stands in for the host handle, which this case never needs to reach.
            var boxes = Dialogs.Close(() => DzialkaExtractorFrm.DzialkaExtractorStart("wrong", IntPtr.Zero));

            Assert.Single(boxes);
            Assert.Empty(Application.OpenForms.OfType<DzialkaExtractorFrm>());
        }

        [Fact]
        public void LoadedFile_DetailWindowsShowTheSelectedParcel_AndFollowTheSelection()
        {
            var form = new DzialkaExtractorFrm();
            form.Show();
            try
            {
                // The relative name resolves against the working directory, so the dialog receives
                // an absolute path.
                LoadFile(form, Path.GetFullPath("egib.gml"));

                var dlkList = (ListView)form.Controls.Find("dlkList", true)[0];
                // Sorted by precinct name, then number.
                Assert.Equal(new[]
                {
                    "146505_8.0002.1 | 1 | Mokotów | WA1M/00099999/1 | 0.2000",
                    "146505_8.0001.12/3 | 12/3 | Śródmieście | WA1M/00012345/6 | 0.1234",
                    "146505_8.0001.7 | 7 | Śródmieście |  | 0.0500",
                }, Texts(dlkList));
                Assert.Equal("Ilość: 3", Item(form, "dlkStrip", "dlkCounter").Text);

                // Row 1 is parcel 12/3 after the sort, and it is selected before the windows open,
                // so each window starts out showing it.
                dlkList.Items[1].Selected = true;
                Item(form, "dlkStrip", "wladajacyBtn").PerformClick();
                Item(form, "dlkStrip", "budynkiBtn").PerformClick();
                Item(form, "dlkStrip", "klasouzytkiBtn").PerformClick();

                var wladajacy = OpenForm<WladajacyFrm>();
                var budynki = OpenForm<BudynkiFrm>();
                var klasouzytki = OpenForm<KlasouzytkiFrm>();
                Assert.Equal("Władający", wladajacy.Text);
                Assert.Equal(7, wladajacy.WlList.Items.Count);
                Assert.Equal("wl | Kowalski Jan Adam (Piotr, Anna) | 1/4 | Marszałkowska 10/5, 00-001 Warszawa | Długa 3, 30-001 Kraków | 2001-05-10", Texts(wladajacy.WlList)[0]);
                Assert.Equal("Ilość: 7", Item(wladajacy, "wlStrip", "wlCounter").Text);
                Assert.Equal("Budynki", budynki.Text);
                Assert.Equal(new[]
                {
                    "12/3.1 |  | 110 | WA1M/00012345/6 | Marszałkowska 10, Warszawa | 2 / 1 | AN 123/2001 | 120",
                    "12/3.2 |  | 127 |  |  | 1 /  |  | 18",
                }, Texts(budynki.BudList));
                Assert.Equal("Ilość: 2", Item(budynki, "budStrip", "budCounter").Text);
                Assert.Equal("Klasoużytki", klasouzytki.Text);
                Assert.Equal(new[] { "B |  | B | 0.1000", "R | R | IIIa | 0.0234" }, Texts(klasouzytki.KuList));
                Assert.Equal("Ilość: 2", Item(klasouzytki, "kuStrip", "kuCounter").Text);
                Assert.Equal("Pow: 0.1234 ha", Item(klasouzytki, "kuStrip", "powierzchniaLbl").Text);

                // Clearing first leaves row 0 as the only selection; the asserts that follow check
                // that the open windows refresh from the selection change alone.
                dlkList.SelectedItems.Clear();
                dlkList.Items[0].Selected = true;

                Assert.Equal(new[] { "wl | Nowak Maria | 1/1 |  |  | " }, Texts(wladajacy.WlList));
                Assert.Equal(new[] { "1.1 |  | 110 |  |  |  |  | " }, Texts(budynki.BudList));
                Assert.Equal("Ilość: 1", Item(budynki, "budStrip", "budCounter").Text);
                Assert.Equal("Pow: 0.2000 ha", Item(klasouzytki, "kuStrip", "powierzchniaLbl").Text);

                // A parcel with no JRG2 link shows the error box and still refreshes every window.
                dlkList.SelectedItems.Clear();
                Assert.Single(Dialogs.Close(() => dlkList.Items[2].Selected = true));
                Assert.Equal("Ilość: 0", Item(wladajacy, "wlStrip", "wlCounter").Text);
                Assert.Empty(budynki.BudList.Items);
                Assert.Equal("Ilość: 0", Item(budynki, "budStrip", "budCounter").Text);
                Assert.Equal("Pow: 0.0000 ha", Item(klasouzytki, "kuStrip", "powierzchniaLbl").Text);

                // Opening another file clears the detail windows.
                LoadFile(form, Path.GetFullPath("egib.gml"));

                // After the second load the detail windows are empty while the parcel list holds
                // its 3 rows again, so the reset clears only the details.
                Assert.Empty(wladajacy.WlList.Items);
                Assert.Equal("Ilość: 0", Item(budynki, "budStrip", "budCounter").Text);
                Assert.Empty(klasouzytki.KuList.Items);
                Assert.Equal(3, dlkList.Items.Count);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void LoadingAMalformedFile_ShowsTheErrorAndLeavesTheListEmpty()
        {
            string path = Path.Combine(Path.GetTempPath(), "egib_broken.gml");
            string text = File.ReadAllText("egib.gml");
            // Keeping only the first half of the text cuts the XML off mid-document, which makes
            // the file malformed.
            File.WriteAllText(path, text.Substring(0, text.Length / 2));
            var form = new DzialkaExtractorFrm();
            form.Show();
            try
            {
                // Exactly one box is expected, and the counter stays at 0 because no rows were
                // added.
                Assert.Single(LoadFile(form, path));
                Assert.Equal("Ilość: 0", Item(form, "dlkStrip", "dlkCounter").Text);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ClosingMainWindow_ClosesTheDetailWindows()
        {
            var form = new DzialkaExtractorFrm();
            form.Show();
            Item(form, "dlkStrip", "wladajacyBtn").PerformClick();
            Item(form, "dlkStrip", "budynkiBtn").PerformClick();
            Item(form, "dlkStrip", "klasouzytkiBtn").PerformClick();
            // 4 counts the main window plus the three detail windows; this relies on no other form
            // being open, which the serial test run keeps.
            Assert.Equal(4, Application.OpenForms.Count);

            form.Close();

            Assert.Empty(Application.OpenForms);
        }
    }
}
