using UnityEngine;

[System.Serializable]
public class debugs_filesystem_DeleteData : MonoBehaviour
{
	/// <summary>
	/// This is the NGUI click handler. It removes only "data_ES" and leaves "backupData" in place.
	/// </summary>
	public virtual void OnClick ()
	{
		if (PlayerPrefs.HasKey("data_ES"))
			PlayerPrefs.DeleteKey("data_ES");
	}

	public virtual void Main ()
	{
	}
}
