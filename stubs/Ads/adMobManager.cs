// Stand-in for the game's ad service (AdMob): it shows no ad, it only logs what it was asked to do.
using UnityEngine;

public class adMobManager : MonoBehaviour
{
    public bool usingBanner;

    public void HideBanner()
    {
        print("ad stand-in: HideBanner");
    }

    public void ShowInterAd()
    {
        print("ad stand-in: ShowInterAd");
    }
}
