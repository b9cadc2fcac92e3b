using System.Windows;
using System.Windows.Controls;

namespace BriviLio.customcontrols
{
    /// <summary>
    /// Interaction logic for PDFViewer.xaml
    /// </summary>
    public partial class PDFViewer : UserControl
    {
        /// <summary>
        /// The constructor does nothing beyond building the content defined in XAML.
        /// </summary>
        public PDFViewer()
        {
            InitializeComponent();
        }

    }
}
