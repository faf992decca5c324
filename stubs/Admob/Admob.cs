// Stand-in for the Admob SDK, not the SDK: no ads; each call prints one line of what the SDK would do.
using System;
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour
{
    public enum Rules { ALIGN_PARENT_BOTTOM, ALIGN_PARENT_LEFT, CENTER_VERTICAL }

    public static AdmobVNTIS _get() => FindObjectOfType<AdmobVNTIS>();
    public static void _showBanner() => Console.WriteLine("ad: banner shown");
    public static void _hideBanner() => Console.WriteLine("ad: banner hidden");
    public void setMargins(float x, float y) => Console.WriteLine($"ad: margins {x} {y}");
    public void setRules(Rules[] rules, int count) => Console.WriteLine($"ad: rules {string.Join(" ", rules)} ({count})");
}

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
    public static AdmobVNTIS_Interstitial _get() => FindObjectOfType<AdmobVNTIS_Interstitial>();
    public static void _showInterstitialImmediately() => Console.WriteLine("ad: interstitial shown");
}

public static class AdmobMIRETRA_Interstitial
{
    public static void _showInterstitialImmediately() => AdmobVNTIS_Interstitial._showInterstitialImmediately();
}
