namespace Lean.Localization
{
	/// <summary>This component allows you to automatically change the Text component value based on the currently selected language. If you need to use arguments in your translation then use this instead of LeanLocalizedText.</summary>
	[UnityEngine.ExecuteInEditMode]
	[UnityEngine.DisallowMultipleComponent]
	[UnityEngine.RequireComponent(typeof(UnityEngine.UI.Text))]
	public class LeanLocalizedTextArgs : LeanLocalizedBehaviour
	{
		/// <summary>The text used if the translation couldn't be found.</summary>
		[UnityEngine.Tooltip("If PhraseName couldn't be found, this text will be used")]
		public string FallbackText;
		
		/// <summary>The list of arguments used with string.Format. If only one parameter is used then you can use the SetArg method.</summary>
		[System.NonSerialized] public object[] Args;
		
		public void SetArg(object arg, int index)
		{
			// Negative indexes are ignored without any error.
			if (index >= 0)
			{
				var changed = false;
				
				if (Args == null)
				{
					// Grows Args to index+1, and new slots stay null. SetArg(x, 2) on null Args
					// gives {null, null, x}.
					Args    = new object[index + 1];
					changed = true;
				}
				else if (index >= Args.Length) 
				{
					System.Array.Resize(ref Args, index + 1);
					changed = true;
				}
				
				// Compares object references, so a freshly boxed value type always counts as
				// changed.
				if (Args[index] != arg)
				{
					Args[index] = arg;
					changed     = true;
				}
				
				if (changed == true)
				{
					// Refreshes only on an actual change.
					UpdateLocalization();
				}
			}
		}
		
		public override void UpdateTranslation(LeanTranslation translation)
		{
			var text = GetComponent<UnityEngine.UI.Text>();
			
			if (translation != null)
			{
				if (Args != null)
				{
					// Every placeholder index in the text must be below Args.Length, or
					// string.Format throws.
					text.text = string.Format(translation.Text, Args);
				}
				else
				{
					text.text = translation.Text;
				}
			}
			// It wasn't found in this language
			else
			{
				if (Args != null)
				{
					text.text = string.Format(FallbackText, Args);
				}
				else
				{
					text.text = FallbackText;
				}
			}
		}

		protected virtual void Awake()
		{
			// An empty fallback takes the Text's initial content, so the scene text acts as the
			// fallback.
			if (string.IsNullOrEmpty(FallbackText) == true)
			{
				var text = GetComponent<UnityEngine.UI.Text>();
				
				FallbackText = text.text;
			}
		}
	}
}
