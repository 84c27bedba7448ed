namespace ZalroTor.Module.TT
{
    /// <summary>
    /// Holds the day settings for one room. The ids and Description are strings that start as null.
    /// NoOfPeriods is an int that starts at 0, so an unset object reads as zero periods rather than
    /// as missing.
    /// </summary>
    class RoomDaySettingsInfo
    {
        #region Private Fields
        private string _dayId;
        private string _description;
        private int _noOfPeriods;
        private string _roomDayId;
        private string _roomId;
        #endregion

        #region Public Fields
        /// <summary>
        /// Get or set the DayId
        /// </summary>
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

        /// <summary>
        /// Get or set the Description
        /// </summary>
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
        /// Get or set the NoOfPeriods
        /// </summary>
        public int NoOfPeriods
        {
            get
            {
                return _noOfPeriods;
            }
            // No range check is made here, so zero or negative counts are stored as given.
            set
            {
                _noOfPeriods = value;
            }
        }
        /// <summary>
        /// Get or set the RoomDayId
        /// </summary>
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

        /// <summary>
        /// Get or set the RoomId
        /// </summary>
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
        #endregion
    }
}
