/*
 * Gives the mission preload screen's single loading label a font chosen from the current language,
 * then sets its translated loading text. Start runs RefreshLanguage once, and it can be called
 * again to reapply both after a language change.
 */
using System;
using UnityEngine;

[Serializable]
public class localization_missionpreload : MonoBehaviour
{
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
			// Arabic has its own font in this screen, and every language not matched above uses
			// english_font.
			selected_font = english_font;
		}
		loading.font = selected_font;
		loading.text = Language.Get("LOAD_SCREEN_LOADING");
	}
}
