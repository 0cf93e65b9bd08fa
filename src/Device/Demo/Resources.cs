namespace Device.Demo
{
	/// <summary>
	/// Plain texts of PhoneForm, and the short extension that deflect and transfers go to.
	/// </summary>
	public static class Resources
	{
		public const string DemoTitle = "Demo код";
		public const string Tel = "200";
		public const string LoginStatusOnline = "Online";
		public const string LoginStatusOffline = "Offline";
	}
}
