/*
 * Plain data holder for one subject: six private string fields, each exposed through a get/set
 * property with no checks, so null or empty values pass through unchanged.
 */
namespace ZalroTor.Module.TT
{
    /// <summary>
    /// No access modifier is given, so the class is internal and only code in the same assembly can
    /// use it.
    /// </summary>
    class SubjectInfo
    {
        #region Private Fields
        private string _description;
        private string _priority;
        private string _subjectCode;
        private string _subjectColour;
        private string _subjectId;
        private string _subjectName;
        #endregion

        #region Public Fields
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        /// <summary>
        /// Priority is kept as text, so comparing two priorities compares strings, where "10" comes
        /// before "9".
        /// </summary>
        public string Priority
        {
            get
            {
                return _priority;
            }
            set
            {
                _priority = value;
            }
        }

        public string SubjectCode
        {
            get
            {
                return _subjectCode;
            }
            set
            {
                _subjectCode = value;
            }
        }

        /// <summary>
        /// Kept as free text; nothing here checks that it holds a valid colour.
        /// </summary>
        public string SubjectColour
        {
            get
            {
                return _subjectColour;
            }
            set
            {
                _subjectColour = value;
            }
        }

        public string SubjectId
        {
            get
            {
                return _subjectId;
            }
            set
            {
                _subjectId = value;
            }
        }

        public string SubjectName
        {
            get
            {
                return _subjectName;
            }
            set
            {
                _subjectName = value;
            }
        }

        #endregion
    }
}
