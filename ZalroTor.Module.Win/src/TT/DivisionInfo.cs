/*
 * Holds the data for one division as a mutable record. It has five properties, and each is a plain
 * get/set over its own private field with no checks, so any value, including null, is stored
 * exactly as given.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.Xpo;


namespace ZalroTor.Module.TT
{
    internal class DivisionInfo
    {
        private string _description;
        private string _divisionId;
        private string _divisionName;
        private int _orderNo;
        private string _roomId;

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string DivisionId
        {
            get { return _divisionId; }
            set { _divisionId = value; }
        }

        public string DivisionName
        {
            get { return _divisionName; }
            set { _divisionName = value; }
        }

        public int OrderNo
        {
            get { return _orderNo; }
            set { _orderNo = value; }
        }

        public string RoomId
        {
            get { return _roomId; }
            set { _roomId = value; }
        }

        /// <summary>
        /// The empty constructor leaves every string property null and OrderNo at 0 until a caller
        /// assigns them.
        /// </summary>
        public DivisionInfo()
        {
        }
    }
}
