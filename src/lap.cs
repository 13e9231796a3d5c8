/*
 * Counts laps for its object from trigger hits on AllTracks colliders whose name, before any
 * underscore, is WaypointFirst, updating the lap text and reactivating the Perks children. incOnce
 * allows one count per pass and only a WaypointLast hit sets it again. After the third lap, the
 * next WaypointFirst hit ends the race through GameController.GameOver. In time mode there is no
 * lap text, and reaching lap 2 without lose set to "yes" calls InTime, which adds 2500 to
 * TotalEarning and shows canvas child 17 after 3 seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class lap : MonoBehaviour {
    Text lapText;
    /// <summary>
    /// Laps counted so far, from 0 up to 3; the first WaypointFirst hit makes it 1.
    /// </summary>
    public int numb=0;
    GameObject dumycam;
    GameObject canva;
    Transform tempperk;
    void Start () {
        dumycam = GameObject.Find("Main Camera");
        canva = GameObject.Find("Canvas");
        tempperk = GameObject.Find("Perks").transform;
        if (PlayerPrefs.GetString("RaceType") == "time")
        {
        }
        else
        {
            lapText = GameObject.Find("lapText").GetComponent<Text>();
        }
	}

    /// <summary>
    /// Cleared when a lap counts or the race ends, so staying in or re-entering the first waypoint
    /// adds nothing until a WaypointLast trigger is hit.
    /// </summary>
    bool incOnce = true;
    System.Collections.Generic.List<string> tempname = new System.Collections.Generic.List<string>();
    void OnTriggerEnter(Collider other)
    {
        bool perk = true;
        if (other.transform.root.name == "AllTracks")
        {
            string[] dum = other.transform.name.Split('_');
            if (dum[0] == "WaypointFirst")
            {
                // Example: with numb 2 this makes 3 and shows "3/3"; the next armed hit, with numb
                // 3, takes the finish branch below.
                if (incOnce && numb < 3)
                {
                    incOnce = false;

                    numb++;
                    if (PlayerPrefs.GetString("RaceType") == "time")
                    {
                    }
                    else
                    {
                        lapText.text = numb.ToString() + "/3";
                    }
                    if (PlayerPrefs.GetString("RaceType") == "time" && numb == 2 && PlayerPrefs.GetString("lose") != "yes")
                        InTime();

                    // Every child under Perks is switched back on each time a lap counts.
                    for (int z = 0; z < tempperk.childCount; z++)
                    {
                        tempperk.GetChild(z).gameObject.SetActive(true);
                    }

                }
                else if(incOnce && numb == 3)
                {
                    incOnce = false;
                    // Hides the first 12 children of Canvas.
                    for (int j = 0; j < 12; j++)
                    {
                        canva.transform.GetChild(j).gameObject.SetActive(false);
                    }
                    dumycam.SetActive(true);
                    dumycam.GetComponent<SmoothFollow>().go = false;
                    dumycam.GetComponent<SmoothFollow>().target = null;
                    // Time.time counts from application start, while the GameOver figures below
                    // use time since the level loaded.
                    PlayerPrefs.SetInt("totalTime", (int)Time.time);



                    // For example, 125 s gives minu 2 and secon 5, and GameOver receives 2 and 5.
                    int gameLast = (int)Time.timeSinceLevelLoad;
                    int minu = gameLast/60;
                    int secon = gameLast%60;

                    GameObject.Find("GameController").GetComponent<GameController>().GameOver(minu, secon);
                   

                }
            }else if(dum[0] == "WaypointLast")
            {
                incOnce = true;
            }
        }
    }
    void InTime()
    {
        GameObject temp = GameObject.Find("UIController");
        // gunCam is called only when changeCam is false.
        if (!temp.GetComponent<fire>().changeCam) 
        {
            temp.GetComponent<fire>().gunCam();
        }
        GameObject cam = GameObject.Find("Main Camera");
        cam.GetComponent<SmoothFollow>().go = false;
        cam.GetComponent<SmoothFollow>().target = null;
        for (int j = 0; j < 12; j++)
        {
            canva.transform.GetChild(j).gameObject.SetActive(false);
        }
        canva.transform.GetChild(11).gameObject.SetActive(false);
        // The text of child 17 is set now, but the panel itself is shown only after the 3-second
        // wait in surv1.
        canva.transform.GetChild(17).GetChild(0).GetChild(0).GetComponent<Text>().text = "$2500";
        PlayerPrefs.SetInt("TotalEarning", PlayerPrefs.GetInt("TotalEarning") + 2500);
        StartCoroutine(surv1());
    }
    IEnumerator surv1()
    {
        yield return new WaitForSeconds(3);
        canva.transform.GetChild(17).gameObject.SetActive(true);
        // Goes up by one each time the panel appears.
        PlayerPrefs.SetInt("counterForAds", PlayerPrefs.GetInt("counterForAds") + 1);
        if (PlayerPrefs.GetInt("counterForAds") % 3 == 0)
        {
        }

    }
}
