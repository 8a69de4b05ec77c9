/// <summary>
/// The game states that OBMENOAdsManager.ShowPopupAd can show a popup for.
/// </summary>
public enum GameState
{
	MENU
}
