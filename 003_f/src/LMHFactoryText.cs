namespace PADataTableManager
{
	/// <summary>
	/// The hidden-string lookup of the account and smith screens (the files that use it carry
	/// "using PADataTableManager;"). Its ids point into the same string pool as
	/// f.PartitionEditor.OpenAspect, which is not part of the source, so this decodes nothing and
	/// holds no text: it returns the same placeholder made from the id alone ("f000000000016974" for
	/// 16974), usable as a name, a key or an XML name.
	/// </summary>
	public static class LMHFactoryText
	{
		public static string GetTranslateString(int id)
		{
			return "f" + id.ToString("D15");
		}
	}
}
