using UnityEngine;

public class mainmenuaktiflevelberapa : MonoBehaviour
{

    public static int menulaguberapa;
    // Use this for initialization
    void Start()
    {
        menulaguberapa = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }

}
