using UnityEngine;

/// <summary>
/// Fly must be called from outside, since Update does nothing.
/// </summary>
public class Bird :MonoBehaviour
{
    public float birdSpeed;
  
		    
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
    public void Fly()
    {
        transform.Translate(0, birdSpeed * Time.deltaTime, 0);
    }
    /// <summary>
    /// Touching an object tagged "at" stops the bird and enables the shield on a PlayerController
    /// on this same object.
    /// </summary>
    void OnTriggerEnter2D(Collider2D nesne)
    {
        if (nesne.gameObject.tag == "at")
        {
            birdSpeed = 0;
            GetComponent<PlayerController>().shieldEnabled = true;
        }
    }
    

    
    
  
}
