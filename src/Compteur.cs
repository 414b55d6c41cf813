using UnityEngine;

public class Compteur : MonoBehaviour
{
    //Variables pour accélérer la grand-mère
    public float vitesse;
    public bool four, frigo, miroir;

    // Start is called before the first frame update
    void Start()
    {
        // Acceleration en cas de défaite de mini-jeu
        InvokeRepeating("compteurMiniJeux", 0.0f,1f);
    }

    // Update est appelé à chaque frame
    void Update()
    {
        // Checked in this order, so four wins over miroir and frigo when several are true; with
        // none set, vitesse keeps its last value.
        if (four)
        {
            vitesse = 0.1f;
        }else if (miroir)
        {
            vitesse = 0.2f;
        }else if (frigo)
        {
            //Niveau de difficulté max
            vitesse = 0.25f;
        }
    }

    //Application de l'accélération en cas de défaite de mini-jeu
    private void compteurMiniJeux()
    {
        // Runs once per second from Start, so a new vitesse reaches the body up to a second later,
        // and only along X.
        GetComponent<Rigidbody2D>().velocity = new Vector2(vitesse, 0);
    }

}
