/*
 * Drives the player object: it reads on-screen button flags and the horizontal axis to push a
 * Rigidbody2D sideways, adds gold from tagged collisions, and swaps its sprite as gold rises.
 * Collision handlers use the tag of whatever was hit to respawn pickups at a random x, play a clip
 * from sesler and toggle entries of objeler, so the inspector order of both arrays is part of the
 * contract. Time.timeScale is shared global state: Start sets it to 0, baslat and Play set it to
 * 1, and pause or a "bitir" hit set it back to 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayerController : MonoBehaviour
{
    public AudioClip[] sesler;
    public float speed;
    Rigidbody2D agirlik;
    public GameObject[] objeler;

    public bool pressed;
    public bool Rpressed;

    /// <summary>
    /// Bird sets this when it enters an "at" trigger; once it is true, Update keeps the
    /// CircleCollider2D on.
    /// </summary>
    public bool shieldEnabled;

    public Text goldText;
    public Text goldUpperText;
    public float gold;
    SpriteRenderer sr;

    public Sprite[] sprites;
    Rigidbody2D rb;

	// Use this for initialization
	void Start () {

        agirlik = GetComponent<Rigidbody2D>();
        // The game starts frozen: physics steps and deltaTime-based movement stay still until
        // baslat or Play sets the scale to 1.
        Time.timeScale = 0f;
        gold = 0;
        sr = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
        // This runs every frame while the flag holds, so it also undoes the collider disable made
        // by GhostWindow within a frame.
        if (shieldEnabled == true)
        {
            GetComponent<CircleCollider2D>().enabled = true;

        }
        // Button movement applies both a force and a direct Translate; the force acts on physics
        // steps, while the Translate moves speed × deltaTime units each frame.
        if (pressed)
        {
            agirlik.AddForce(Vector2.left * speed);
            transform.Translate(-speed * Time.deltaTime, 0, 0);

        }
        if (Rpressed)
        {
            agirlik.AddForce(Vector2.right * speed);
            transform.Translate(speed * Time.deltaTime, 0, 0);

        }
        goldText.text = "gold: " + (int)gold;
        goldUpperText.text = "GOLD: " + (int)gold;
       
        // Bounds are exclusive and gold grows only in steps of 5 or 20 from 0. For example, gold
        // 175 passes 169 < 175 < 299 and shows sprites[1]. Below 70, or from 800 up, no branch
        // runs and the last sprite stays.
        if (gold > 69 && gold < 169)
        {
            sr.sprite = sprites[0];

        }
        if (gold > 169 && gold < 299 )
        {
            sr.sprite = sprites[1];

        }
        if (gold > 299 && gold < 399)
        {
            sr.sprite = sprites[2];

        }
        if (gold > 399 && gold < 499)
        {
            sr.sprite = sprites[3];

        }
        if (gold > 499 && gold < 599)
        {
            sr.sprite = sprites[4];

        }
        if (gold > 599 && gold < 699)
        {
            sr.sprite = sprites[5];

        }
        if (gold > 699 && gold < 799)
        {
            sr.sprite = sprites[6];

        }
      
	}
    /// <summary>
    /// Input.GetAxis returns -1..1 and is scaled by speed, so while StopSteering holds speed at 0
    /// this push stops too.
    /// </summary>
    void FixedUpdate()
    {
        float move = Input.GetAxis("Horizontal");

        agirlik.AddForce(Vector3.right * move * speed);
        
    }
    public void saggiton()
    {
        Rpressed = true;
    }
    public void saggitdown()
    {
        Rpressed = false;
    }
    public void solgiton()
    {
        pressed = true;
    }
    public void solgitdown()
    {
        pressed = false;

    }
    
    /// <summary>
    /// pause and Play set the same three objeler slots to opposite states, so any change to one
    /// must be matched in the other.
    /// </summary>
    public void pause()
    {
        Time.timeScale = 0f;
        objeler[10].SetActive(false);
        objeler[11].SetActive(true);

        objeler[15].SetActive(true);
    }
    public void Play()
    {
        Time.timeScale = 1f;
        objeler[11].SetActive(false);
        objeler[10].SetActive(true);

        objeler[15].SetActive(false);
    }
    public void baslat()
    {
        GetComponent<AudioSource>().PlayOneShot(sesler[0], 1f);
        Time.timeScale = 1f;
        objeler[16].SetActive(false);
        objeler[17].SetActive(false);
        objeler[18].SetActive(false);
        objeler[19].SetActive(true);
        objeler[20].SetActive(true);
        objeler[10].SetActive(true);
    }

    /// <summary>
    /// Each branch tests the tag on its own, and a collider has one tag, so at most one branch runs
    /// per contact.
    /// </summary>
    void OnCollisionEnter2D(Collision2D nesne)
    {
        if (nesne.gameObject.tag == "bitir")
        {
            GetComponent<AudioSource>().PlayOneShot(sesler[2], .3f);
            Time.timeScale = 0f;
            objeler[5].SetActive(true);
            objeler[11].SetActive(false);
            objeler[10].SetActive(false);

            objeler[19].SetActive(false);
            objeler[20].SetActive(false);
           
        }
        if (nesne.gameObject.tag == "ghost")
        {                                
            // The ghost pickup is moved to a random x in [-2.5, 2.5] and hidden, and slot 3 is
            // shown until hayaletmod hides it.
            objeler[2].transform.position = new Vector2(UnityEngine.Random.Range(-2.5f, 2.5f),-5.35f);
            objeler[2].SetActive(false);
            objeler[3].SetActive(true);

            GetComponent<AudioSource>().PlayOneShot(sesler[1], .5f);
        }
        if (nesne.gameObject.tag == "sagadeg")
        {
            transform.position += new Vector3(-7, .5f, 0);
        }
        if (nesne.gameObject.tag == "soladeg")
        {
            transform.position += new Vector3(7, .5f, 0);
        }
        if (nesne.gameObject.tag == "altadeg")
        {
            transform.position = new Vector2(0,-5.22f);
        }
        // Coins add 5 gold and "goldbars" adds 20; the "goldbar" branch only recycles slot 5 and
        // adds nothing.
        if (nesne.gameObject.tag == "coin")
        {
            objeler[6].transform.position = new Vector2(UnityEngine.Random.Range(-2.5f, 2.5f), -5.64f);
            objeler[6].SetActive(false);
            gold = gold + 5;
            GetComponent<AudioSource>().PlayOneShot(sesler[7], 1f);

        }
        if (nesne.gameObject.tag == "coin2")
        {
            objeler[7].transform.position = new Vector2(UnityEngine.Random.Range(-2.5f, 2.5f), -5.64f);
            objeler[7].SetActive(false);
            gold = gold + 5;
            GetComponent<AudioSource>().PlayOneShot(sesler[7],1f);


        }
        if (nesne.gameObject.tag == "goldbar")
        {
            objeler[5].transform.position = new Vector2(UnityEngine.Random.Range(-2.5f, 2.5f), -5.64f);
            objeler[5].SetActive(false);
            
        }
        if (nesne.gameObject.tag == "goldbars")
        {
            objeler[4].transform.position = new Vector2(UnityEngine.Random.Range(-2.5f, 2.5f), -5.64f);
            objeler[4].SetActive(false);
            gold = gold + 20;
            GetComponent<AudioSource>().PlayOneShot(sesler[3], 1f);

            
        }
        if (nesne.gameObject.tag == "duvar") 
        {
            GetComponent<AudioSource>().PlayOneShot(sesler[4], 1f);

        }
        if (nesne.gameObject.tag == "kot")
        {
            StartCoroutine(StopSteering());
            objeler[21].transform.position = new Vector2(UnityEngine.Random.Range(-2.5f, 2.5f), -5.64f);
            objeler[21].SetActive(false);
            GetComponent<AudioSource>().PlayOneShot(sesler[5], 0.7f);
           
        }
        if (nesne.gameObject.tag == "kot2")
        {
            StartCoroutine(StopSteering());
            objeler[22].transform.position = new Vector2(UnityEngine.Random.Range(-2.5f, 2.5f), -5.64f);
            objeler[22].SetActive(false);
            GetComponent<AudioSource>().PlayOneShot(sesler[5], 0.7f);

        }

    }
    IEnumerator GhostWindow()
    {


        GetComponent<CircleCollider2D>().enabled = false;
        yield return new WaitForSeconds(0.5f);
        GetComponent<CircleCollider2D>().enabled = true;
        GetComponent<AudioSource>().PlayOneShot(sesler[6], 1f);

    }
    IEnumerator StopSteering()
    {


        // WaitForSeconds uses scaled time, so at timeScale 1.2 the 2 s wait lasts about 1.67 real
        // seconds. Afterwards speed becomes 3 whatever it was before, and each hit starts its own
        // coroutine.
        speed = 0;
        yield return new WaitForSeconds(2f);
        speed = 3;

    }


    public void hayaletmod()
    {
        // Hides slot 3, which the "ghost" collision showed, as the collider window starts.
        StartCoroutine(GhostWindow());
        objeler[3].SetActive(false);

        
    }
 
  
    public void replay()
    {
        // Reloading the current scene restores every field to its scene value, and Start then sets
        // the time scale to 0 again.
        Application.LoadLevel(Application.loadedLevel);

    }
    public void cikis()
    {
        Application.Quit();
    }
    public void rules()
    {
        objeler[23].SetActive(true);
        objeler[24].SetActive(true);
    }
    public void rulesgeri()
    {
        objeler[23].SetActive(false);
        objeler[24].SetActive(false);
    }
   
    
}
