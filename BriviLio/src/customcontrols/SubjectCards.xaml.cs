/*
 * A subject card that exposes its image and name label as read-only properties and raises
 * CardClick, with itself as sender, when a mouse button is released over it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace BriviLio.customcontrols
{
    /// <summary>
    /// Interaction logic for SubjectCards.xaml
    /// </summary>
    public partial class SubjectCards : UserControl
    {
        public SubjectCards()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Throws InvalidCastException if the brush image is not a BitmapSource.
        /// </summary>
        public BitmapSource SubjectImage { get { return (BitmapSource)imageSource1.ImageSource; } }
        /// <summary>
        /// Yields an empty string when the label has no content.
        /// </summary>
        public string SubjectName { get { return Convert.ToString(txtSubject.Content); } }

        private void UserControl_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (CardClick != null)
                CardClick(this, new RoutedEventArgs());
        }

        public event RoutedEventHandler CardClick;
    }
}
