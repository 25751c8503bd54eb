/*
 * Calls DzialkaExtractor directly, without the main window, on egib.gml and on temp copies altered
 * for edge cases: features merged into one featureMember and a different schema version. It checks
 * the rows of the parcel list, the holders, the buildings and the land uses of one parcel, and how
 * KlasouzytkiFrm counts and sums them. Load gives an extractor with a no-op progress callback that
 * has already read egib.gml, because lookups by id come after GetMainList.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Ewid.Gml.Extractor.Tests
{
    public class DzialkaExtractorTests
    {
        static DzialkaExtractor Load()
        {
            var extractor = new DzialkaExtractor(progress => { });
            extractor.GetMainList("egib.gml");
            return extractor;
        }

        [Fact]
        public void GetMainList_GivesOneRowPerParcelAndReportsProgressTo100()
        {
            var progress = new List<int>();
            // progress.Add records every reported value. Rows here come in file order, unlike the
            // sorted list in the main window.
            var rows = new DzialkaExtractor(progress.Add).GetMainList("egib.gml");

            Assert.Equal(new[] { "146505_8.0001.12/3", "12/3", "Śródmieście", "WA1M/00012345/6", "0.1234" }, rows[0]);
            Assert.Equal(new[] { "146505_8.0001.7", "7", "Śródmieście", "", "0.0500" }, rows[1]);
            Assert.Equal(new[] { "146505_8.0002.1", "1", "Mokotów", "WA1M/00099999/1", "0.2000" }, rows[2]);
            Assert.Equal(3, rows.Count);
            Assert.Equal(5, progress[0]);
            Assert.Equal(100, progress[progress.Count - 1]);
        }

        [Fact]
        public void GetMainList_FeaturesSideBySideInOneMember_ReadsEveryOne()
        {
            string path = Path.Combine(Path.GetTempPath(), "egib_members.gml");
            // The regex removes each closing and reopening pair between neighbouring members, so
            // all features sit inside a single featureMember; the same three precincts must still
            // come out in the same order.
            File.WriteAllText(path, Regex.Replace(File.ReadAllText("egib.gml"), @"</gml:featureMember>\s*<gml:featureMember>", ""));

            var rows = new DzialkaExtractor(progress => { }).GetMainList(path);

            Assert.Equal(new[] { "Śródmieście", "Śródmieście", "Mokotów" }, rows.Select(row => row[2]));
        }

        [Fact]
        public void GetMainList_OtherSchemaVersion_ShowsWarningAndGivesNoRows()
        {
            string path = Path.Combine(Path.GetTempPath(), "egib_1_7.gml");
            // Only the schema reference changes from 1.8 to 1.7, so the warning comes from the
            // version check alone.
            File.WriteAllText(path, File.ReadAllText("egib.gml").Replace("EGIB_1.8.xsd", "EGIB_1.7.xsd"));
            // Starting from null lets Assert.Empty prove that an empty list came back rather than
            // nothing.
            List<List<string>> rows = null;

            var boxes = Dialogs.Close(() => rows = new DzialkaExtractor(progress => { }).GetMainList(path));

            Assert.Single(boxes);
            Assert.Empty(rows);
        }

        [Fact]
        public void GetDetailsList_GivesOneRowPerHolderOfTheParcelsJrg()
        {
            var extractor = Load();

            // The shares marked wl and wd add up to a whole: 3 × 1/4 + 1/8 + 2 × 1/16 = 1; the zt
            // row carries its own 1/1.
            var rows = extractor.GetDetailsList(extractor.GetDzialkaEwidencyjnaById("146505_8.0001.12/3"));

            Assert.Equal(new List<List<string>>
            {
                new List<string> { "wl", "Kowalski Jan Adam (Piotr, Anna)", "1/4", "Marszałkowska 10/5, 00-001 Warszawa", "Długa 3, 30-001 Kraków", "2001-05-10" },
                new List<string> { "wl", "Nowak Tomasz", "1/4", "", "", "" },
                new List<string> { "wl", "Nowak Maria", "1/4", "", "", "" },
                new List<string> { "wd", "Gmina Przykładowo", "1/8", "Kościuszki 5, 05-500 Piaseczno", "", "" },
                new List<string> { "wl", "Spółka Cywilna Las", "1/16", "Kościuszki 5, 05-500 Piaseczno", "", "" },
                new List<string> { "wl", "Wspólnota Gruntowa wsi Zalesie", "1/16", "", "", "" },
                new List<string> { "zt", "Gmina Przykładowo", "1/1", "Kościuszki 5, 05-500 Piaseczno", "", "" },
            }, rows);
        }

        [Fact]
        public void GetDetailsList_ParcelWithoutJrg2_ShowsErrorAndGivesNull()
        {
            var extractor = Load();
            // Starting from a list lets Assert.Null prove that the method returned null.
            var rows = new List<List<string>>();

            var boxes = Dialogs.Close(() => rows = extractor.GetDetailsList(extractor.GetDzialkaEwidencyjnaById("146505_8.0001.7")));

            Assert.Single(boxes);
            Assert.Null(rows);
        }

        [Fact]
        public void GetBudynkiList_GivesTheBuildingsStandingOnTheParcel()
        {
            var extractor = Load();

            var rows = extractor.GetBudynkiList(extractor.GetDzialkaEwidencyjnaById("146505_8.0001.12/3"));

            Assert.Equal(new List<List<string>>
            {
                new List<string> { "12/3.1", "", "110", "WA1M/00012345/6", "Marszałkowska 10, Warszawa", "2 / 1", "AN 123/2001", "120" },
                new List<string> { "12/3.2", "", "127", "", "", "1 / ", "", "18" },
            }, rows);
        }

        [Fact]
        public void GetKlasouzytekList_GivesRows_AndKlasouzytkiFrmCountsAndSumsThem()
        {
            var extractor = Load();
            var form = new KlasouzytkiFrm();
            // The culture is saved and then restored in finally, so pl-PL does not carry over to
            // later tests on this thread.
            var culture = Thread.CurrentThread.CurrentCulture;

            var rows = extractor.GetKlasouzytekList(extractor.GetDzialkaEwidencyjnaById("146505_8.0001.12/3"));
            foreach (var row in rows)
            {
                form.KuList.Items.Add(new ListViewItem(row.ToArray()));
            }
            try
            {
                // A decimal comma in the sum is turned into a dot.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
                // The sum is 0.1000 + 0.0234 = 0.1234, and it must show with a dot even under
                // pl-PL.
                form.UpdateLabels();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            Assert.Equal(new List<List<string>>
            {
                new List<string> { "B", "", "B", "0.1000" },
                new List<string> { "R", "R", "IIIa", "0.0234" },
            }, rows);
            // Controls["kuStrip"] looks only at direct children, which works because the strip
            // sits on the form itself.
            var strip = (ToolStrip)form.Controls["kuStrip"];
            Assert.Equal("Ilość: 2", strip.Items["kuCounter"].Text);
            Assert.Equal("Pow: 0.1234 ha", strip.Items["powierzchniaLbl"].Text);
        }
    }
}
