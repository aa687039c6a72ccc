/*
 * Each click switches to the next available language, skipping ZH_CN, and saves the choice. It
 * raises the shared change flags, rebuilds the item database and shows the English sub-button only
 * when the language is not EN.
 */
using UnityEngine;

[System.Serializable]
public class change_language_button : MonoBehaviour
{
	public UILabel language_text;
	public int language_amount ;
	public int language_select ;
	public string[] language ;
	public string debug_current_language ;
	public GameObject button_english_sub ;

	public change_language_button()
	{
		// The list has room for ten languages; if more are returned, Start throws.
		this.language = new string[10];
	}

	public void Start ()
	{
		int index = 0 ;
		string[] languages = Language.GetLanguages();
		
		// Appends after language_amount, so the count starts from whatever it held before.
		for (;index < languages.Length;++index) {
			this.language[this.language_amount] = languages[index];
			++this.language_amount;
		}
		Stuff.current_language = "" + Language.CurrentLanguage () ;
		
		if ( Stuff.current_language == "EN" ) button_english_sub.SetActive ( false ) ;
		else button_english_sub.SetActive ( true ) ;
	}

	public void OnClick ()
	{
		SelectLanguage () ;
	}

	public void SelectLanguage ()
	{
		// Wraps around. With the list EN, X, ZH_CN, Y, clicks give EN, X, Y (ZH_CN is skipped),
		// and then EN again.
		if ( this.language_select >= this.language_amount  )  this.language_select = 0 ;
		Language.SwitchLanguage ( this.language[this.language_select]);
		Stuff.current_language = "" + Language.CurrentLanguage () ;
		this.debug_current_language = Stuff.current_language ;
		this.language_text.text = Language.Get ( "LANGUAGE_NAME" );
		++this.language_select;
		
		Stuff.user_changed_language = true ;
		
		Stuff.language_has_changed = true ;
		Stuff.language_has_changed_mapicons = true ;
		Stuff.language_has_changed_equip = true ;
		Stuff.language_has_changed_missiondescrip = true ;
		Stuff.language_has_changed_dailydescrip = true ;
		
		// The database is rebuilt before the choice is saved to PlayerPrefs.
		_itemDB_init.InitDatabase();
		
		PlayerPrefs.SetString ( "current_language" , Stuff.current_language ) ;
		CheckLanguage () ;
	}
	
	public void CheckLanguage ()
	{
		// Selecting ZH_CN at once moves on to the next entry through a recursive call. The EN
		// check below then runs again for the language that ends up selected.
		if ( Stuff.current_language == "ZH_CN" ) SelectLanguage () ;
		if ( Stuff.current_language == "EN" ) button_english_sub.SetActive ( false ) ;
		else button_english_sub.SetActive ( true ) ;
	}
	
}
