/*
 * Runs the reward step after a video ad. A half-second poll hides the ad button when there is no
 * network or when two views have been counted. Update watches the shared ad state and, once a
 * video has started and the step reaches 2, it picks a prize category. It then grants equipment, a
 * gold bar or money, writing straight into the shared Stuff arrays. Last, it shows the result
 * panel and moves the shared step to 4.
 */
using UnityEngine;

[System.Serializable]
public class Video_control_OLD : MonoBehaviour
{
	public GameObject video_ad_panel ;
	public GameObject vungle_button ;
	public GameObject group_ON ;
	public GameObject group_OFF ;
	public int random_selected_item ;
	public int selected_tier ;
	public int equip_select ;
	public UISprite equip_sprite ;
	public UISprite currency_sprite ;
	public UILabel amount_label ;
	public int amount_reward ;
	public GameObject equip_sprite_obj ;
	public GameObject currency_sprite_obj ;
	public UILabel no_video_descrip ;
	public int memory ; //since this is used more than one time in a framily, us a memory variable
	public int memory_money ; //since this is used more than one time in a framily, us a memory variable
	public string network_on ;
	public TapjoySample_ES tapjoy_control ;
	
	
	public void Awake ()
	{
		// If no Tapjoy listener object is found, tapjoy_control stays unset.
		if (GameObject.Find("Tapjoy_Listener_INIT"))
		tapjoy_control = GameObject.Find("Tapjoy_Listener_INIT").GetComponent(typeof(TapjoySample_ES)) as TapjoySample_ES;
	}
	
	public void Start ()
	{
		// Starts after 0.1 s and repeats every 0.5 s for the life of the object.
		InvokeRepeating ( "CheckForVideo" , 0.1f , 0.5f ) ;
	}
	
	public void CheckForVideo ()
	{
		// The reachability enum is turned into its name, so it must match "NotReachable" exactly.
		network_on = "" + Application.internetReachability ;
		
		if ( network_on == "NotReachable" ) 
		{
			vungle_button.SetActive ( false);
 			group_ON.SetActive ( false ) ;
			group_OFF.SetActive ( true ) ;
			no_video_descrip.text = Language.Get ( "ERROR_ERROR" ) + "\n" + Language.Get ( "ERROR_INTERNET" ) ;
		}
		else{
		// This check runs only while a network is reachable, because the no-network message takes
		// precedence.
		if ( Stuff.ad_view_count >= 2 )
		{
			vungle_button.SetActive ( false);
 			group_ON.SetActive ( false ) ;
			group_OFF.SetActive ( true ) ;
			no_video_descrip.text = Language.Get ( "VIDEO_NOVIDEO" ) ;
		}
		}
	}
	
	public void Update ()
	{
		// Clearing video_ad_started first means the prize is picked only once per video, even
		// though Update runs every frame.
		if ( Stuff.vungle_step == 2 && Stuff.video_ad_started )
		{
			Stuff.video_ad_started = false ;
				SelectPrize () ;
		}
	}
	
	public void SelectPrize ()
	{
		Stuff.vungle_step = 3 ;
		
		// The upper bound grows with views this session, so 0 (equipment) and 1 (gold) get rarer
		// while money gets likelier: with 0 views the result is 0..3 (1/4 equipment), and with 3
		// views it is 0..9 (1/10 equipment).
		random_selected_item = Random.Range ( 0 , 4 + ( Stuff.session_video_views * 2 ) ) ; 
		
		Stuff.ad_view_count++ ;
		Stuff.session_video_views++ ;
		// The session count runs 0, 1, 2, 3 and then wraps back to 0.
		if ( Stuff.session_video_views > 3 ) Stuff.session_video_views = 0 ;
		
		AwardPrize () ;
	}
	
	public void AwardPrize ()
	{
		if ( random_selected_item == 0 ) 
		{
		// Tier is 0..3, so tier 0 (one chance in four) draws from items 5..7 unless the provider
		// is 2, and every other case draws from items 0..4.
		selected_tier = Random.Range ( 0 , 4 ) ;
		if ( selected_tier == 0 && Stuff.videoad_provider != 2 ) equip_select = Random.Range ( 5 , 8 ) ;
		else equip_select = Random.Range ( 0 , 5 ) ;
		
		equip_sprite_obj.SetActive ( true ) ;
		currency_sprite_obj.SetActive ( false ) ;
		amount_label.text = "" ;
		
		// Each case adds one to a count slot n and writes count × (n+20) into slot n+20; the
		// sprite is "equ" + (n−2), scaled to 0.8 of its size. For example, with slot 3 at 2, it
		// becomes 3 and slot 23 becomes 69.
		switch ( equip_select ) {
			case 0:
			Stuff.equip[ 3 ] = Stuff.equip[ 3 ] + 1 ;
			Stuff.equip[ 23 ] = Stuff.equip[ 3 ] * 23 ;
			equip_sprite.spriteName = "equ1" ;
			equip_sprite_obj.transform.localScale = new Vector2 ( 330 , 194 ) * 0.8f ;
			
			break;
			case 1:
			Stuff.equip[ 4 ] = Stuff.equip[ 4 ] + 1 ;
			Stuff.equip[ 24 ] = Stuff.equip[ 4 ] * 24 ;
			equip_sprite.spriteName = "equ2" ;
			equip_sprite_obj.transform.localScale = new Vector2 ( 103 , 256 ) * 0.8f ;
			break;
			case 2:
			Stuff.equip[ 5 ] = Stuff.equip[ 5 ] + 1 ;
			Stuff.equip[ 25 ] = Stuff.equip[ 5 ] * 25 ;
			equip_sprite.spriteName = "equ3" ;
			equip_sprite_obj.transform.localScale = new Vector2 ( 172 , 275 ) * 0.8f ;
			break;
			case 3:
			Stuff.equip[ 7 ] = Stuff.equip[ 7 ] + 1 ;
			Stuff.equip[ 27 ] = Stuff.equip[ 7 ] * 27 ;
			equip_sprite.spriteName = "equ5" ;
			equip_sprite_obj.transform.localScale = new Vector2 ( 284 , 165 ) * 0.8f ;
			break;
			case 4:
			Stuff.equip[ 9 ] = Stuff.equip[ 9 ] + 1 ;
			Stuff.equip[ 29 ] = Stuff.equip[ 9 ] * 29 ;
			equip_sprite.spriteName = "equ7" ;
			equip_sprite_obj.transform.localScale = new Vector2 ( 216 , 318 ) * 0.8f ;
			break;
			case 5:
			Stuff.equip[ 6 ] = Stuff.equip[ 6 ] + 1 ;
			Stuff.equip[ 26 ] = Stuff.equip[ 6 ] * 26 ;
			equip_sprite.spriteName = "equ4" ;
			equip_sprite_obj.transform.localScale = new Vector2 ( 356 , 158 ) * 0.8f ;
			break;
			case 6:
			Stuff.equip[ 10 ] = Stuff.equip[ 10 ] + 1 ;
			Stuff.equip[ 30 ] = Stuff.equip[ 10 ] * 30 ;
			equip_sprite.spriteName = "equ8" ;
			equip_sprite_obj.transform.localScale = new Vector2 ( 216 , 318 ) * 0.8f ;
			break;
			case 7:
			Stuff.equip[ 8 ] = Stuff.equip[ 8 ] + 1 ;
			Stuff.equip[ 28 ] = Stuff.equip[ 8 ] * 28 ;
			equip_sprite.spriteName = "equ6" ;
			equip_sprite_obj.transform.localScale = new Vector2 ( 387 , 138 ) * 0.8f ;
			break;
			}
		} 
		else if ( random_selected_item == 1 )
		{
			equip_sprite_obj.SetActive ( false ) ;
			currency_sprite_obj.SetActive ( true ) ;
			currency_sprite.spriteName = "gold_bars_icon_A" ;
			amount_reward = 1 ;
			if ( amount_reward > 1) amount_reward = 1 ;
			amount_label.text = "" + amount_reward ;
			
			// Two slots keep the same gold value in different forms: bin[10] holds value×13+2763
			// and bin[7] holds (value+1457)×6. Each is rebuilt from the other, so the old bin[7]
			// is saved before it is overwritten. With value 10 and a reward of 1, bin[7] goes from
			// 8802 to 8808 and bin[10] from 2893 to 2906.
			memory = Stuff.mg_bin_array[ 7 ] ;
			Stuff.mg_player_array[ 11 ] = ( Stuff.mg_bin_array[ 10 ] - 2763 ) / 13 + amount_reward ;
			Stuff.mg_bin_array[ 7 ] = ( ( Stuff.mg_bin_array[ 10 ] - 2763 ) / 13 + amount_reward + 1457 ) * 6 ;
			Stuff.mg_bin_array[ 10 ] = ( ( memory / 6 ) - 1457 + amount_reward ) * 13 + 2763 ;
		}
		else 
		{
			equip_sprite_obj.SetActive ( false ) ;
			currency_sprite_obj.SetActive ( true ) ;
			currency_sprite.spriteName = "money_icon_A" ;
			// Integer Random.Range excludes the upper bound: at level 5 it gives 20..29, which
			// makes 200..290. At level 1 it gives 40..50, which the floor raises to 75.
			amount_reward = 10 * UnityEngine.Random.Range(Stuff.player_level * 4, Stuff.player_level * 6);
			if ( amount_reward > 2000) amount_reward = 2000 ;
			if ( amount_reward < 75 ) amount_reward = 75 ;
			amount_label.text = "" + amount_reward ;
			
			// The same pairing is used for money, with bin[5] = value×7+15987 and bin[4] =
			// (value+1283)×9, so the old bin[4] is saved first.
			memory_money = Stuff.mg_bin_array[ 4 ] ;
			Stuff.mg_player_array[ 10 ] = ( Stuff.mg_bin_array[ 5 ] - 15987 ) / 7 + amount_reward ;
			Stuff.mg_bin_array[ 4 ] = ( ( Stuff.mg_bin_array[ 5 ] - 15987 ) / 7 + amount_reward + 1283 ) * 9 ;
			Stuff.mg_bin_array[ 5 ] = ( ( memory_money / 9 ) - 1283 + amount_reward ) * 7 + 15987 ;
		}
		
		// Brings the result panel in front, then plays this object's AudioSource.
		video_ad_panel.transform.localPosition = new Vector3 ( 0 , 0 , -45 ) ;
		 
		audio.Play();
		Stuff.vungle_step = 4 ;
	}
	
}
