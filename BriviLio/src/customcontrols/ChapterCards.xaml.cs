/*
 * A clickable card control that exposes the text of its chapter label and turns a mouse-up on
 * itself into a CardClick event carrying a new RoutedEventArgs.
 */
namespace BriviLio.customcontrols
{
    /// <summary>
    /// Interaction logic for ChapterCards.xaml
    /// </summary>
    public partial class ChapterCards : System.Windows.Controls.UserControl
    {

        public string ChapterName
        {
            get
            {
                // The label's Content is an object, so it is converted to a string rather than
                // cast.
                return System.Convert.ToString(txtChapter.Content);
            }
        }

        public ChapterCards()
        {
            InitializeComponent();
        }

        private void ChapterCards_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // With no subscribers the event is null, so this check keeps it from being raised.
            if (CardClick != null)
            {
                CardClick(this, new System.Windows.RoutedEventArgs());
            }
        }

        public event System.Windows.RoutedEventHandler CardClick;
    }
}
