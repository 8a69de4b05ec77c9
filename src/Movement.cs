/*
 * Moves and grows the player's spinner based on a count stored under the eatvalue PlayerPrefs key.
 * Start sets the starting count and publishes the instance in movements. Each frame Update eases
 * the scale and the camera field of view toward targets for the current count, moves the rigidbody
 * along the camera's up and right axes by x and y, and clamps the position to fixed bounds while
 * splitobj.splitsobj.split is set.
 */
using UnityEngine;


public class Movement : MonoBehaviour
{
    public static Movement movements;
    
    public Camera cam;
    public float x;
    public float y;
    public float spinnersizevalue;
    public float playerspeed;
    public bool Resize;
    private Rigidbody body;

    void Start()
    {
        // GetInt returns 0 for a missing key, so this runs only until FirstTime is first saved.
        if(PlayerPrefs.GetInt("FirstTime") == 0)
        {
            PlayerPrefs.SetInt("FirstTime",1);
            PlayerPrefs.SetInt("RatePop",0);
        }

        // A watchvideo flag of 1 starts the count at 22, which maps to size 0.8, instead of 3,
        // which maps to size 0.2.
        if(PlayerPrefs.GetInt("watchvideo") == 1)
        {
            PlayerPrefs.SetInt("eatvalue",22);
        }
        else
        {
            PlayerPrefs.SetInt("eatvalue",3);
        }
        Resize = true;
        movements = this;
        spinnersizecheck();

    }

    void Update()
    {
        if (Resize)
        {
        // Lerp by Time.deltaTime closes a fraction of the remaining gap each frame, about one
        // sixtieth at 60 fps, so the scale eases in rather than jumping; z targets 0.
        transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(spinnersizevalue,spinnersizevalue,0), Time.deltaTime);
        }

        camerasizecheck();

        // x and y are applied without normalising, so a diagonal input of 1,1 moves about 1.41
        // times as fast as either axis alone.
        Vector3 v = cam.transform.up * y + cam.transform.right * x;
        ApplyMove(v, playerspeed);

        if (splitobj.splitsobj.split)
        {
            transform.position = new Vector3(Mathf.Clamp(transform.position.x, -105.34f, 161.4f), Mathf.Clamp(transform.position.y, -122.37f, 120.86f), transform.position.z);

        }

        // Rerun each frame so a changed count updates the size, speed and rotation targets.
        spinnersizecheck();
    }
    /// <summary>
    /// Bands are half-open and contiguous, so any count below 65 matches exactly one; 65 or more
    /// matches none and keeps the previous values. Example: 37 falls in 35 to 40, giving size 1.1,
    /// speed 6.5 and rotation 700.
    /// </summary>
    private void spinnersizecheck()
    {
        if(PlayerPrefs.GetInt("eatvalue") < 5)
        {
            spinnersizevalue = 0.2f;
             playerspeed = 5f;
            // Rotatespinner.speed is static, so one value is shared by every spinner using that
            // class.
            Rotatespinner.speed = 400f;
        }
        if (PlayerPrefs.GetInt("eatvalue") >= 5 && PlayerPrefs.GetInt("eatvalue") < 8)
        {
            spinnersizevalue = 0.3f;
            playerspeed = 5.3f;
            Rotatespinner.speed = 425f;
        }
        if (PlayerPrefs.GetInt("eatvalue") >= 8 && PlayerPrefs.GetInt("eatvalue") < 11)
        {
            spinnersizevalue = 0.4f;
            playerspeed = 5.3f;
            Rotatespinner.speed = 450f;
        }
        if (PlayerPrefs.GetInt("eatvalue") >= 11 && PlayerPrefs.GetInt("eatvalue") < 14)
        {
            spinnersizevalue = 0.5f;
            playerspeed = 5.6f;
            Rotatespinner.speed = 500f;
        }
        if (PlayerPrefs.GetInt("eatvalue") >= 14 && PlayerPrefs.GetInt("eatvalue") < 17)
        {
            spinnersizevalue = 0.6f;
             playerspeed = 5.9f;
            Rotatespinner.speed = 550f;
        }
        if (PlayerPrefs.GetInt("eatvalue") >= 17 && PlayerPrefs.GetInt("eatvalue") < 20)
        {
            spinnersizevalue = 0.7f;
             playerspeed = 6.2f;
            Rotatespinner.speed = 575f;
        }
        if (PlayerPrefs.GetInt("eatvalue") >= 20 && PlayerPrefs.GetInt("eatvalue") < 23)
        {
            spinnersizevalue = 0.8f;
             playerspeed = 6.2f;
            Rotatespinner.speed = 600f;
        }
        if (PlayerPrefs.GetInt("eatvalue") >= 23 && PlayerPrefs.GetInt("eatvalue") < 30)
        {
            spinnersizevalue = 0.9f;
             playerspeed = 6.2f;
            Rotatespinner.speed = 625f;
        }
        if (PlayerPrefs.GetInt("eatvalue") >= 30 && PlayerPrefs.GetInt("eatvalue") < 35)
        {
            spinnersizevalue = 1f;
             playerspeed = 6.2f;
            Rotatespinner.speed = 650f;
        }
        if (PlayerPrefs.GetInt("eatvalue") >= 35 && PlayerPrefs.GetInt("eatvalue") < 40)
        {
            spinnersizevalue = 1.1f;
             playerspeed = 6.5f;
            Rotatespinner.speed = 700f;
        }
        if (PlayerPrefs.GetInt("eatvalue") >= 40 && PlayerPrefs.GetInt("eatvalue") < 45)
        {
            spinnersizevalue = 1.2f;
             playerspeed = 6.8f;
            Rotatespinner.speed = 725f;
        }
        if (PlayerPrefs.GetInt("eatvalue") >= 45 && PlayerPrefs.GetInt("eatvalue") < 50)
        {
            spinnersizevalue = 1.3f;
             playerspeed = 7.1f;
            Rotatespinner.speed = 750f;
        }
        if (PlayerPrefs.GetInt("eatvalue") >= 50 && PlayerPrefs.GetInt("eatvalue") < 55)
        {
            spinnersizevalue = 1.4f;
            Rotatespinner.speed = 780f;
             playerspeed = 7.4f;
        }
        if (PlayerPrefs.GetInt("eatvalue") >= 55 && PlayerPrefs.GetInt("eatvalue") < 60)
        {
            spinnersizevalue = 1.5f;
            Rotatespinner.speed = 800f;
             playerspeed = 7.7f;
        }
        if (PlayerPrefs.GetInt("eatvalue") >= 60 && PlayerPrefs.GetInt("eatvalue") < 65)
        {
            spinnersizevalue = 1.6f;
             playerspeed = 8f;
            Rotatespinner.speed = 800f;
        }
    }
    /// <summary>
    /// Scaling by deltaTime keeps distance per second independent of frame rate: speed 5 with a
    /// unit vector moves 5 units a second.
    /// </summary>
    private void ApplyMove(Vector3 move, float speed)
    {
        gameObject.GetComponent<Rigidbody>().MovePosition(gameObject.transform.position + move * speed * Time.deltaTime);
    }

    /// <summary>
    /// Later checks overwrite earlier ones, so the highest threshold passed wins: a count of 25
    /// eases toward 70. At exactly 10 no branch matches and the field of view stays as it was.
    /// </summary>
    void camerasizecheck()
    {
        if (PlayerPrefs.GetInt("eatvalue") < 10)
        {
            cam.fieldOfView = Mathf.Lerp(cam.fieldOfView, 57, Time.deltaTime);
        }
        if (PlayerPrefs.GetInt("eatvalue") > 10)
        {
            cam.fieldOfView = Mathf.Lerp(cam.fieldOfView, 60, Time.deltaTime);
        }
        if (PlayerPrefs.GetInt("eatvalue") > 20)
        {
            cam.fieldOfView = Mathf.Lerp(cam.fieldOfView, 70, Time.deltaTime);
        }
        if (PlayerPrefs.GetInt("eatvalue") > 30)
        {
            cam.fieldOfView = Mathf.Lerp(cam.fieldOfView, 75, Time.deltaTime);
        }
        if (PlayerPrefs.GetInt("eatvalue") > 40)
        {
            cam.fieldOfView = Mathf.Lerp(cam.fieldOfView, 80, Time.deltaTime);
        }
        if (PlayerPrefs.GetInt("eatvalue") > 50)
        {
            cam.fieldOfView = Mathf.Lerp(cam.fieldOfView, 85, Time.deltaTime);
        }
    }
}
