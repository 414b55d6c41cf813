using UnityEngine;

/// <summary>
/// One won flag per mini-game; this class only stores them.
/// </summary>
public class Variables : MonoBehaviour
{
    //Victoire correspondante à un mini jeu
    public bool jeuFourGagne;
    public bool jeuFrigoGagne;
    public bool jeuMiroirGagne;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
