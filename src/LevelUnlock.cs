/*
 * Damage ignores its count: it saves levelTag as unlocked and loads Level.
 */
using UnityEngine;

public class LevelUnlock : MonoBehaviour {

	public string levelTag, Level;

	public void Damage(int damageCount) {

		PlayerPrefs.SetInt (levelTag, 1);
		Application.LoadLevel (Level);

	}

}
