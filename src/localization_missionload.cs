/*
 * Sets the mission loading screen's two labels to a font matching the current language and fills
 * the loading label with its translated string. Start runs RefreshLanguage once, and calling it
 * again re-reads the language and reapplies the font and the text.
 */
using System;
using UnityEngine;

[Serializable]
public class localization_missionload : MonoBehaviour
{
	public UILabel tips;

	public UILabel loading;

	public string _;

	private UIFont selected_font;

	public UIFont english_font;

	public UIFont korean_font;

	public UIFont japanese_font;

	public UIFont russian_font;

	public UIFont thai_font;

	public UIFont chinese_font;

	public UIFont arabic_font;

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
		else if (languageCode == LanguageCode.ar)
		{
			selected_font = arabic_font;
		}
		else
		{
			// Any language not matched above falls back to english_font.
			selected_font = english_font;
		}
		tips.font = selected_font;
		// tips only gets the font here, and its text stays as it already was.
		loading.font = selected_font;
		loading.text = Language.Get("LOAD_SCREEN_LOADING");
	}
}
