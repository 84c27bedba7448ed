/*
 * Holds one division's fields as plain get/set properties with no validation. Strings start as
 * null and OrderNo starts as 0 until a caller assigns them.
 */
namespace ZalroTor.Module.TT
{
    class DivisionInfo
    {
        private string _description;

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        private string _divisionId;

        public string DivisionId
        {
            get { return _divisionId; }
            set { _divisionId = value; }
        }
        private string _divisionName;

        public string DivisionName
        {
            get { return _divisionName; }
            set { _divisionName = value; }
        }
        /// <summary>
        /// OrderNo is a plain int, so an unassigned value cannot be told apart from an assigned 0.
        /// </summary>
        private int _orderNo;

        public int OrderNo
        {
            get { return _orderNo; }
            set { _orderNo = value; }
        }
        private string _roomId;

        public string RoomId
        {
            get { return _roomId; }
            set { _roomId = value; }
        }
    }
}
