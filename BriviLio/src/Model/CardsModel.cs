/*
 * Plain data holders for the course, subject, topic, chapter and menu cards, filled by the view
 * models and read through WPF bindings; none of them holds logic or raises change notifications.
 */
using System;

namespace BriviLio.Model
{
    /// <summary>
    /// One standard card. CardsViewModel fills these from fixed lists, and LockType stays null on
    /// cards that set none.
    /// </summary>
    public class CardsModel
    {
        public int StandardID { get; set; }
        public String ImagePath { get; set; }
        public String CourseName { get; set; }
        public String Lessons { get; set; }
        public String CourseDuration { get; set; }
        public String TutorImagePath { get; set; }
        /// <summary>
        /// Unlike the other models, which use Visibility for their lock, this is a string; the
        /// values set in the shown code are LockButtons and PlayButtons.
        /// </summary>
        public String LockType { get; set; }
    }

    public class SubjectModel
    {
        public int SubjectID { get; set; }
        public String SubjectName { get; set; }
        public int StandardID { get; set; }
        public String Lessons { get; set; }
        public String SubjectImagePath { get; set; }
        /// <summary>
        /// Starts Visible, so a subject shows its lock until a caller sets another value.
        /// </summary>
        public System.Windows.Visibility LockType { get; set; } = System.Windows.Visibility.Visible;
    }

    public class TopicModel
    {
        public int TopicID { get; set; }
        public String TopicName { get; set; }
        public String TopicNumber { get; set; }
        public String TopicImagePath { get; set; }
        public String VideoPath { get; set; }
        public String SWFPath { get; set; }
        public String PDFPath { get; set; }
        /// <summary>
        /// The three buttons start Collapsed; TopicViewModel shows those the topic has files for.
        /// </summary>
        public System.Windows.Visibility VButtonVisibility { get; set; } = System.Windows.Visibility.Collapsed;
        public System.Windows.Visibility SButtonVisibility { get; set; } = System.Windows.Visibility.Collapsed;
        public System.Windows.Visibility PButtonVisibility { get; set; } = System.Windows.Visibility.Collapsed;
        public System.Windows.Media.Color TopicBackColor { get; set; }
        public double MinimumWidth { get; set; }
    }

    public class ChapterModel
    {
        public int ChapterID { get; set; }
        public String ChapterName { get; set; }
        public String ChapterNumber { get; set; }
        public String ChapterImagePath { get; set; }
        public System.Windows.Media.Color CardBackColor { get; set; } = System.Windows.Media.Colors.White;
        /// <summary>
        /// Has no initializer, so it starts at the enum default, Visible; ChapterViewModel
        /// overwrites it from its lockType argument, which defaults to Hidden.
        /// </summary>
        public System.Windows.Visibility LockType { get; set; }
    }

    public class MenuModel
    {
        public String MenuName { get; set; }
        public System.Windows.Media.PathGeometry IconData { get; set; }
    }

}
