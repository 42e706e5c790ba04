using UnityEngine;

public class MostraAd : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Ads.instance must already be set by an Ads object's Awake, or this throws.
		Ads.instance.mostraAds();
	}
	
}
