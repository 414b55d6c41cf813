using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuPrincipal : MonoBehaviour
{
    //Fonction qui charge la 1er scene
    public void jouerJeu()
    {
        SceneManager.LoadScene(1);
    }

    //Fonctionn qui ferme le jeu
    public void fermerJeu()
    {
        Debug.Log("Imagine closing the best game ever made in a 40 hour span smh");

        // Application.Quit has no effect in the editor, where only the log appears.
        Application.Quit();
    }

}
