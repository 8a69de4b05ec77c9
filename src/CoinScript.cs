/*
 * When a Player-tagged collider enters while target is set, it adds 25 to the saved collectedcoins
 * total and destroys this coin.
 */
using UnityEngine;

public class CoinScript : MonoBehaviour {

    public GameObject target;

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player" && target != null)
        {
            PlayerPrefs.SetInt("collectedcoins", (PlayerPrefs.GetInt("collectedcoins") + 25)); //total coins collected
            Destroy(this.gameObject);
        }
    }
}
