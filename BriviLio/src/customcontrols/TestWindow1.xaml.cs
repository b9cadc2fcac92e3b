using System.Windows;

namespace BriviLio.customcontrols
{
    /// <summary>
    /// Interaction logic for TestWindow1.xaml
    /// </summary>
    public partial class TestWindow1 : Window
    {
        /// <summary>
        /// Content and layout come entirely from the XAML.
        /// </summary>
        public TestWindow1()
        {
            InitializeComponent();
        }


    }
}
