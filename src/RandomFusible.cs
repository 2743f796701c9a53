/*
 * Activates minFusibles distinct fuses, picked at random from the fuses array.
 */
using UnityEngine;
using System.Collections.Generic;

public class RandomFusible : MonoBehaviour {

	public Fusible[] fusibles;

	public List<Fusible> listFusibles;

	private MasterScript master;
	void Awake()
	{
		master = FindObjectOfType(typeof(MasterScript)) as MasterScript;

		int listNumber=0;
		listFusibles = new List<Fusible>();
		
		foreach(Fusible f in fusibles)
		{
			listFusibles.Add(f);
		}

		for(int i=0 ; i<master.minFusibles ; i++)
		{
			listNumber = Random.Range(0,listFusibles.Count);
			listFusibles[listNumber].gameObject.SetActive(true);
			// Removing each pick keeps the fuses distinct. The array needs at least minFusibles
			// entries, for example three.
			listFusibles.RemoveAt(listNumber);
		}
	}
}
