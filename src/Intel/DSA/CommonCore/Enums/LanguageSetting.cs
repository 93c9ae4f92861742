namespace Intel.DSA.CommonCore.Enums
{
	/// <summary>
	/// Enum for user language
	/// </summary>
	public enum LanguageSetting
	{
		/// <summary>
		/// SystemDefault is -1, outside the language range. The other values match UserLanguage,
		/// for example Ja is 6 and Vi is 15.
		/// </summary>
		SystemDefault = -1,
		En = 0,
		Fr,
		De,
		Es,
		PtBr = 5,
		Ja,
		Ko = 8,
		ZhCn,
		ZhTw,
		Id,
		Th = 13,
		Vi = 15
	}
}
