/*
 * Holds one room category as a plain data object with four public properties, each reading and
 * writing its own private field with no checks, so null or empty strings are stored exactly as
 * assigned.
 */
using System.Data.SqlClient;


namespace ZalroTor.Module.TT
{
    internal class RoomCategoryInfo
    {
        #region Fields
        string _description;
        /// <summary>
        /// Starts as false and changes only when a caller sets Editable, since nothing else in the
        /// class assigns it.
        /// </summary>
        bool _editable;
        /// <summary>
        /// Kept as a string, so the class places no numeric or format rule on the identifier.
        /// </summary>
        string _roomCategoryId;
        string _roomCategoryName; 
        #endregion

        #region Properties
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

        public bool Editable
        {
            get
            {
                return _editable;
            }
            set
            {
                _editable = value;
            }
        }

        public string RoomCategoryId
        {
            get
            {
                return _roomCategoryId;
            }
            set
            {
                _roomCategoryId = value;
            }
        }

        public string RoomCategoryName
        {
            get
            {
                return _roomCategoryName;
            }
            set
            {
                _roomCategoryName = value;
            }
        }
        #endregion
    }
}
