/*
 * Helpers for the extractor and its list views. Two switches map numeric right and possession
 * codes from the file to short symbols. A case-insensitive substring cutter serves the schema
 * version check. A comparer sorts ListView rows by several columns in turn.
 */
using System.Collections;
using System.Windows.Forms;

namespace Ewid.Gml.Extractor
{
    public static class ExtractorUtils
    {
        /// <summary>
        /// Only codes 1 and 2 have symbols; any other number gives an empty string, which
        /// GetFormaWlasnosci passes on unchanged.
        /// </summary>
        public static string GetRodzajPrawa(int nr)
        {
            switch (nr)
            {
                case 1:
                    return "wl";

                case 2:
                    return "wd";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Covers codes 1 to 9, and anything else yields an empty string.
        /// </summary>
        public static string GetRodzajWladania(int nr)
        {
            switch (nr)
            {
                case 1:
                    return "uw";

                case 2:
                    return "zt";

                case 3:
                    return "za";

                case 4:
                    return "uk";

                case 5:
                    return "inny";

                case 6:
                    return "wp";

                case 7:
                    return "gs";

                case 8:
                    return "gw";

                case 9:
                    return "dr";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Lowercases all three strings first, so matching ignores case and the result is
        /// lowercase. For example, "x/EGIB_1.8.XSD" with "EGIB_" and ".XSD" yields "1.8". The end
        /// marker is searched only after the first start marker.
        /// </summary>
        public static string GetStringBetween(string strSource, string strStart, string strEnd)
        {
            strSource = strSource.ToLower();
            strStart = strStart.ToLower();
            strEnd = strEnd.ToLower();

            if (strSource.Contains(strStart) && strSource.Contains(strEnd))
            {
                int start, end;

                start = strSource.IndexOf(strStart, 0) + strStart.Length;
                end = strSource.IndexOf(strEnd, start);

                return strSource.Substring(start, end - start);
            }
            else
            {
                return string.Empty;
            }
        }
    }

    /// <summary>
    /// Sorts rows by the given subitem columns in order, moving to the next column only on a tie;
    /// with no columns every pair compares equal.
    /// </summary>
    public class ListViewItemComparer: IComparer
    {
        private readonly int[] columnIndices;

        public ListViewItemComparer(params int[] columnIndices)
        {
            this.columnIndices = columnIndices;
        }

        public int Compare(object x, object y)
        {
            var xx = (ListViewItem)x;
            var yy = (ListViewItem)y;

            int result = 0;
            foreach (int i in columnIndices)
            {
                // Culture-sensitive text comparison, so numbers sort as text: "10" comes before
                // "9".
                result = string.Compare(xx.SubItems[i].Text, yy.SubItems[i].Text);
                if (result != 0)
                    break;
            }
            return result;
        }
    }
}
