// Stand-in for the AdMob plug-in (an ad service, not rebuilt here): no ads are served here, so
// InterstitialLoaded is never raised.
using System;
using UnityEngine;

public class AdMobPlugin : MonoBehaviour {
#pragma warning disable 67
	public static event Action InterstitialLoaded;
#pragma warning restore 67
}
