namespace BriviLio.customcontrols
{
    /// <summary>
    /// Interaction logic for CardTest.xaml
    /// </summary>
    public partial class CardTest : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Loads the XAML that defines imageSource1 and txtSubject before anything uses them.
        /// </summary>
        public CardTest()
        {
            InitializeComponent();
        }
    }
}
