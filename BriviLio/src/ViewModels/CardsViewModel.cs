/*
 * Supplies the standard cards for the course picker as an ObservableCollection. One constructor
 * wraps a caller's collection, the parameterless one builds a fixed list of twelve standards, and
 * the int overload builds a fixed list of three pre-primary standards. All cards are built in
 * memory.
 */
using BriviLio.Data;
using ClassRoomUpdater;
using BriviLio.Model;
using BriviLio.ViewModels;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Net.Http;
using System.Windows;
using System.Runtime.Serialization.Formatters.Binary;
using Newtonsoft.Json;
using System.Data.SQLite;

namespace BriviLio.ViewModels
{
    class CardsViewModel
    {
        ObservableCollection<CardsModel> _courses { get; set; }
        /// <summary>
        /// Replacing the collection through this setter raises no change notification, so a view
        /// already bound keeps the old collection; adding or removing cards notifies through
        /// ObservableCollection itself.
        /// </summary>
        public ObservableCollection<CardsModel> Courses
        {
            get { return _courses; }
            set
            {
                _courses = value;
            }
        }

        /// <summary>
        /// Field initializers run before any constructor body, so every CardsViewModel creates its
        /// own SQLiteHelper whichever constructor is used.
        /// </summary>
        SQLiteHelper dbHelper = new SQLiteHelper();

        /// <summary>
        /// Keeps the caller's collection rather than copying it, so later changes the caller makes
        /// show in Courses too, and a null argument leaves Courses null.
        /// </summary>
        public CardsViewModel(ObservableCollection<CardsModel> courses)
        {
            _courses = courses;
        }

        /// <summary>
        /// Builds twelve cards in display order. StandardID carries the numeric key of each
        /// standard, while Lessons and CourseDuration are display strings, not numbers.
        /// </summary>
        public CardsViewModel()
        {
            // Only the first four cards set LockType: three get LockButtons and the card with
            // StandardID 84 gets PlayButtons, while the other eight keep null.
            _courses = new ObservableCollection<CardsModel>()
            {
                new CardsModel(){ StandardID=114, CourseName="Junior KG",
                        Lessons="20 lessons",CourseDuration="2h 30min",
                        ImagePath="/assets/EC/std/juniorkg.jpg",
                        TutorImagePath="/assets/EC/p1.png",LockType = "LockButtons"  },
                new CardsModel(){ StandardID=115, CourseName="Senior KG",
                        Lessons="20 lessons",CourseDuration="2h 30min",
                        ImagePath="/assets/EC/std/seniorkg.jpg",
                        TutorImagePath="/assets/EC/p1.png" ,LockType = "LockButtons"},
                new CardsModel(){ StandardID=83, CourseName="ધોરણ ૧",
                        Lessons="20 lessons",CourseDuration="2h 30min",
                        ImagePath="/assets/EC/std/std 1.jpg",
                        TutorImagePath="/assets/EC/p1.png" ,LockType = "LockButtons" },
                new CardsModel(){ StandardID=84, CourseName="ધોરણ ૨",
                        Lessons="12 lessons",CourseDuration="1h 30min",
                        ImagePath="/assets/EC/std/std 2.jpg",
                        TutorImagePath="/assets/EC/p2.jpg" ,LockType = "PlayButtons" },
                new CardsModel(){ StandardID=85, CourseName="ધોરણ ૩",
                        Lessons="20 lessons",CourseDuration="2h 30min",
                        ImagePath="/assets/EC/std/std 3.jpg",
                        TutorImagePath="/assets/EC/p3.jpg" },
                new CardsModel(){ StandardID=86, CourseName="ધોરણ ૪",
                        Lessons="20 lessons",CourseDuration="2h 30min",
                        ImagePath="/assets/EC/std/std 4.jpg",
                        TutorImagePath="/assets/EC/p3.jpg" },
                new CardsModel(){ StandardID=78, CourseName="ધોરણ ૫",
                        Lessons="12 lessons",CourseDuration="1h 30min",
                        ImagePath="/assets/EC/std/std 5.jpg",
                        TutorImagePath="/assets/EC/p4.jpg" },
                new CardsModel(){ StandardID=50, CourseName="ધોરણ ૬",
                        Lessons="12 lessons",CourseDuration="1h 30min",
                        ImagePath="/assets/EC/std/std 6.jpg",
                        TutorImagePath="/assets/EC/p5.jpg" },
                new CardsModel(){ StandardID=51, CourseName="ધોરણ ૭",
                        Lessons="20 lessons",CourseDuration="2h 30min",
                        ImagePath="/assets/EC/std/std 7.jpg",
                        TutorImagePath="/assets/EC/p5.jpg" },
                new CardsModel(){ StandardID=52, CourseName="ધોરણ ૮",
                        Lessons="20 lessons",CourseDuration="2h 30min",
                        ImagePath="/assets/EC/std/std 8.jpg",
                        TutorImagePath="/assets/EC/p4.png" },
                new CardsModel(){ StandardID=53, CourseName="ધોરણ ૯",
                        Lessons="12 lessons",CourseDuration="1h 30min",
                        ImagePath="/assets/EC/std/std 9.jpg",
                        TutorImagePath="/assets/EC/p3.jpg" },
                new CardsModel(){ StandardID=41, CourseName="ધોરણ ૧૦",
                        Lessons="20 lessons",CourseDuration="2h 30min",
                        ImagePath="/assets/EC/std/std 10.jpg",
                        TutorImagePath="/assets/EC/p2.jpg" },
            };
        }

        /// <summary>
        /// Builds three cards, Nursery, Junior KG and Senior KG, with StandardIDs 153 to 155, all
        /// set to LockButtons. Junior KG and Senior KG are 154 and 155 here but 114 and 115 in the
        /// parameterless list, so the same names map to different standards depending on the
        /// overload used.
        /// </summary>
        public CardsViewModel(int MedID)
        {
            _courses = new ObservableCollection<CardsModel>()
            {
                new CardsModel(){ StandardID=153, CourseName="Nursery",
                        Lessons="20 lessons",CourseDuration="2h 30min",
                        ImagePath="/assets/EC/std/nkg.jpg",
                        TutorImagePath="/assets/EC/p1.png",LockType="LockButtons"  },
                 new CardsModel(){ StandardID=154, CourseName="Junior KG",
                        Lessons="20 lessons",CourseDuration="2h 30min",
                        ImagePath="/assets/EC/std/jrkg.jpg",
                        TutorImagePath="/assets/EC/p1.png",LockType="LockButtons"  },
                new CardsModel(){ StandardID=155, CourseName="Senior KG",
                        Lessons="20 lessons",CourseDuration="2h 30min",
                        ImagePath="/assets/EC/std/srkg.jpg",
                        TutorImagePath="/assets/EC/p1.png",LockType="LockButtons"  },
             };
        }

        
    }
}
