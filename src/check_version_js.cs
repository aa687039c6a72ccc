using UnityEngine;
using System.Collections;

public class check_version_js : MonoBehaviour
{
	public GameObject panel_update;

	public void Start () 
	{
		panel_update = gameObject;
		
		InvokeRepeating("CheckTagMan", 0, 0.1f);
		
		StartCoroutine(CheckforUpdates());
	}
	
	public void CheckTagMan()
	{
		if(TagMan.current_version == 100){TagMan.current_version = (int)GTM_Singleton<TagManagerObject>.Instance.GetLong("current_version");} //reads once for update
	}
	
	public IEnumerator CheckforUpdates()
	{
		yield return new WaitForSeconds(1); //make sure this happens last
		if(TagMan.current_version > TagMan.this_version)
		{
			panel_update.transform.localPosition = new Vector3(0, 0, -10);
		}
		else
		{
			panel_update.transform.localPosition = new Vector3(2000, 0, -10);
		}
		
		//extra sweet spot fake data send-off to make sure TGM gets a couple pieces for data at least
		
	Track.TagManValue("TagMan:current_version", TagMan.current_version);
	
	}
}
