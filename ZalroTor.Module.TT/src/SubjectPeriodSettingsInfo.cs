/*
 * Holds the period settings for one subject: its own identifier, the subject and room identifiers,
 * a description and a period count. Every property is a plain get/set over a private field with no
 * checks, so the strings start null and NoOfPeriods starts at zero.
 */
namespace ZalroTor.Module.TT
{
	/// <summary>
	/// Places all the Subject Period Settings attribute values in an object.
	/// </summary>
	class SubjectPeriodSettingsInfo
	{

		#region Declarations
		private string _description;
		private int _noOfPeriods;
		private string _roomId;
		private string _subjectId;
		private string _subjectPeriodId;
		#endregion

		#region Public Properties
		public string Description
		{
			get { return _description;}
			set { _description = value;}
		}
		public int NoOfPeriods
		{
			get { return _noOfPeriods;}
			set { _noOfPeriods = value;}
		}
		public string RoomId
		{
			get { return _roomId;}
			set { _roomId = value;}
		}
		public string SubjectId
		{
			get { return _subjectId;}
			set { _subjectId = value;}
		}
		public string SubjectPeriodId
		{
			get { return _subjectPeriodId;}
			set { _subjectPeriodId = value;}
		}
		#endregion

	}
}
