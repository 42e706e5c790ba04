// Stand-in for the part of the Lean Localization asset that the game uses and src/ does not hold:
// the current language, the phrases, and the localized components that show them.
using System.Collections.Generic;

namespace Lean.Localization
{
	public class LeanLocalization
	{
		/// <summary>Each phrase's translations, by the phrase's name; the scene sets them.</summary>
		public static Dictionary<string, List<LeanTranslation>> Phrases = new Dictionary<string, List<LeanTranslation>>();
		
		private static string currentLanguage;
		
		/// <summary>The player's language ("Portugues", "English"); setting it re-translates every enabled localized component.</summary>
		public static string CurrentLanguage
		{
			get { return currentLanguage; }
			set
			{
				currentLanguage = value;
				
				foreach (var localized in UnityEngine.Engine.Scripts<LeanLocalizedBehaviour>())
				{
					if (localized.enabled == true)
					{
						localized.UpdateLocalization();
					}
				}
			}
		}
		
		/// <summary>The phrase's translation in the current language, or null.</summary>
		public static LeanTranslation GetTranslation(string phraseName)
		{
			var translations = default(List<LeanTranslation>);
			
			if (phraseName != null && Phrases.TryGetValue(phraseName, out translations) == true)
			{
				return translations.Find(translation => translation.Language == currentLanguage);
			}
			
			return null;
		}
	}
	
	public abstract class LeanLocalizedBehaviour : UnityEngine.MonoBehaviour
	{
		[UnityEngine.Tooltip("The name of the phrase this component shows")]
		public string PhraseName;
		
		public void UpdateLocalization()
		{
			UpdateTranslation(LeanLocalization.GetTranslation(PhraseName));
		}
		
		public abstract void UpdateTranslation(LeanTranslation translation);
	}
	
	/// <summary>Shows its phrase's translation in its Text.</summary>
	public class LeanLocalizedText : LeanLocalizedBehaviour
	{
		public override void UpdateTranslation(LeanTranslation translation)
		{
			if (translation != null)
			{
				GetComponent<UnityEngine.UI.Text>().text = translation.Text;
			}
		}
	}
}
