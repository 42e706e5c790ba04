/*
 * Keeps one interstitial ad loaded through the Google Mobile Ads API and shows it on request.
 * Awake stores the first instance in a static field and starts the other ad SDK. It then builds a
 * single AdRequest and reuses it for every load. A failed load and a closed ad both trigger a
 * reload, so mostraAds usually finds an ad ready; if none is ready, it requests another load
 * instead of waiting.
 */
using System;
using UnityEngine;
using GoogleMobileAds.Api;

public class Ads : MonoBehaviour {
	
	public static Ads instance;
	

	private InterstitialAd MeuInterstitial;
	private AdRequest interstitialRequest;
	
	private string appId = "YOUR_INLOCO_APP_ID";
	private string[] developmentDevices = new string[] {"Your-Device-ID"};
	private bool logsEnabled = true;
	private bool mostrarRevmob;
	
	void Awake() {
		// Unlike GameQuizManager, a later Ads object is not destroyed; it still initializes the
		// SDK and loads its own ad.
		if(instance == null){
			
			instance = this;
			
		}
		
		InLocoMedia.Api.InLocoMediaUnityScript.initInLocoMedia(appId, developmentDevices, logsEnabled);
		
		MeuInterstitial = new InterstitialAd("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
		interstitialRequest =  new AdRequest.Builder().Build();
		MeuInterstitial.LoadAd(interstitialRequest);
		
		MeuInterstitial.OnAdFailedToLoad += HandleOnAdFailedToLoad;
		MeuInterstitial.OnAdClosed += HandleOnAdClosed;
		
		
		
		
	}
	
	public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args){
		MeuInterstitial.LoadAd(interstitialRequest);
	}
	
	public void HandleOnAdClosed(object sender, EventArgs args){
		Debug.Log("fechou admob");
		MeuInterstitial.LoadAd(interstitialRequest);
	}
	
	public void mostraAds(){
		
		if(MeuInterstitial.IsLoaded()){
			MeuInterstitial.Show();
		}
		else{
			MeuInterstitial.LoadAd(interstitialRequest);
		}
	}
	
	
	
}
