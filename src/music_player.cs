/*
 * A music controller that survives scene loads and, every 0.33 s, checks the scene name and Stuff
 * flags to pick, restart or swap the clip on this AudioSource. Start picks the opening clip from
 * whether the data_ES2 key exists. FreqInvoke plays the war-map song on war_map, title_screen and
 * tutorial, switches listed level scenes to a random game song, and restores the war-map song
 * after a failed mission. The first poll after a mission ends plays the complete clip
 * (PlayMissionComplete) or, when it failed, the war-map song (PlayMissionFailed); a level's new
 * game song clears end_mission for the next mission.
 */
using UnityEngine;

[System.Serializable]
public class music_player : MonoBehaviour {

	public AudioClip[] game_songs = new AudioClip[2];
	public int select, last_song_selected;
	public AudioClip warmap_song, mission_complete_song, battle_sounds;
	public bool end_mission, tutorial_checked;
	public string loadedLevelName;
	

	public virtual void Awake()
	{
		// Staying alive across loads is what lets FreqInvoke follow scene changes by name.
		DontDestroyOnLoad (this);
		// Without a saved value, the current Stuff.volume_music_INT is kept.
		if(PlayerPrefs.HasKey("volume_music_INT")) Stuff.volume_music_INT = PlayerPrefs.GetInt("volume_music_INT");
		Stuff.volume_music = Stuff.volume_music_INT;
		InvokeRepeating("FreqInvoke",.1f, .33f);
	}	
	
	public virtual void Start()
	{
		if(PlayerPrefs.HasKey ("data_ES2"))
		{
			// With a save present, the clip is only assigned here; FreqInvoke starts it once the
			// scene is war_map or title_screen.
			audio.clip = warmap_song;
			audio.loop = true;
		}
		else
		{
			// With no save, battle_sounds loops at once, and the title_screen branch will not
			// replace it while it is the clip.
			audio.clip = battle_sounds;
			audio.loop = true;
			audio.volume = Stuff.volume_music * 1;
			audio.Play();
		}
	}
		
	public virtual void FreqInvoke()
	{
		loadedLevelName = Application.loadedLevelName;
		if(Stuff.mission_complete || Stuff.mission_failed)
		{
			if(audio.clip != mission_complete_song || audio.clip != warmap_song)
			{
				if(!end_mission)
				{
				    end_mission = true;
				    if(Stuff.mission_complete) PlayMissionComplete(); else PlayMissionFailed();
				}
			}					
		}
		
		
		// exit_mission is consumed here, so the war-map song restarts only once per exit, and
		// never while an ad is showing.
		if(loadedLevelName == "war_map" && Stuff.exit_mission && !Stuff.ad_showing)
		{
		    Stuff.exit_mission = false;
		    audio.Stop();
	   	    audio.loop = true;
		    audio.volume = Stuff.volume_music * 1;
		    audio.clip = warmap_song;
		    audio.Play();
		}
		
		// Restarts war-map music whenever nothing is playing on the war map, also clearing
		// mission_complete and end_mission.
		if(loadedLevelName == "war_map" && !audio.isPlaying && !Stuff.ad_showing)
		{
		    Stuff.mission_complete = false;
			end_mission = false;
		    audio.loop = true;
		    audio.volume = Stuff.volume_music * 1;
		    audio.clip = warmap_song;
		    audio.Play();
		}
		
		if(loadedLevelName == "mission_end")
		{
			if(audio.clip != warmap_song || !audio.isPlaying)
			{
			   // On mission_end, only a failed mission switches to the war-map song here.
			   if(Stuff.mission_failed)
			   {
				  end_mission = false;
			      audio.Stop();
		          audio.volume = Stuff.volume_music * 1;
		          audio.clip = warmap_song;
		          audio.Play();			
			   }
			}
		}
		
		// A listed level still holding the war-map or mission-complete clip is switched to a
		// random game song at half volume. After that the clip no longer matches, so this branch
		// stops firing.
		if(audio.clip == warmap_song || audio.clip == mission_complete_song)
		{
			if(!Stuff.mission_complete && !Stuff.mission_failed && !Stuff.paused)
			{
				if
				(
				    loadedLevelName == "afghan_cam1_level"
				    || loadedLevelName == "indenv_cam1_level"
				    || loadedLevelName == "postapo_cam1_level"
				    || loadedLevelName == "postapo_cam2_level"
				    || loadedLevelName == "postapo_cam4_level"
				    || loadedLevelName == "rockspack_cam1_level"
				    || loadedLevelName == "scifi_cam1_level"
				    || loadedLevelName == "scifi_cam2_level"
				)
			    {
					audio.Stop();
					// Redraws until the index differs from the last one, so game_songs needs at
					// least two entries for this to end. With two songs and last_song_selected 0,
					// it picks 1.
					while(true)
					{	
					   select = Random.Range(0, game_songs.Length);
					   if(select != last_song_selected)
					   {
					   	   break;					 
			  		   }	
					}
			 	    last_song_selected = select;
			 	    end_mission = false;
				    audio.clip = game_songs[select];	
					audio.volume = Stuff.volume_music * 0.5f;
				    audio.Play();
				}
			}
		}
		
		if(!audio.isPlaying && !Stuff.mission_complete && !Stuff.mission_failed && !Stuff.paused)
			{
				if
				(
				    loadedLevelName == "afghan_cam1_level"
				    || loadedLevelName == "indenv_cam1_level"
				    || loadedLevelName == "postapo_cam1_level"
				    || loadedLevelName == "postapo_cam2_level"
				    || loadedLevelName == "postapo_cam4_level"
				    || loadedLevelName == "rockspack_cam1_level"
				    || loadedLevelName == "scifi_cam1_level"
				    || loadedLevelName == "scifi_cam2_level"
				)
			    {
					audio.Stop();
			 	    // Replays the most recently chosen song rather than drawing a new one.
			 	    audio.clip = game_songs[select];	
					audio.volume = Stuff.volume_music * 0.5f;
				    audio.Play();
				}
			}
		
		if(loadedLevelName == "title_screen" && !audio.isPlaying && audio.clip != battle_sounds)
		{
			audio.loop = true;
		    audio.volume = Stuff.volume_music * 1;
		    audio.clip = warmap_song;
		    audio.Play();
		}
		
		if(loadedLevelName == "tutorial" && !Stuff.paused)
		{
			// Volume is set to a fixed 0.5, not scaled by Stuff.volume_music.
			if(audio.volume != 0.5f) audio.volume = 0.5f;
			if(!audio.isPlaying)
			{
		        audio.loop = true;
		        audio.clip = warmap_song;
		        audio.Play();
			}
		}
	
	}
	
	
	/// <summary>
	/// Plays once with loop off; when it ends on war_map, FreqInvoke replaces it with the war-map
	/// song.
	/// </summary>
	public virtual void PlayMissionComplete() 
	{
			audio.Stop();
			audio.clip = mission_complete_song;
			audio.volume = Stuff.volume_music * 1;
		    audio.loop = false;
			audio.Play();
		
	}
	
	/// <summary>
	/// Leaves loop as it was and restarts the war-map song at full music volume.
	/// </summary>
	public virtual void PlayMissionFailed()
	{
			audio.Stop();
		    audio.volume = Stuff.volume_music * 1;
		    audio.clip = warmap_song;
		    audio.Play();
	}
}
