using UnityEngine;

/// <summary>
/// Spawns obstacles like RandomScript but picks only indexes 0 to RandomLimit minus one, so
/// RandomLimit must not exceed Prefab0's length.
/// </summary>
public class RandomScriptObstacle : MonoBehaviour {
	public static RandomScriptObstacle Instance;
	public GameObject[] Prefab0;
	public GameObject CurrentPrefab;
    public int RandomLimit;

	// Use this for initialization
	void Start () {
		Instance = this;
	}
	
	public void SpawnBox()
	{
		int Randometer = Random.Range (0, RandomLimit);
		print (Randometer);
		CurrentPrefab=(GameObject)Instantiate(Prefab0[Randometer],CurrentPrefab.transform.GetChild(0).transform.GetChild(0).position,Quaternion.identity);
	}

}
