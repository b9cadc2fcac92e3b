/*
 * A topic card that turns clicks into events, each raised with the card as sender so handlers can
 * read VideoPath, DataPath and MinimumWidth from it. A mouse-up on the card raises CardClick, and
 * the video, SWF and resource buttons raise VideoClick, SWFClick and PDFClick. VideoPath is kept
 * in btnVideo's Tag and MinimumWidth in topicBorder's MinWidth, so both live in the visual tree
 * rather than in fields.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using BriviLio.Models;

namespace BriviLio.customcontrols
{
    /// <summary>
    /// Interaction logic for TopicCards.xaml
    /// </summary>
    public partial class TopicCards : UserControl
    {
        /// <summary>
        /// Never assigned here; whoever builds the card sets it.
        /// </summary>
        internal List<string> DataPath;
        /// <summary>
        /// The getter returns an empty string when Tag is null, since Convert.ToString turns a null
        /// object into an empty string.
        /// </summary>
        public string VideoPath { get { return Convert.ToString(btnVideo.Tag); } set { btnVideo.Tag = value; } }
        /// <summary>
        /// Forwards to the border so the whole card respects the minimum.
        /// </summary>
        public double MinimumWidth { get { return topicBorder.MinWidth; } set { topicBorder.MinWidth = value; } }        

        public TopicCards()
        {
            InitializeComponent();
            
        }

        private void TopicCards_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (CardClick != null)
                CardClick(this, new RoutedEventArgs());
        }

        public event RoutedEventHandler CardClick;

        private void btnVideo_Click(object sender, RoutedEventArgs e)
        {
            if (VideoClick != null)
                VideoClick(this, new RoutedEventArgs());
        }

        private void btnSWF_Click(object sender, RoutedEventArgs e)
        {
            if (SWFClick != null)
                SWFClick(this, new RoutedEventArgs());
        }

        /// <summary>
        /// The resource button raises PDFClick, not an event named after the button.
        /// </summary>
        private void btnRES_Click(object sender, RoutedEventArgs e)
        {
            if (PDFClick != null)
                PDFClick(this, new RoutedEventArgs());
        }
        public event RoutedEventHandler VideoClick;
        public event RoutedEventHandler SWFClick;
        public event RoutedEventHandler PDFClick;

        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }

        private void btnVideo_SourceUpdated(object sender, DataTransferEventArgs e)
        {

        }
    }
}
