using UnityEngine;

/// <summary>
/// Lives in the splash scene and is kept across scenes: reads the ad settings when it wakes and the
/// ad config when it starts.
/// </summary>
public class OBMENOAdsManager : OBMENOReadXML
{
	public static OBMENOAdsManager Instance;

	void Awake()
	{
		Instance = this;
		DontDestroyOnLoad (gameObject);
		GetAdDetails ();
	}

	void Start()
	{
		StartCoroutine (LoadXMLData ());
	}

	public void ShowPopupAd(GameState state)
	{
		if (state == GameState.MENU) {
			StartCoroutine (saveMenuTextures ());
		}
	}
}
