using UnityEngine;

[System.Serializable]
public class defend_enemy_direction : MonoBehaviour
{
	/// <summary>
	/// defend_change_direction triggers write this when the enemy passes through them.
	/// </summary>
	public string direction;
}
