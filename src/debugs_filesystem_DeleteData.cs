using UnityEngine;

[System.Serializable]
public class debugs_filesystem_DeleteData : MonoBehaviour
{
	/// <summary>
	/// This is the NGUI click handler. It removes only the saved game, "data_ES2", and leaves
	/// "backupData" in place.
	/// </summary>
	public virtual void OnClick ()
	{
		if (PlayerPrefs.HasKey("data_ES2"))
			PlayerPrefs.DeleteKey("data_ES2");
	}
}
