/*
 * Any trigger entry spawns one box and one obstacle, then removes this object after 0.25 s.
 */
using UnityEngine;

public class SwitchBegin : MonoBehaviour {
	void OnTriggerEnter2D(Collider2D target)
	{
		RandomScript.Instance.SpawnBox();
		RandomScriptObstacle.Instance.SpawnBox();
		Destroy(gameObject, 0.25f);
	}
}
