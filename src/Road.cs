using UnityEngine;

/// <summary>
/// No behaviour; the component can serve as a marker on scene objects.
/// </summary>
public class Road : MonoBehaviour
{
		    
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}  
	  		  
}
