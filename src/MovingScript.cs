/*
 * Drives one sized mover that either chases a target or shuttles between two anchor objects, and
 * resolves size-based collisions. Start stores a random integer from 0 to 64 in PlayerPrefs under
 * the object's name, and each Update reads it back to pick a scale and chase speed. Contacts with
 * another MovingScript or a Player-tagged object compare y scales. The smaller one is hidden with
 * its parent and revived five seconds later, except that a Player contact where the target is
 * smaller ends the game. Scores travel through the PlayerPrefs keys kills, eatvalue, lasteatvalue
 * and besteatvalue.
 */
using UnityEngine;

public class MovingScript : MonoBehaviour {  

    public GameObject redpar;
    public GameObject target;
    public GameObject targetsmallone;
    public GameObject targetsmalltwo;
    public GameObject parent;
    public GameObject parentone;
    public GameObject parenttwo;
    public float moveSpeed = 10;
    public float turnSpeed = 50;
    /// <summary>
    /// Chase lerp multiplier; only the size bands below 11 rewrite it, so larger values keep the
    /// last one set.
    /// </summary>
    float myspeed = 1.1f;
    public float spinnersizevalue = 0f;
    /// <summary>
    /// True while within 25 units of target; it selects chasing over patrolling and makes
    /// parentsone and parentstwo do nothing.
    /// </summary>
    public bool yes = false;
    public bool one = false;
    public bool two = false;
    /// <summary>
    /// Set in Start so scaling toward spinnersizevalue begins on the first Update.
    /// </summary>
    bool Resize = false;
    /// <summary>
    /// Object that activeaitrue will revive; it is shared by all pending calls, so each call uses
    /// whatever it holds when it fires.
    /// </summary>
    GameObject obj;
    public AudioSource deathAudiosource;
    public AudioClip deathaudio;
    void Start()
    {
        // Each instance resets the shared kill counter when it starts.
        PlayerPrefs.SetInt("kills", 0);
        // Integer Random.Range, so the stored size value is 0 through 64; objects with the same
        // name share this key.
        PlayerPrefs.SetFloat(gameObject.name, Random.Range(0, 65));
        Resize = true;
    }
    /// <summary>
    /// Steps a fixedDeltaTime fraction of the way toward parentone, only while not chasing.
    /// </summary>
    public void parentsone()
    {
        if (!yes)
        {
            transform.position = Vector3.Lerp(transform.position, parentone.transform.position, Time.fixedDeltaTime);
        }
    }

    public void parentstwo()
    {
        if (!yes)
        {
            transform.position = Vector3.Lerp(transform.position, parenttwo.transform.position, Time.fixedDeltaTime);
        }
    }
    void Update()
    {       

        if (Resize)
        {
            // Scale z is driven to 0; each frame closes a deltaTime fraction of the gap, so size
            // eases toward the band value instead of jumping.
            transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(spinnersizevalue, spinnersizevalue, 0), Time.deltaTime);
        }

        // Bands map the stored value to a size; for example, 42 falls in 40 to 45 and gives 1.2. A
        // deleted key reads back as 0, so a revived object drops to the smallest size 0.3.
        if (PlayerPrefs.GetFloat(gameObject.name) < 5)
        {
            spinnersizevalue = 0.3f;
            myspeed = 1.1f;
        }
        if (PlayerPrefs.GetFloat(gameObject.name) >= 5 && PlayerPrefs.GetFloat(gameObject.name) < 8)
        {
            spinnersizevalue = 0.3f;
            myspeed = 1.1f;
        }
        if (PlayerPrefs.GetFloat(gameObject.name) >= 8 && PlayerPrefs.GetFloat(gameObject.name) < 11)
        {
            spinnersizevalue = 0.4f;
            myspeed = 1.0f;
        }
        if (PlayerPrefs.GetFloat(gameObject.name) >= 11 && PlayerPrefs.GetFloat(gameObject.name) < 14)
        {
            spinnersizevalue = 0.5f;
        }
        if (PlayerPrefs.GetFloat(gameObject.name) >= 14 && PlayerPrefs.GetFloat(gameObject.name) < 17)
        {
            spinnersizevalue = 0.6f;
        }
        if (PlayerPrefs.GetFloat(gameObject.name) >= 17 && PlayerPrefs.GetFloat(gameObject.name) < 20)
        {
            spinnersizevalue = 0.7f;
        }
        if (PlayerPrefs.GetFloat(gameObject.name) >= 20 && PlayerPrefs.GetFloat(gameObject.name) < 23)
        {
            spinnersizevalue = 0.8f;
        }
        if (PlayerPrefs.GetFloat(gameObject.name) >= 23 && PlayerPrefs.GetFloat(gameObject.name) < 30)
        {
            spinnersizevalue = 0.9f;
        }
        if (PlayerPrefs.GetFloat(gameObject.name) >= 30 && PlayerPrefs.GetFloat(gameObject.name) < 35)
        {
            spinnersizevalue = 1f;
        }
        if (PlayerPrefs.GetFloat(gameObject.name) >= 35 && PlayerPrefs.GetFloat(gameObject.name) < 40)
        {
            spinnersizevalue = 1.1f;
        }
        if (PlayerPrefs.GetFloat(gameObject.name) >= 40 && PlayerPrefs.GetFloat(gameObject.name) < 45)
        {
            spinnersizevalue = 1.2f;
        }
        if (PlayerPrefs.GetFloat(gameObject.name) >= 45 && PlayerPrefs.GetFloat(gameObject.name) < 50)
        {
            spinnersizevalue = 1.3f;
        }
        if (PlayerPrefs.GetFloat(gameObject.name) >= 50 && PlayerPrefs.GetFloat(gameObject.name) < 55)
        {
            spinnersizevalue = 1.4f;
        }
        if (PlayerPrefs.GetFloat(gameObject.name) >= 55 && PlayerPrefs.GetFloat(gameObject.name) < 60)
        {
            spinnersizevalue = 1.5f;
        }
        if (PlayerPrefs.GetFloat(gameObject.name) >= 60 && PlayerPrefs.GetFloat(gameObject.name) < 65)
        {
            spinnersizevalue = 1.6f;
        }



        if (target != null)
        {
            if (yes)
            {
                // Uses yes from the previous frame, since the distance check below updates it
                // afterward.
                transform.position = Vector3.Lerp(transform.position, target.transform.position,Time.deltaTime*myspeed);
            }
        }
        if (target != null)
        {
            // Within 25 units of target means chase; farther means patrol.
            if (Vector3.Distance(transform.position, target.transform.position) <= 25)
            {
                yes = true;
            }
            else { yes = false; }
        }

        if (!yes)
        {
            if (target != null)
            {

                if (Vector3.Distance(parent.transform.position, target.transform.position) >= 25)
                {
                    transform.position = Vector3.Lerp(transform.position, transform.position * 1f, Time.deltaTime * 0.01f);

                }
                else
                {
                    // Lerp from p toward -0.2p yields p times (1 - 1.2t), pulling the position
                    // slightly toward the world origin while parent is near target.
                    transform.position = Vector3.Lerp(transform.position, transform.position * -0.2f, Time.deltaTime * 0.01f);

                }
            }
            // Patrol: two marks the leg toward parenttwo. The mover heads to parentone until
            // within 1 unit, then switches to parenttwo. Reaching parenttwo clears two, so the
            // next frame heads back to parentone.
            if (Vector3.Distance(transform.position, parentone.transform.position) >= 1 && !two)
            {
                transform.position = Vector3.Lerp(transform.position, parentone.transform.position, Time.fixedDeltaTime * 0.2f);
            }
            else {
                two = true;
                one = false;
                if (Vector3.Distance(transform.position, parenttwo.transform.position) >= 1 )
                {
                    transform.position = Vector3.Lerp(transform.position, parenttwo.transform.position, Time.fixedDeltaTime * 0.2f);

                }
                else
                {
                    one = true;
                    two = false;
                    if (Vector3.Distance(transform.position, parentone.transform.position) >= 1 && !two)
                    {
                        transform.position = Vector3.Lerp(transform.position, parentone.transform.position, Time.fixedDeltaTime * 0.2f);
                    }
                }
            }
        }
    }

    void OnTriggerEnter(Collider other) {
        // Only the y scale is compared; on a tie, the else branch removes the other object.
        if (other.gameObject.GetComponent<MovingScript>() != null)
        {
            if (transform.localScale.y < other.transform.localScale.y)
            {
                obj = gameObject;
                Instantiate(redpar, gameObject.transform.position, gameObject.transform.rotation);
                gameObject.SetActive(false);
                // The parent is hidden too, and activeaitrue reactivates it along with this
                // object.
                parent.SetActive(false);
                PlayerPrefs.DeleteKey(gameObject.name);
                Invoke("activeaitrue", 5);

            }
            else
            {
                obj = other.gameObject;
                Instantiate(redpar, other.gameObject.transform.position, other.gameObject.transform.rotation);
                other.gameObject.SetActive(false);
                other.gameObject.GetComponent<MovingScript>().parent.SetActive(false);
                PlayerPrefs.DeleteKey(other.gameObject.name);
                Invoke("activeaitrue", 5);
            }

        }
        else
        {
            // Player contact counts only while a target is assigned; the outcome depends on
            // target's y scale against this object's.
            if (other.gameObject.tag == "Player")
            {
                if (target != null)
                {
                    
                    Debug.Log(other.gameObject.tag);
                    if (target.transform.localScale.y < transform.localScale.y)
                    {
                        deathAudiosource.PlayOneShot(deathaudio);
                        // Saves the current eatvalue as the last score and raises the best score
                        // if it was beaten, before game over fires two seconds later.
                        PlayerPrefs.SetInt("lasteatvalue", PlayerPrefs.GetInt("eatvalue"));
                        if (PlayerPrefs.GetInt("besteatvalue") < PlayerPrefs.GetInt("eatvalue"))
                        {
                            PlayerPrefs.SetInt("besteatvalue", PlayerPrefs.GetInt("eatvalue"));
                        }
                        Instantiate(redpar, other.gameObject.transform.position, other.gameObject.transform.rotation);
                        Invoke("redirect", 2f);

                        Destroy(target);
                    }
                    else
                    {
                        deathAudiosource.PlayOneShot(deathaudio);
                        // This mover loses: one kill and 5 eat points are added, then it hides and
                        // respawns after 5 seconds through activetrue.
                        PlayerPrefs.SetInt("kills", PlayerPrefs.GetInt("kills") + 1);
                        PlayerPrefs.SetInt("eatvalue", PlayerPrefs.GetInt("eatvalue") + 5);
                        Instantiate(redpar, gameObject.transform.position, gameObject.transform.rotation);
                        gameObject.SetActive(false);
                        parent.SetActive(false);           
                        PlayerPrefs.DeleteKey(gameObject.name);
                        Invoke("activetrue", 5);
                    }
                }
            }
        }
    }
    public void activeaitrue()
    {
        // Revives obj at the smallest size, placed at its own parent's position.
        obj.transform.localScale = new Vector3(0.3f,0.3f,0.3f);
        obj.transform.position = obj.GetComponent<MovingScript>().parent.transform.position;
        obj.SetActive(true);
        obj.GetComponent<MovingScript>().parent.SetActive(true);
    }
    public void activetrue()
    {
        gameObject.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
        gameObject.transform.position = parent.transform.position;
        gameObject.SetActive(true);
        parent.SetActive(true);
        // Briefly enabling an inactive object runs its activation callbacks, such as OnEnable,
        // then returns it to inactive.
        if (!targetsmallone.activeSelf)
        {
            targetsmallone.SetActive(true);
            targetsmallone.SetActive(false);
        }
        if (!targetsmalltwo.activeSelf)
        {
            targetsmalltwo.SetActive(true);
            targetsmalltwo.SetActive(false);
        }
    }
    void redirect() {
        Debug.Log("gameover");
        // Reached through the 2-second Invoke scheduled when the target is smaller.
        PlayerNames.pn.GameOver();
    }
}
