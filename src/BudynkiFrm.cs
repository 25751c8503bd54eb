using System.Windows.Forms;

namespace Ewid.Gml.Extractor
{
    public partial class BudynkiFrm : Form
    {
        private ToolStrip budStrip;
        private ToolStripLabel budCounter;
        private ListView budList;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;

        public BudynkiFrm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called by the main form when a new file is loaded, so the building list starts empty.
        /// </summary>
        public void ResetComponents()
        {
            budList.Items.Clear();
            budCounter.Text = $"Ilość: 0";
        }
        public ListView BudList { get => budList; }

        /// <summary>
        /// The counter is not bound to the list, so call this after every change to BudList.
        /// </summary>
        public void UpdateLabels()
        {
            budCounter.Text = $"Ilość: {budList.Items.Count}";
        }
    }
}
