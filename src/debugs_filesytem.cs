using UnityEngine;

[System.Serializable]
public class debugs_filesytem : MonoBehaviour
{
	public UILabel label;

	public virtual void Start ()
	{
		label = ((GetComponent(typeof(UILabel))) as UILabel);
	}

	public virtual void Update ()
	{
		// Every frame, shows whether the saved game ("data_ES2") and "backupData" PlayerPrefs keys
		// exist, plus the store category and Stuff.debug.
		label.text = "Local Data Available: " + PlayerPrefs.HasKey("data_ES2") + "      Backup Data Available: " + PlayerPrefs.HasKey("backupData") + "\nStuff.store_category:  " + Stuff.store_category + "\n\nStuff.debug: " + Stuff.debug;
	}
}
