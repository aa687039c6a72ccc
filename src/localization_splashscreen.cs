/*
 * Picks a font for the splash screen from the current language and applies it, with translated
 * text, to the presents and loading labels. Start calls RefreshLanguage once, and later calls
 * repeat the same lookup and overwrite both fonts and both texts.
 */
using System;
using UnityEngine;

[Serializable]
public class localization_splashscreen : MonoBehaviour
{
	public UILabel presents;

	public UILabel loading;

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
			// There is no Arabic branch here, so Arabic falls through to english_font along with
			// every other unmatched language.
			selected_font = english_font;
		}
		presents.font = selected_font;
		loading.font = selected_font;
		presents.text = Language.Get("LOAD_SCREEN_PRESENTS");
		loading.text = Language.Get("LOAD_SCREEN_LOADING");
	}
}
