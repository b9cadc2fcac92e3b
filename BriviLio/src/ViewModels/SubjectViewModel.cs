/*
 * Builds a list of subjects, each with a StandardID, SubjectID, display name and image path, and
 * exposes it as an ObservableCollection through Subjects. The list comes from one of three
 * constructors. One stores a collection the caller supplies; the parameterless and integer
 * constructors both fill it from the hard-coded table in GenerateModel. GenerateModel keeps the
 * block whose number equals the one asked for, or, when asked for 0, every block that also tests
 * for 0. Each call to GenerateModel creates a new collection and new SubjectModel objects, so
 * instances share no state unless a caller passes them the same collection.
 */
using System.Collections.ObjectModel;
using BriviLio.Model;
namespace BriviLio.ViewModels
{
    /// <summary>
    /// After construction, outside code reads or replaces the list only through Subjects, since
    /// both the backing property and GenerateModel are private. The list is complete as soon as a
    /// constructor returns; nothing is loaded later.
    /// </summary>
    internal class SubjectViewModel
    {

        /// <summary>
        /// Backing store for Subjects, declared as a private auto-property rather than a field. All
        /// three constructors write it directly, so construction never goes through the public
        /// setter.
        /// </summary>
        private ObservableCollection<SubjectModel> _subjects { get; set; }
        /// <summary>
        /// Reading returns the same collection instance each time, so items a caller adds or
        /// removes are seen by every other holder of that reference. Assigning swaps the reference
        /// only, and nothing in this class tells a listener that the reference changed.
        /// </summary>
        public ObservableCollection<SubjectModel> Subjects
        {
            get { return _subjects; }
            // Accepts null as well, after which a read of Subjects returns null.
            set { _subjects = value; }
        }

        /// <summary>
        /// Stores the given collection by reference without copying or filtering it, so the caller
        /// and this instance share one list. Passing null leaves Subjects null, because the
        /// argument is not checked.
        /// </summary>
        public SubjectViewModel(ObservableCollection<SubjectModel> subjects)
        {
            _subjects = subjects;
        }


        /// <summary>
        /// Same result as passing 0 to the integer constructor. GenerateModel's default of 0
        /// selects every block that also tests for 0, giving 92 subjects for StandardIDs 83, 84,
        /// 85, 86, 78, 50, 51, 52, 53, 41 and 13, in that order. Blocks 113, 114, 115, 153, 154 and
        /// 155 have no 0 test, so they never appear here.
        /// </summary>
        public SubjectViewModel()
        {
            _subjects = GenerateModel();
        }

        /// <summary>
        /// Fills the list with the subjects of one standard; for example, 115 yields four entries
        /// with SubjectIDs 267, 268, 269 and 270. A number no block tests, such as 999 or any
        /// negative value, yields an empty collection rather than an error. An explicit 0 gives the
        /// same combined list as the parameterless constructor.
        /// </summary>
        public SubjectViewModel(int standardid)
        {
            _subjects = GenerateModel(standardid);
        }

        /// <summary>
        /// Runs a series of separate if blocks, not else-if, so every block is checked on each
        /// call. For 0, the results of all matching blocks pile up in source order. Each entry's
        /// StandardID is a literal repeating its block's number; when adding or editing a block,
        /// keep that literal equal to the condition, or asking for one number would return entries
        /// that carry another.
        /// </summary>
        private ObservableCollection<SubjectModel> GenerateModel(int standardid = 0)
        {
            // Created empty on every call; if no block matches, this empty collection is what the
            // method returns.
            ObservableCollection<SubjectModel> model = new ObservableCollection<SubjectModel>();
            // Blocks 113, 114 and 115 test only their own number, so they are absent from the
            // combined list produced for 0.
            if (standardid == 113)
            {
                model.Add(new SubjectModel { StandardID = 113, SubjectName = "ચાલો સર્જન કરીએ", SubjectID = 273, SubjectImagePath = "/assets/EC/sub/GUJ/AASPAS.jpg" });
                // Image paths repeat across rows, here KALLOL.jpg for both 381 and 382, so a path
                // does not identify a single subject.
                model.Add(new SubjectModel { StandardID = 113, SubjectName = "KAKKO", SubjectID = 381, SubjectImagePath = "/assets/EC/sub/GUJ/KALLOL.jpg" });
                model.Add(new SubjectModel {StandardID = 113, SubjectName = "કક્કા સાથે મિત્રતા", SubjectID = 382, SubjectImagePath = "/assets/EC/sub/GUJ/KALLOL.jpg" });
                model.Add(new SubjectModel { StandardID = 113, SubjectName = "SHIKHO 1 TO 20", SubjectID = 387, SubjectImagePath = "/assets/EC/sub/GUJ/GanitGammat.jpg" });
            }

            // Uses the same four subject names as 115 but SubjectIDs 263 to 266, so rows from the
            // two standards can be told apart only by SubjectID or StandardID, not by name.
            if (standardid == 114)
            {
                model.Add(new SubjectModel { StandardID = 114, SubjectName = "ચાલો સર્જન કરીએ", SubjectID = 263, SubjectImagePath = "/assets/EC/sub/GUJ/AASPAS.jpg" });
                model.Add(new SubjectModel { StandardID = 114, SubjectName = "ગુજરાતી", SubjectID = 264, SubjectImagePath = "/assets/EC/sub/GUJ/KALLOL.jpg" });
                model.Add(new SubjectModel { StandardID = 114, SubjectName = "મારી આસપાસની દુનિયા", SubjectID = 265, SubjectImagePath = "/assets/EC/sub/GUJ/AASPAS.jpg" });
                model.Add(new SubjectModel { StandardID = 114, SubjectName = "ગણિત", SubjectID = 266, SubjectImagePath = "/assets/EC/sub/GUJ/GanitGammat.jpg" });
            }

            if (standardid == 115)
            {
                model.Add(new SubjectModel { StandardID = 115, SubjectName = "ચાલો સર્જન કરીએ", SubjectID = 267, SubjectImagePath = "/assets/EC/sub/GUJ/AASPAS.jpg" });
                model.Add(new SubjectModel { StandardID = 115, SubjectName = "ગુજરાતી", SubjectID = 268, SubjectImagePath = "/assets/EC/sub/GUJ/KALLOL.jpg" });
                model.Add(new SubjectModel { StandardID = 115, SubjectName = "મારી આસપાસની દુનિયા", SubjectID = 269, SubjectImagePath = "/assets/EC/sub/GUJ/AASPAS.jpg" });
                model.Add(new SubjectModel { StandardID = 115, SubjectName = "ગણિત", SubjectID = 270, SubjectImagePath = "/assets/EC/sub/GUJ/GanitGammat.jpg" });

            }


            // 153, 154 and 155 each carry the same four English names, with SubjectIDs running
            // from 425 to 436 across the three blocks. Like 113 to 115, they are returned only
            // when their exact number is asked for.
            if (standardid == 153)
            {
                model.Add(new SubjectModel { StandardID = 153, SubjectName = "English SL", SubjectID = 425, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH.jpg" });
                model.Add(new SubjectModel { StandardID = 153, SubjectName = "MATH", SubjectID = 426, SubjectImagePath = "/assets/EC/sub/GUJ/GANIT.jpg" });
                model.Add(new SubjectModel { StandardID = 153, SubjectName = "WORLD AROUND US", SubjectID = 427, SubjectImagePath = "/assets/EC/sub/GUJ/AASPAS.jpg" });
                model.Add(new SubjectModel { StandardID = 153, SubjectName = "BASIC & COGNITIVE SKILLS", SubjectID = 428, SubjectImagePath = "/assets/EC/sub/GUJ/CHALO_SARJAN_KARIA.jpg" });
            }

            if (standardid == 154)
            {
                model.Add(new SubjectModel { StandardID = 154, SubjectName = "English SL", SubjectID = 429, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH.jpg" });
                model.Add(new SubjectModel { StandardID = 154, SubjectName = "MATH", SubjectID = 430, SubjectImagePath = "/assets/EC/sub/GUJ/GANIT.jpg" });
                model.Add(new SubjectModel { StandardID = 154, SubjectName = "WORLD AROUND US", SubjectID = 431, SubjectImagePath = "/assets/EC/sub/GUJ/AASPAS.jpg" });
                model.Add(new SubjectModel { StandardID = 154, SubjectName = "BASIC & COGNITIVE SKILLS", SubjectID = 432, SubjectImagePath = "/assets/EC/sub/GUJ/CHALO_SARJAN_KARIA.jpg" });
            }

            if (standardid == 155)
            {
                model.Add(new SubjectModel { StandardID = 155, SubjectName = "English SL", SubjectID = 433, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH.jpg" });
                model.Add(new SubjectModel { StandardID = 155, SubjectName = "MATH", SubjectID = 434, SubjectImagePath = "/assets/EC/sub/GUJ/GANIT.jpg" });
                model.Add(new SubjectModel { StandardID = 155, SubjectName = "WORLD AROUND US", SubjectID = 435, SubjectImagePath = "/assets/EC/sub/GUJ/AASPAS.jpg" });
                model.Add(new SubjectModel { StandardID = 155, SubjectName = "BASIC & COGNITIVE SKILLS", SubjectID = 436, SubjectImagePath = "/assets/EC/sub/GUJ/CHALO_SARJAN_KARIA.jpg" });
            }
            


            // From here on each block also fires for 0, which is how the combined list is
            // gathered. Block order, 83 first and 13 last, is the order their subjects take in
            // that list. Within a block, Sem-1 rows are added before Sem-2 rows, and the
            // collection keeps that insertion order.
            if (standardid == 83 || standardid == 0)
            {
                model.Add(new SubjectModel { StandardID = 83, SubjectName = "Sem-1 ENGLISH REVISION", SubjectID = 416, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH1.jpg" });
                model.Add(new SubjectModel { StandardID = 83, SubjectName = "Sem-1 કલરવ", SubjectID = 367, SubjectImagePath = "/assets/EC/sub/GUJ/KALLOL.jpg" });
                model.Add(new SubjectModel { StandardID = 83, SubjectName = "Sem-1 ગણિત-ગમ્મત", SubjectID = 343, SubjectImagePath = "/assets/EC/sub/GUJ/GanitGammat.jpg" });
                model.Add(new SubjectModel { StandardID = 83, SubjectName = "Sem-2 MY 3RD STEP TO ENGLISH", SubjectID = 422, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH1.jpg" });
                model.Add(new SubjectModel { StandardID = 83, SubjectName = "Sem-2 કલરવ", SubjectID = 368, SubjectImagePath = "/assets/EC/sub/GUJ/KALLOL.jpg" });
                model.Add(new SubjectModel { StandardID = 83, SubjectName = "Sem-2 ગણિત-ગમ્મત", SubjectID = 344, SubjectImagePath = "/assets/EC/sub/GUJ/GanitGammat.jpg" });
            }

            // 84 has six entries, three per semester; its SubjectIDs (418, 187, 345, 423, 189,
            // 346) are not consecutive, so an ID cannot be worked out from a row's position.
            if (standardid == 84 || standardid == 0)
            {
                model.Add(new SubjectModel { StandardID = 84, SubjectName = "Sem-1 ENGLISH REVISION", SubjectID = 418, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH1.jpg" });
                model.Add(new SubjectModel { StandardID = 84, SubjectName = "Sem-1 કલ્લોલ", SubjectID = 187, SubjectImagePath = "/assets/EC/sub/GUJ/KALLOL.jpg" });
                model.Add(new SubjectModel { StandardID = 84, SubjectName = "Sem-1 ગણિત-ગમ્મત", SubjectID = 345, SubjectImagePath = "/assets/EC/sub/GUJ/GanitGammat.jpg" });
                model.Add(new SubjectModel { StandardID = 84, SubjectName = "Sem-2 MY 4TH STEP TO ENGLISH", SubjectID = 423, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH1.jpg" });
                model.Add(new SubjectModel { StandardID = 84, SubjectName = "Sem-2 કલ્લોલ", SubjectID = 189, SubjectImagePath = "/assets/EC/sub/GUJ/KALLOL.jpg" });
                model.Add(new SubjectModel { StandardID = 84, SubjectName = "Sem-2 ગણિત-ગમ્મત", SubjectID = 346, SubjectImagePath = "/assets/EC/sub/GUJ/GanitGammat.jpg" });
            }

            // 85 has eight entries. The semester is carried only in the SubjectName prefix, and no
            // separate semester value is set on the entry, so the Sem-1 and Sem-2 versions of a
            // name differ only by that text and their SubjectIDs.
            if (standardid == 85 || standardid == 0)
            {
                model.Add(new SubjectModel { StandardID = 85, SubjectName = "Sem-1 ENGLISH REVISION", SubjectID = 420, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH1.jpg" });
                model.Add(new SubjectModel { StandardID = 85, SubjectName = "Sem-1 આસપાસ", SubjectID = 195, SubjectImagePath = "/assets/EC/sub/GUJ/AASPAS.jpg" });
                model.Add(new SubjectModel { StandardID = 85, SubjectName = "Sem-1 કલશોર (ગુજરાતી)", SubjectID = 460, SubjectImagePath = "/assets/EC/sub/GUJ/KALSOR.jpg" });
                model.Add(new SubjectModel { StandardID = 85, SubjectName = "Sem-1 ગણિત-ગમ્મત", SubjectID = 191, SubjectImagePath = "/assets/EC/sub/GUJ/GanitGammat.jpg" });
                model.Add(new SubjectModel { StandardID = 85, SubjectName = "Sem-2 MY 5TH STEP TO ENGLISH", SubjectID = 424, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH1.jpg" });
                model.Add(new SubjectModel { StandardID = 85, SubjectName = "Sem-2 આસપાસ", SubjectID = 237, SubjectImagePath = "/assets/EC/sub/GUJ/AASPAS.jpg" });
                model.Add(new SubjectModel { StandardID = 85, SubjectName = "Sem-2 કલશોર (ગુજરાતી)", SubjectID = 529, SubjectImagePath = "/assets/EC/sub/GUJ/KALSOR.jpg" });
                model.Add(new SubjectModel { StandardID = 85, SubjectName = "Sem-2 ગણિત-ગમ્મત", SubjectID = 193, SubjectImagePath = "/assets/EC/sub/GUJ/GanitGammat.jpg" });
            }

            // 86 has four Sem-1 rows and five Sem-2 rows, so the number of rows per semester is
            // not fixed across blocks; asking for 86 returns 9 entries.
            if (standardid == 86 || standardid == 0)
            {
                model.Add(new SubjectModel { StandardID = 86, SubjectName = "Sem-1 English SL", SubjectID = 437, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH1.jpg" });
                model.Add(new SubjectModel { StandardID = 86, SubjectName = "Sem-1 આસપાસ(પર્યાવરણ-અભ્યાસ)", SubjectID = 199, SubjectImagePath = "/assets/EC/sub/GUJ/AASPAS.jpg" });
                model.Add(new SubjectModel { StandardID = 86, SubjectName = "Sem-1 ગુજરાતી", SubjectID = 198, SubjectImagePath = "/assets/EC/sub/GUJ/GUJRATI.jpg" });
                model.Add(new SubjectModel { StandardID = 86, SubjectName = "Sem-1 ગણિત-ગમ્મત", SubjectID = 197, SubjectImagePath = "/assets/EC/sub/GUJ/GanitGammat.jpg" });
                model.Add(new SubjectModel { StandardID = 86, SubjectName = "Sem-2 English SL", SubjectID = 438, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH1.jpg" });
                model.Add(new SubjectModel { StandardID = 86, SubjectName = "Sem-2 આસપાસ(પર્યાવરણ-અભ્યાસ)", SubjectID = 239, SubjectImagePath = "/assets/EC/sub/GUJ/AASPAS.jpg" });
                model.Add(new SubjectModel { StandardID = 86, SubjectName = "Sem-2 ગુજરાતી", SubjectID = 238, SubjectImagePath = "/assets/EC/sub/GUJ/GUJRATI.jpg" });
                model.Add(new SubjectModel { StandardID = 86, SubjectName = "Sem-2 ગણિત-ગમ્મત", SubjectID = 200, SubjectImagePath = "/assets/EC/sub/GUJ/GanitGammat.jpg" });
                model.Add(new SubjectModel { StandardID = 86, SubjectName = "Sem-2 હિન્દી", SubjectID = 445, SubjectImagePath = "/assets/EC/sub/GUJ/HINDI.jpg" });
            }

            // 78 holds eleven entries: six for Sem-1, including the grammar row 541 labelled for
            // both semesters, and five for Sem-2, which has no grammar row of its own.
            if (standardid == 78 || standardid == 0)
            {
                model.Add(new SubjectModel { StandardID = 78, SubjectName = "Sem-1 ENGLISH", SubjectID = 166, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH.jpg" });
                model.Add(new SubjectModel { StandardID = 78, SubjectName = "Sem-1 English Grammar(Sem 1 & 2)", SubjectID = 541, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH1.jpg" });
                model.Add(new SubjectModel { StandardID = 78, SubjectName = "Sem-1 આસપાસ", SubjectID = 163, SubjectImagePath = "/assets/EC/sub/GUJ/AASPAS.jpg" });
                model.Add(new SubjectModel { StandardID = 78, SubjectName = "Sem-1 ગુજરાતી", SubjectID = 162, SubjectImagePath = "/assets/EC/sub/GUJ/GUJRATI.jpg" });
                model.Add(new SubjectModel { StandardID = 78, SubjectName = "Sem-1 ગણિત-ગમ્મત", SubjectID = 164, SubjectImagePath = "/assets/EC/sub/GUJ/GanitGammat.jpg" });
                model.Add(new SubjectModel { StandardID = 78, SubjectName = "Sem-1 હિન્દી", SubjectID = 165, SubjectImagePath = "/assets/EC/sub/GUJ/HINDI.jpg" });
                model.Add(new SubjectModel { StandardID = 78, SubjectName = "Sem-2 ENGLISH", SubjectID = 171, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH.jpg" });
                model.Add(new SubjectModel { StandardID = 78, SubjectName = "Sem-2 આસપાસ", SubjectID = 168, SubjectImagePath = "/assets/EC/sub/GUJ/AASPAS.jpg" });
                model.Add(new SubjectModel { StandardID = 78, SubjectName = "Sem-2 ગુજરાતી", SubjectID = 167, SubjectImagePath = "/assets/EC/sub/GUJ/GUJRATI.jpg" });
                model.Add(new SubjectModel { StandardID = 78, SubjectName = "Sem-2 ગણિત-ગમ્મત", SubjectID = 169, SubjectImagePath = "/assets/EC/sub/GUJ/GanitGammat.jpg" });
                model.Add(new SubjectModel { StandardID = 78, SubjectName = "Sem-2 હિન્દી", SubjectID = 170, SubjectImagePath = "/assets/EC/sub/GUJ/HINDI.jpg" });

            }

            // 50, 51 and 52 share one layout of 15 rows: ENGLISH, the grammar row, six more Sem-1
            // subjects, then seven Sem-2 subjects. For the same row, the SubjectID rises by 14
            // from one standard to the next; Sem-1 ENGLISH is 48, 62 and 76. The grammar rows 543,
            // 545 and 547 rise by 2 instead.
            if (standardid == 50 || standardid == 0)
            {
                model.Add(new SubjectModel { StandardID = 50, SubjectName = "Sem-1 ENGLISH", SubjectID = 48, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH.jpg" });
                model.Add(new SubjectModel { StandardID = 50, SubjectName = "Sem-1 English Grammar(Sem 1 & 2)", SubjectID = 543, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH1.jpg" });

                // Rows are added in a fixed name order rather than by SubjectID, here 46, 50, 51,
                // 49, 52, 47, so the collection is not sorted by ID.
                model.Add(new SubjectModel { StandardID = 50, SubjectName = "Sem-1 ગુજરાતી", SubjectID = 46, SubjectImagePath = "/assets/EC/sub/GUJ/GUJRATI.jpg" });
                model.Add(new SubjectModel { StandardID = 50, SubjectName = "Sem-1 ગણિત", SubjectID = 50, SubjectImagePath = "/assets/EC/sub/GUJ/GANIT.jpg" });
                model.Add(new SubjectModel { StandardID = 50, SubjectName = "Sem-1 વિજ્ઞાન", SubjectID = 51, SubjectImagePath = "/assets/EC/sub/GUJ/VIGYAN.jpg" });
                model.Add(new SubjectModel { StandardID = 50, SubjectName = "Sem-1 સંસ્કૃત", SubjectID = 49, SubjectImagePath = "/assets/EC/sub/GUJ/SANSKRIT.jpg" });
                model.Add(new SubjectModel { StandardID = 50, SubjectName = "Sem-1 સામાજિક વિજ્ઞાન", SubjectID = 52, SubjectImagePath = "/assets/EC/sub/GUJ/SS.jpg" });
                model.Add(new SubjectModel { StandardID = 50, SubjectName = "Sem-1 હિન્દી", SubjectID = 47, SubjectImagePath = "/assets/EC/sub/GUJ/HINDI.jpg" });

                // Each Sem-2 row's SubjectID is its Sem-1 counterpart's plus 7, for example
                // ENGLISH 48 to 55 and the next row 46 to 53. The grammar row has no Sem-2 twin,
                // which is why Sem-2 has one row fewer.
                model.Add(new SubjectModel { StandardID = 50, SubjectName = "Sem-2 ENGLISH", SubjectID = 55, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH.jpg" });
                model.Add(new SubjectModel { StandardID = 50, SubjectName = "Sem-2 ગુજરાતી", SubjectID = 53, SubjectImagePath = "/assets/EC/sub/GUJ/GUJRATI.jpg" });
                model.Add(new SubjectModel { StandardID = 50, SubjectName = "Sem-2 ગણિત", SubjectID = 57, SubjectImagePath = "/assets/EC/sub/GUJ/GANIT.jpg" });
                model.Add(new SubjectModel { StandardID = 50, SubjectName = "Sem-2 વિજ્ઞાન", SubjectID = 58, SubjectImagePath = "/assets/EC/sub/GUJ/VIGYAN.jpg" });
                model.Add(new SubjectModel { StandardID = 50, SubjectName = "Sem-2 સંસ્કૃત", SubjectID = 56, SubjectImagePath = "/assets/EC/sub/GUJ/SANSKRIT.jpg" });
                model.Add(new SubjectModel { StandardID = 50, SubjectName = "Sem-2 સામાજિક વિજ્ઞાન", SubjectID = 59, SubjectImagePath = "/assets/EC/sub/GUJ/SS.jpg" });
                model.Add(new SubjectModel { StandardID = 50, SubjectName = "Sem-2 હિન્દી", SubjectID = 54, SubjectImagePath = "/assets/EC/sub/GUJ/HINDI.jpg" });

            }

            // Asking for 51 returns exactly these 15 rows: SubjectIDs 60 through 73 plus 545.
            if (standardid == 51 || standardid == 0)
            {
                model.Add(new SubjectModel { StandardID = 51, SubjectName = "Sem-1 ENGLISH", SubjectID = 62, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH.jpg" });
                model.Add(new SubjectModel { StandardID = 51, SubjectName = "Sem-1 English Grammar(Sem 1 & 2)", SubjectID = 545, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH1.jpg" });

                model.Add(new SubjectModel { StandardID = 51, SubjectName = "Sem-1 ગુજરાતી", SubjectID = 60, SubjectImagePath = "/assets/EC/sub/GUJ/GUJRATI.jpg" });
                model.Add(new SubjectModel { StandardID = 51, SubjectName = "Sem-1 ગણિત", SubjectID = 64, SubjectImagePath = "/assets/EC/sub/GUJ/GANIT.jpg" });
                model.Add(new SubjectModel { StandardID = 51, SubjectName = "Sem-1 વિજ્ઞાન", SubjectID = 65, SubjectImagePath = "/assets/EC/sub/GUJ/VIGYAN.jpg" });
                model.Add(new SubjectModel { StandardID = 51, SubjectName = "Sem-1 સંસ્કૃત", SubjectID = 63, SubjectImagePath = "/assets/EC/sub/GUJ/SANSKRIT.jpg" });
                model.Add(new SubjectModel { StandardID = 51, SubjectName = "Sem-1 સામાજિક વિજ્ઞાન", SubjectID = 66, SubjectImagePath = "/assets/EC/sub/GUJ/SS.jpg" });
                model.Add(new SubjectModel { StandardID = 51, SubjectName = "Sem-1 હિન્દી", SubjectID = 61, SubjectImagePath = "/assets/EC/sub/GUJ/HINDI.jpg" });

                model.Add(new SubjectModel { StandardID = 51, SubjectName = "Sem-2 ENGLISH", SubjectID = 69, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH.jpg" });

                model.Add(new SubjectModel { StandardID = 51, SubjectName = "Sem-2 ગુજરાતી", SubjectID = 67, SubjectImagePath = "/assets/EC/sub/GUJ/GUJRATI.jpg" });
                model.Add(new SubjectModel { StandardID = 51, SubjectName = "Sem-2 ગણિત", SubjectID = 71, SubjectImagePath = "/assets/EC/sub/GUJ/GANIT.jpg" });
                model.Add(new SubjectModel { StandardID = 51, SubjectName = "Sem-2 વિજ્ઞાન", SubjectID = 72, SubjectImagePath = "/assets/EC/sub/GUJ/VIGYAN.jpg" });
                model.Add(new SubjectModel { StandardID = 51, SubjectName = "Sem-2 સંસ્કૃત", SubjectID = 70, SubjectImagePath = "/assets/EC/sub/GUJ/SANSKRIT.jpg" });
                model.Add(new SubjectModel { StandardID = 51, SubjectName = "Sem-2 સામાજિક વિજ્ઞાન", SubjectID = 73, SubjectImagePath = "/assets/EC/sub/GUJ/SS.jpg" });
                model.Add(new SubjectModel { StandardID = 51, SubjectName = "Sem-2 હિન્દી", SubjectID = 68, SubjectImagePath = "/assets/EC/sub/GUJ/HINDI.jpg" });

            }

            // Asking for 52 likewise returns 15 rows: SubjectIDs 74 through 87 plus 547.
            if (standardid == 52 || standardid == 0)
            {
                model.Add(new SubjectModel { StandardID = 52, SubjectName = "Sem-1 ENGLISH", SubjectID = 76, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH.jpg" });
                model.Add(new SubjectModel { StandardID = 52, SubjectName = "Sem-1 English Grammar(Sem 1 & 2)", SubjectID = 547, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH1.jpg" });

                model.Add(new SubjectModel { StandardID = 52, SubjectName = "Sem-1 ગુજરાતી", SubjectID = 74, SubjectImagePath = "/assets/EC/sub/GUJ/GUJRATI.jpg" });
                model.Add(new SubjectModel { StandardID = 52, SubjectName = "Sem-1 ગણિત", SubjectID = 78, SubjectImagePath = "/assets/EC/sub/GUJ/GANIT.jpg" });
                model.Add(new SubjectModel { StandardID = 52, SubjectName = "Sem-1 વિજ્ઞાન", SubjectID = 79, SubjectImagePath = "/assets/EC/sub/GUJ/VIGYAN.jpg" });
                model.Add(new SubjectModel { StandardID = 52, SubjectName = "Sem-1 સંસ્કૃત", SubjectID = 77, SubjectImagePath = "/assets/EC/sub/GUJ/SANSKRIT.jpg" });
                model.Add(new SubjectModel { StandardID = 52, SubjectName = "Sem-1 સામાજિક વિજ્ઞાન", SubjectID = 80, SubjectImagePath = "/assets/EC/sub/GUJ/SS.jpg" });
                model.Add(new SubjectModel { StandardID = 52, SubjectName = "Sem-1 હિન્દી", SubjectID = 75, SubjectImagePath = "/assets/EC/sub/GUJ/HINDI.jpg" });

                model.Add(new SubjectModel { StandardID = 52, SubjectName = "Sem-2 ENGLISH", SubjectID = 83, SubjectImagePath = "/assets/EC/sub/GUJ/ENGLISH.jpg" });

                model.Add(new SubjectModel { StandardID = 52, SubjectName = "Sem-2 ગુજરાતી", SubjectID = 81, SubjectImagePath = "/assets/EC/sub/GUJ/GUJRATI.jpg" });
                model.Add(new SubjectModel { StandardID = 52, SubjectName = "Sem-2 ગણિત", SubjectID = 85, SubjectImagePath = "/assets/EC/sub/GUJ/GANIT.jpg" });
                model.Add(new SubjectModel { StandardID = 52, SubjectName = "Sem-2 વિજ્ઞાન", SubjectID = 86, SubjectImagePath = "/assets/EC/sub/GUJ/VIGYAN.jpg" });
                model.Add(new SubjectModel { StandardID = 52, SubjectName = "Sem-2 સંસ્કૃત", SubjectID = 84, SubjectImagePath = "/assets/EC/sub/GUJ/SANSKRIT.jpg" });
                model.Add(new SubjectModel { StandardID = 52, SubjectName = "Sem-2 સામાજિક વિજ્ઞાન", SubjectID = 87, SubjectImagePath = "/assets/EC/sub/GUJ/SS.jpg" });
                model.Add(new SubjectModel { StandardID = 52, SubjectName = "Sem-2 હિન્દી", SubjectID = 82, SubjectImagePath = "/assets/EC/sub/GUJ/HINDI.jpg" });
            }

            // 53 and 41 each add three rows with no semester prefix. 53 uses 92, 93 and 94, while
            // 41 uses 415, 414 and 107, so neither the order nor the range of a SubjectID shows
            // which standard it belongs to.
            if (standardid == 53 || standardid == 0)
            {
                model.Add(new SubjectModel { StandardID = 53, SubjectName = "ગણિત", SubjectID = 92, SubjectImagePath = "/assets/EC/sub/GUJ/GANIT.jpg" });
                model.Add(new SubjectModel { StandardID = 53, SubjectName = "વિજ્ઞાન", SubjectID = 93, SubjectImagePath = "/assets/EC/sub/GUJ/VIGYAN.jpg" });
                model.Add(new SubjectModel { StandardID = 53, SubjectName = "સામાજિક વિજ્ઞાન", SubjectID = 94, SubjectImagePath = "/assets/EC/sub/GUJ/SS.jpg" });
            }

            if (standardid == 41 || standardid == 0)
            {
                model.Add(new SubjectModel { StandardID = 41, SubjectName = "ગણિત", SubjectID = 415, SubjectImagePath = "/assets/EC/sub/GUJ/GANIT.jpg" });
                model.Add(new SubjectModel { StandardID = 41, SubjectName = "વિજ્ઞાન", SubjectID = 414, SubjectImagePath = "/assets/EC/sub/GUJ/VIGYAN.jpg" });
                model.Add(new SubjectModel { StandardID = 41, SubjectName = "સામાજિક વિજ્ઞાન", SubjectID = 107, SubjectImagePath = "/assets/EC/sub/GUJ/SS.jpg" });
            }
            // 13 adds a single row (593) and is the last block, so in the combined list for 0 it
            // is always the final element, at index 91.
            if (standardid == 13 || standardid == 0)
            {
                model.Add(new SubjectModel { StandardID = 13, SubjectName = "ભૌતિક વિજ્ઞાનના ઉદાહરણો", SubjectID = 593, SubjectImagePath = "/assets/EC/sub/GUJ/GANIT.jpg" });
            }
            // Handed back as is; each constructor stores this instance in _subjects without
            // copying, so Subjects exposes this same collection.
            return model;

        }
    }
}
