// Stand-in for the game's ad service (AdsManager), which is not rebuilt here: it only prints that an
// ad would show, and does nothing else.
using UnityEngine;

public class AdsManager
{
	public static readonly AdsManager instance = new AdsManager();

	public void ctrlIconView(int position, bool show) { Engine.Log("ad: icon view " + position + (show ? " shown" : " hidden")); }
	public void ctrlIntersDispersionView() { Engine.Log("ad: interstitial would show"); }
}
