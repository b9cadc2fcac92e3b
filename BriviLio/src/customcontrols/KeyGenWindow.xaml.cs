namespace BriviLio.customcontrols
{
    /// <summary>
    /// Interaction logic for KeyGenWindow.xaml
    /// </summary>
    public partial class KeyGenWindow : System.Windows.Window
    {

        /// <summary>
        /// The XAML holds only an empty grid, so the window shows nothing.
        /// </summary>
        public KeyGenWindow()
        {
            InitializeComponent();
        }

    }
}
