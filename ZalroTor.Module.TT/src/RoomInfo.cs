/*
 * Holds one room's identifier, name, category identifier and description as string properties.
 * Each property is a plain get/set over its own private field with no validation, so every value
 * is null until assigned.
 */
namespace ZalroTor.Module.TT
{
	/// <summary>
	/// Places all the RoomInfo attribute values in an object.
	/// </summary>
	class RoomInfo
	{

		#region Declarations
		private string _description;
		private string _roomCategoryId;
		private string _roomId;
		private string _roomName;
		#endregion

		#region Public Properties
		public string Description
		{
			get { return _description;}
			set { _description = value;}
		}
		public string RoomCategoryId
		{
			get { return _roomCategoryId;}
			set { _roomCategoryId = value;}
		}
		public string RoomId
		{
			get { return _roomId;}
			set { _roomId = value;}
		}
		public string RoomName
		{
			get { return _roomName;}
			set { _roomName = value;}
		}
		#endregion

	}
}
