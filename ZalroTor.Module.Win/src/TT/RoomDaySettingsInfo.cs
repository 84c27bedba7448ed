/*
 * Holds one record of day, room and school identifiers, a description and a period count as a
 * plain data object, with six public properties that each pass straight through to a private
 * field, so callers must supply any rule linking these values.
 */
using System.Data.SqlClient;

namespace ZalroTor.Module.TT
{
    internal class RoomDaySettingsInfo
    {
        #region Fields
        string _dayId;
        string _description;
        /// <summary>
        /// Starts as 0 until set, and the setter accepts any int, including zero or negative
        /// counts, since no range is checked here.
        /// </summary>
        int _noOfPeriods;
        /// <summary>
        /// Each identifier here is a string, so matching against other records depends on the exact
        /// text assigned.
        /// </summary>
        string _roomDayId;
        string _roomId;
        string _schoolId; 
        #endregion

        #region Properties
        public string DayId
        {
            get
            {
                return _dayId;
            }
            set
            {
                _dayId = value;
            }
        }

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

        public int NoOfPeriods
        {
            get
            {
                return _noOfPeriods;
            }
            set
            {
                _noOfPeriods = value;
            }
        }
        public string RoomDayId
        {
            get
            {
                return _roomDayId;
            }
            set
            {
                _roomDayId = value;
            }
        }

        public string RoomId
        {
            get
            {
                return _roomId;
            }
            set
            {
                _roomId = value;
            }
        }

        public string SchoolId
        {
            get
            {
                return _schoolId;
            }
            set
            {
                _schoolId = value;
            }
        }
        #endregion
    }
}
