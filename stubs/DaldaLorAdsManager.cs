// Stand-in for the ads manager, the share sheet and the Google+ button: nothing is shown or sent;
// each call prints what it was asked.
using UnityEngine;

public class DaldaLorAdsManager
{
	public static readonly DaldaLorAdsManager Instance = new DaldaLorAdsManager ();

	public void Share ()
	{
		Debug.Log ("DaldaLorAdsManager: share sheet opens");
	}

	public void ShowAd (GameState state)
	{
		Debug.Log ("DaldaLorAdsManager: ad shows for " + state);
	}

	public void HideGplus ()
	{
		Debug.Log ("DaldaLorAdsManager: Google+ button hides");
	}
}
