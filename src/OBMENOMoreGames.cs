using UnityEngine;

/// <summary>
/// The more-games and exit pages that OBMENOReadXML reads from the ad config; while either shows,
/// the menu ad ignores taps.
/// </summary>
public class OBMENOMoreGames : MonoBehaviour
{
	[HideInInspector]
	public string	MoreGamesURL;
	[HideInInspector]
	public string	ExitPageURL;
	[HideInInspector]
	public bool		IsMoreGamesShowing;
	[HideInInspector]
	public bool		IsExitShowing;
}
