using UnityEngine;

public class gecisicin : MonoBehaviour
{
		    
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}  
	  		  private void OnTriggerEnter2D(Collider2D nesne)
		{
        // The gate marker sits under the obstacle row's root, which must carry engller; passed is
        // consumed on that row's next Update.
        if (nesne.gameObject.tag == "gecis")
        {
            nesne.gameObject.transform.root.gameObject.GetComponent<engller>().passed =  true;
        } 
    }
}
