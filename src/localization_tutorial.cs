/*
 * Chooses a font for the tutorial screen from the current language, applies it to the skip label
 * and the subtitles label, and sets the skip label's translated text. Start runs RefreshLanguage
 * once, and it can be called again to reapply.
 */
using System;
using UnityEngine;

[Serializable]
public class localization_tutorial : MonoBehaviour
{
	public UILabel TUTORIAL_SKIP;

	public UILabel subtitles;

	public string _;

	private UIFont selected_font;

	public UIFont english_font;

	public UIFont korean_font;

	public UIFont japanese_font;

	public UIFont russian_font;

	public UIFont thai_font;

	public UIFont chinese_font;

	public virtual void Start()
	{
		RefreshLanguage();
	}

	public virtual void RefreshLanguage()
	{
		LanguageCode languageCode = Language.CurrentLanguage();
		if (languageCode == LanguageCode.ko)
		{
			selected_font = korean_font;
		}
		else if (languageCode == LanguageCode.ja)
		{
			selected_font = japanese_font;
		}
		else if (languageCode == LanguageCode.ru)
		{
			selected_font = russian_font;
		}
		else if (languageCode == LanguageCode.th)
		{
			selected_font = thai_font;
		}
		else if (languageCode == LanguageCode.zhPostDual)
		{
			selected_font = chinese_font;
		}
		else
		{
			selected_font = english_font;
		}
		TUTORIAL_SKIP.font = selected_font;
		// subtitles gets only the font, so any text it shows must be set outside this method.
		subtitles.font = selected_font;
		TUTORIAL_SKIP.text = Language.Get("TUTORIAL_SKIP");
	}
}
