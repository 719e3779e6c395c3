/*
 * Moves this obstacle group vertically at engelHizi each frame and uses it as a pass counter: when
 * passed is set from outside, it raises the global time scale, adds one point and repositions
 * itself through yoluTasi. Each frame it also writes the score and best score to UI texts, keeping
 * the best in PlayerPrefs. At fixed score milestones it swaps the active bgler background and
 * plays a clip.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class engller : MonoBehaviour
{
    public AudioClip[] seslerr;

    public float engelHizi;
    public float score;
    public float bestscore;
    public Text scoreyazi;
    public Text rscoreyazi;
    public Text bestscoreyazi;
    public Text rbest;
  

    /// <summary>
    /// gecisicin sets this when its trigger meets a "gecis"-tagged collider whose root holds this
    /// component. Update handles it once and clears it.
    /// </summary>
    public bool passed;
    public bool Hizart;
    public GameObject[] engelobjeler; 
    public GameObject[] dgobjeler; 
    public GameObject[] bgler;
    
	// Use this for initialization
	void Start () {

        score = 0;

	}
	
	// Update is called once per frame
	void Update () {
        transform.Translate(0, engelHizi * Time.deltaTime, 0);

        if (passed)
        { 
            // Time speeds up by 0.004 per pass for everything on scaled time; starting from 1, 50
            // passes give 1.2.
            Time.timeScale += 0.004f;
            // The method is called by name, so this string must change if yoluTasi is renamed.
            Invoke("yoluTasi",0);
            passed = false;
            score = score + 1;  
          }

        scoreyazi.text = "Score: " + (int)score;
        rscoreyazi.text = "SCORE: " + (int)score;

        bestscoreyazi.text = "BEST SCORE : " + (int)score;

        // GetFloat returns 0 when the key is missing, so on the first run the current score is
        // stored. With 12 stored and a score of 9 the text shows 12; at a score of 12 or more the
        // score itself is written back every frame.
        bestscore = PlayerPrefs.GetFloat("BEST SCORE");

        if (bestscore > score)
        {
            bestscoreyazi.text = "BEST SCORE : " + (int)bestscore;
            rbest.text = "BEST SCORE : " + (int)bestscore;
        }
        else
        {
            bestscore = score;
            PlayerPrefs.SetFloat("BEST SCORE", bestscore);
            bestscoreyazi.text = "BEST SCORE : " + (int)bestscore;
            rbest.text = "BEST SCORE : " + (int)bestscore;
        }

        // Exact float equality works because score only grows by whole steps of 1; a milestone
        // fires once, while its background is not yet shown.
        if (score == 7 && !bgler[0].activeSelf)
        {
            bgler[0].SetActive(true);
            GetComponent<AudioSource>().PlayOneShot(seslerr[0], 1f);
        }
        if (score == 15 && !bgler[1].activeSelf)
        {
            bgler[0].SetActive(false);
            bgler[1].SetActive(true);
            GetComponent<AudioSource>().PlayOneShot(seslerr[1], 1f);

        }
        if (score == 25 && !bgler[2].activeSelf)
        {
            bgler[1].SetActive(false);
            bgler[2].SetActive(true);
            GetComponent<AudioSource>().PlayOneShot(seslerr[2], 1f);

        }
        if (score == 35 && !bgler[3].activeSelf)
        {
            bgler[2].SetActive(false);
            bgler[3].SetActive(true);
            GetComponent<AudioSource>().PlayOneShot(seslerr[3], 1f);

        }
        if (score == 50 && !bgler[4].activeSelf)
        {
            bgler[3].SetActive(false);
            bgler[4].SetActive(true);
            GetComponent<AudioSource>().PlayOneShot(seslerr[4], 1f);

        }
        if (score == 70 && !bgler[5].activeSelf)
        {
            bgler[4].SetActive(false);
            bgler[5].SetActive(true);
            GetComponent<AudioSource>().PlayOneShot(seslerr[5], 1f);

        }
    }
    void yoluTasi()
    {
        // The integer Range excludes its max, so x is one of -3..1; the 12-unit drop is then
        // applied in world space.
        transform.localPosition = new Vector2(UnityEngine.Random.Range(-3, 2), 0);
        transform.position += new Vector3(0, -12, 0);

           // The draw is an integer from 0 to 14. Values 7 and 10-13 activate dgobjeler[4] (5 of
           // 15, one in three), 3 and 5 activate [1], and 4 and 6 activate [2]. Values 1, 2, 14
           // and 8 activate [3], [0], [5] and [6], while 0 or 9 activates nothing. Nothing is
           // deactivated here.
           float random = UnityEngine.Random.Range(0,15);

           if (random == 2)
           {
              dgobjeler[0].SetActive(true);
          
           }
           if (random == 4)
           {
               dgobjeler[2].SetActive(true);
             
           }
           if (random == 6)
           {
               dgobjeler[2].SetActive(true);
             
           }
           if (random == 3)
           {
               dgobjeler[1].SetActive(true);
           }
           if (random == 5)
           {
               dgobjeler[1].SetActive(true);
           }
           if (random == 1)
           {
               dgobjeler[3].SetActive(true);
           }

           if (random == 7) 
           {
               dgobjeler[4].SetActive(true);
           }
           if (random == 10)
           {
               dgobjeler[4].SetActive(true);
           }
           if (random == 11)
           {
               dgobjeler[4].SetActive(true);
           }
           if (random == 12)
           {
               dgobjeler[4].SetActive(true);
           }
           if (random == 13)
           {
               dgobjeler[4].SetActive(true);
           }
           if (random == 14)
           {
               dgobjeler[5].SetActive(true);
           }
           if (random == 8)
           {
               dgobjeler[6].SetActive(true);
           }
         
           
       
    }


}
