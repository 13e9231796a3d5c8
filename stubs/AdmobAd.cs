// Stand-in for the ad SDK's interstitial ads: it shows no ad and writes one console line.
using UnityEngine;

public class AdmobAd
{
    static readonly AdmobAd instance = new AdmobAd();

    public static AdmobAd Instance()
    {
        return instance;
    }

    public void LoadInterstitialAd(bool isTesting)
    {
        Debug.Log("[ad] interstitial requested");
    }
}
