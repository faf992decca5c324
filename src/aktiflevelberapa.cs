using UnityEngine;

public class aktiflevelberapa : MonoBehaviour
{

    public static string save;
    // Use this for initialization
    void Start()
    {
        save = PlayerPrefs.GetString("levelberapa");
    }

}
