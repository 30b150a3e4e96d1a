namespace Common
{
	/// <summary>
	/// Set by the calling program before printing: the company details printed in every slip's
	/// header, and the database that DataModel connects to.
	/// </summary>
	public static class Settings
	{
		public static string CompanyName { get; set; }
		public static string CompanyAddress { get; set; }
		public static string CompanyPhone { get; set; }
		public static string CompanyEmail { get; set; }
		public static string CompanyVatNumber { get; set; }
		public static string ConnectionString { get; set; }
	}
}
