using System.Windows.Forms;

namespace Ewid.Gml.Extractor
{
    /// <summary>
    /// Klasa formularza zawierającego informację o klasoużytkach w dzialce
    /// </summary>
    public partial class KlasouzytkiFrm : Form
    {
        /// <summary>
        /// Konstuktor
        /// </summary>
        public KlasouzytkiFrm()
        {
            // Creates kuList and the labels that ResetComponents and UpdateLabels need.
            InitializeComponent();
        }
    }
}
