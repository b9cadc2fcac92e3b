/*
 * Hosts a media player in its own window, loaded from a file path or a topic id. Closing the
 * window unloads the media, and the player's MediaClosed event closes the window.
 */
using System.Windows;

namespace BriviLio.customcontrols
{
    /// <summary>
    /// Interaction logic for MediaPlayerWindow.xaml
    /// </summary>
    public partial class MediaPlayerWindow : Window
    {
        public MediaPlayerWindow()
        {
            InitializeComponent();
        }

        public MediaPlayerWindow(string MediaPath)
        {
            InitializeComponent();
            MediaPlayer1.LoadMedia(MediaPath);
        }

        public MediaPlayerWindow(int TopicId)
        {
            InitializeComponent();
            MediaPlayer1.LoadMedia(TopicId);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            MediaPlayer1.UnloadMedia();
            MediaPlayer1 = null;
        }

        /// <summary>
        /// Closing from here also raises Window_Closing, so media is unloaded whichever side ends
        /// first.
        /// </summary>
        private void MediaPlayer1_MediaClosed(object sender, RoutedEventArgs e)
        {
            Close();
        }

    }
}
