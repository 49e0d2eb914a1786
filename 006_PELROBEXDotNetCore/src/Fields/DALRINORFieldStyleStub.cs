namespace PELROBEXDotNetCore.Fields
{
	public class DALRINORFieldStyleStub
	{
		public string Name { get; set; }
		/// <summary>
		/// Defaults to the largest uint value cast to a record ID.
		/// </summary>
		public Constants.RecordID Id { get; set; } = (Constants.RecordID)uint.MaxValue;
	}
}
