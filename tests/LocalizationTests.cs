/*
 * Checks that SetArg fills {0} at once in the Text's own Portuguese text. After the switch to
 * English, the args component shows "Time: 5" and the plain one keeps the raw placeholder. The
 * disabled one is untouched, because the CurrentLanguage setter skips disabled components.
 */
using System.Collections.Generic;
using Lean.Localization;
using UnityEngine.UI;
using Xunit;

public class LocalizationTests : SceneTest {
	[Fact]
	public void TextsFollowTheLanguage() {
		LeanLocalization.Phrases["Tempo"] = new List<LeanTranslation> { new LeanTranslation { Language = "English", Text = "Time: {0}" } };
		var withArgs = Add<Text>(null);
		withArgs.text = "Tempo: {0}";
		var args = withArgs.gameObject.AddComponent<LeanLocalizedTextArgs>();
		args.PhraseName = "Tempo";
		var plain = Add<Text>(null);
		plain.gameObject.AddComponent<LeanLocalizedText>().PhraseName = "Tempo";
		var switchedOff = Add<Text>(null);
		switchedOff.text = "Tempo";
		var off = switchedOff.gameObject.AddComponent<LeanLocalizedText>();
		off.PhraseName = "Tempo";
		off.enabled = false;

		args.SetArg(5, 0);
		Assert.Equal("Tempo: 5", withArgs.text);
		LeanLocalization.CurrentLanguage = "English";
		Assert.Equal("Time: 5", withArgs.text);
		Assert.Equal("Time: {0}", plain.text);
		Assert.Equal("Tempo", switchedOff.text);
	}
}
