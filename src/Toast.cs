/*
 * Passes a notice to Android by constructing a Java admob.admob object with the message and a
 * duration of 0 (short) or 1 (long).
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class Toast {
    // Duration in Android
    public static int LENGTH_SHORT = 0;
    public static int LENGTH_LONG = 1;
    
    public static void showText(string message,int duration) {
        new AndroidJavaObject("admob.admob",message,duration);
    }
}
