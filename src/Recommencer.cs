using UnityEngine;
using UnityEngine.SceneManagement;

public class Recommencer : MonoBehaviour
{
    //Charge la 2eme scene
    public void recommencer()
    {
        // GameObject.Find matches only active objects with this exact name, including objects kept
        // across loads.
        SceneManager.LoadScene(1);

        //Detruit le canvas avec les objectif texts
        Destroy(GameObject.Find("ObjectifsTextes"));
    }

    //Charge le menu principal
    public void retourMenu()
    {
        SceneManager.LoadScene(0);

        //Detruit le canvas avec les objectif texts
        Destroy(GameObject.Find("ObjectifsTextes"));
    }

}
