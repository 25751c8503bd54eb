/*
 * Shows one list of rows with a count label. The main form fills the list through WlList and then
 * calls UpdateLabels, because the counter does not follow list changes by itself.
 */
using System.Windows.Forms;

namespace Ewid.Gml.Extractor
{
    public partial class WladajacyFrm : Form
    {
        private ToolStrip wlStrip;
        private ToolStripLabel wlCounter;
        private ListView wlList;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;

        public WladajacyFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called by the main form when a new file is opened; it empties the list and sets the
        /// counter back to zero.
        /// </summary>
        public void ResetComponents()
        {
            wlList.Items.Clear();
            wlCounter.Text = $"Ilość: 0";
        }
        public ListView WlList { get => wlList; }

        public void UpdateLabels()
        {
            wlCounter.Text = $"Ilość: {wlList.Items.Count}";
        }
    }
}
