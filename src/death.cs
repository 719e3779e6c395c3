/*
 * Recycles objects that reach this collider: for each known tag it moves the matching objelerr
 * entry to a random x in [-2.5, 2.5] at y -5.64 and deactivates it. Nothing is scored or played
 * here.
 */
using System;
using UnityEngine;

public class death : MonoBehaviour
{
    /// <summary>
    /// Slots are filled in the inspector, and indices 0 to 6 must all exist or a matching hit
    /// throws.
    /// </summary>
    public GameObject[] objelerr;

		    
	// Use this for initialization
	void Start () {
    

	}
	
	// Update is called once per frame
	void Update () {

	}  
    private void OnCollisionEnter2D(Collision2D nesne)
    {
        // The index does not follow the branch order: coin 0, coin2 1, goldbars 2, ghost 3, duvar
        // 4, kot 5, kot2 6. A "goldbar" hit is not handled.
        if (nesne.gameObject.tag == "coin")
        {
            objelerr[0].transform.position = new Vector2(UnityEngine.Random.Range(-2.5f, 2.5f), -5.64f);
            objelerr[0].SetActive(false);
        }
            if (nesne.gameObject.tag == "coin2")
            {
                objelerr[1].transform.position = new Vector2(UnityEngine.Random.Range(-2.5f, 2.5f), -5.64f);
                objelerr[1].SetActive(false);
            }
            if (nesne.gameObject.tag == "ghost")
            {
                objelerr[3].transform.position = new Vector2(UnityEngine.Random.Range(-2.5f, 2.5f), -5.64f);
                objelerr[3].SetActive(false);
            }
            if (nesne.gameObject.tag == "goldbars")
            {
                objelerr[2].transform.position = new Vector2(UnityEngine.Random.Range(-2.5f, 2.5f), -5.64f);
                objelerr[2].SetActive(false);
            }
            if (nesne.gameObject.tag == "duvar")
            {
                objelerr[4].transform.position = new Vector2(UnityEngine.Random.Range(-2.5f, 2.5f), -5.64f);
                objelerr[4].SetActive(false);
            }
            if (nesne.gameObject.tag == "kot")
            {
                objelerr[5].transform.position = new Vector2(UnityEngine.Random.Range(-2.5f, 2.5f), -5.64f);
                objelerr[5].SetActive(false);
            }
            if (nesne.gameObject.tag == "kot2")
            {
                objelerr[6].transform.position = new Vector2(UnityEngine.Random.Range(-2.5f, 2.5f), -5.64f);
                objelerr[6].SetActive(false);
            }
    }
}
