namespace Lean.Localization
{
	/// <summary>This class stores the text related to a language.</summary>
	[System.Serializable]
	public class LeanTranslation
	{
		/// <summary>
		/// Unity saves these fields by name, so renaming one loses stored data.
		/// </summary>
		public string         Language;
		public string         Text;
		public UnityEngine.Object Object;
	}
}
