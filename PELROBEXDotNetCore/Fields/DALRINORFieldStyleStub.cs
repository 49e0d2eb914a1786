namespace PELROBEXDotNetCore.Fields
{
	public class DALRINORFieldStyleStub
	{
		public string Name { get; set; }
		/// <summary>
		/// Defaults to the invalid record ID.
		/// </summary>
		public Constants.RecordID Id { get; set; } = Constants.RecordID.INVALID_RECORD_ID;
	}
}
