/*
 * Localizes the title screen: one font chosen from the current language is applied to four labels,
 * and each label then gets its translated string by key. Start runs RefreshLanguage once, and it
 * can be re-run to reapply fonts and text together.
 */
using System;
using UnityEngine;

[Serializable]
public class localization_titlescreen : MonoBehaviour
{
	public UILabel copyright;

	public UILabel loading;

	public UILabel UPDATE_REQUIRED;

	public UILabel PLEASE_UPDATE;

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
			// Arabic and any other unmatched language use english_font, since no Arabic font field
			// exists on this screen.
			selected_font = english_font;
		}
		copyright.font = selected_font;
		loading.font = selected_font;
		// UPDATE_REQUIRED and PLEASE_UPDATE are label fields that share their names with the keys
		// they display.
		UPDATE_REQUIRED.font = selected_font;
		PLEASE_UPDATE.font = selected_font;
		copyright.text = Language.Get("LOAD_SCREEN_COPYRIGHT");
		loading.text = Language.Get("LOAD_SCREEN_LOADING");
		UPDATE_REQUIRED.text = Language.Get("UPDATE_REQUIRED");
		PLEASE_UPDATE.text = Language.Get("PLEASE_UPDATE");
	}
}
