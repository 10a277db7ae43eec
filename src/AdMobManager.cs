/*
 * Sets the shared Instance in Awake and asks Unity Ads to show an interstitial when
 * ShowInterstitialAd is called.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdMobManager : MonoBehaviour
{
    public static AdMobManager Instance;

    void Awake()
    {
        Instance = this;
    }

    public void ShowInterstitialAd()
    {
        Advertisement.Show();
    }
}
