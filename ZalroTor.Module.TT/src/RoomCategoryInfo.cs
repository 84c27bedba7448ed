/*
 * Carries one room category's identifier, name, description and edit flag between other code as a
 * plain data holder.
 */
using System;

namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Every property stores and returns its backing field unchanged, with no validation, so null
    /// or empty strings pass straight through.
    /// </summary>
    class RoomCategoryInfo
    {

        #region Private fields

        private string _description;
        /// <summary>
        /// Defaults to false until set, so a category built without setting Editable reads as not
        /// editable.
        /// </summary>
        private bool _editable;
        private string _roomCategoryId;
        private string _roomCategoryName;

        #endregion
        #region Public Properties

        public String Description
        {
            set
            {
                _description = value;
            }
            get
            {
                return _description;
            }
        }

        public Boolean Editable
        {
            set
            {
                _editable = value;
            }
            get
            {
                return _editable;
            }
        }

        public String RoomCategoryId
        {
            set
            {
                _roomCategoryId = value;
            }
            get
            {
                return _roomCategoryId;
            }
        }

        public String RoomCategoryName
        {
            set
            {
                _roomCategoryName = value;
            }
            get
            {
                return _roomCategoryName;
            }
        }
        #endregion
    }
}
