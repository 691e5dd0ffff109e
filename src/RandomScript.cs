/*
 * Spawns a randomly chosen prefab at the grandchild position of the last spawned one, so each new
 * piece chains onto the previous.
 */
using UnityEngine;

public class RandomScript : MonoBehaviour {
	public static RandomScript Instance;
	public GameObject[] Prefab0;
	public GameObject CurrentPrefab;


	// Use this for initialization
	void Start () {
		Instance = this;
	}
	
	public void SpawnBox()
	{
		int Randometer = Random.Range (0, Prefab0.Length);
		CurrentPrefab=(GameObject)Instantiate(Prefab0[Randometer],CurrentPrefab.transform.GetChild(0).transform.GetChild(0).position,Quaternion.identity);

	}


		
	}
