/*
 * Singleton that spawns the two failure particle systems at a given point; each spawned copy
 * destroys itself after its start lifetime.
 */
using UnityEngine;

//SpecialEffectsHelper מטפל בכל אפקט מרגש שיכול לקרות במשחק

public class SpecialEffectsHelper : MonoBehaviour
{

	public static SpecialEffectsHelper Instance; 
    public ParticleSystem FailEffect;
    public ParticleSystem FailEffect2;

	
	void Awake()
    {
        // Duplicates only log; the last one to wake becomes Instance.
        if(Instance != null)
        {
            Debug.LogError("Multiple instances of SpecialEffectsHelper!");
        }

        Instance = this;
    }
	

	public void Explosion(Vector3 position)
	{
        instantiate(FailEffect, position);
        instantiate(FailEffect2, position);
    }


    private ParticleSystem instantiate(ParticleSystem prefab, Vector3 position)
    {
        ParticleSystem newParticleSystem = Instantiate(prefab, position , Quaternion.identity) as ParticleSystem; 

        // Removes the whole GameObject startLifetime seconds after it is spawned.
        Destroy(newParticleSystem.gameObject, newParticleSystem.startLifetime);
	
	    return newParticleSystem;
	}
}
