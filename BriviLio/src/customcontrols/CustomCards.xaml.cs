/*
 * A clickable card. StandardName reads the txtCourse label's content as text, and releasing a
 * mouse button over the card raises CardClick with the card as the sender.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BriviLio.customcontrols
{
    /// <summary>
    /// Interaction logic for CustomCards.xaml
    /// </summary>
    public partial class CustomCards : UserControl
    {
        public CustomCards()
        {
            InitializeComponent();
        }

        public string StandardName { get { return Convert.ToString(txtCourse.Content); } }

        private void UserControl_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // With no subscriber, a mouse release is simply ignored instead of throwing.
            if (CardClick != null)
                CardClick(this, new RoutedEventArgs());
        }

        public event RoutedEventHandler CardClick;
    }
}
