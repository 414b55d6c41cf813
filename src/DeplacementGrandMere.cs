using UnityEngine;

/// <summary>
/// Chases the player only once the rebellion flag is set, but updates her facing every frame.
/// </summary>
public class DeplacementGrandMere : MonoBehaviour
{
    //Variables
    public float vitesse;
    Transform cible;
    public GameObject joueur;


    // Start is called before the first frame update
    void Start()
    {
        cible = joueur.GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        if(DeplacementEnfant.premiereRebellion) //Se deplace quand il se rebelle
        {
            transform.position = Vector2.MoveTowards(transform.position, cible.position, vitesse * Time.deltaTime);

        }

        //Change le waddling de la grand-mere entre Haut, Bas, Droite, et Gauche
        if (gameObject.transform.position.y - cible.transform.position.y > -2.5f && gameObject.transform.position.y - cible.transform.position.y < 2.5f)
        {
            // Within 2.5 units vertically she faces sideways, otherwise up or down. Example: she
            // is at y 0 and the child at y 3, the difference is -3, so Haut.
            UnityEngine.Animator monsterAnim = GetComponent<Animator>();
            monsterAnim.SetBool("Bas", false);
            monsterAnim.SetBool("Haut", false);
            //Si elle est a droite
            if (gameObject.transform.position.x < cible.transform.position.x)
            {
                // An x below the child's gives Droit. Equal x falls through to Gauche.
                monsterAnim.SetBool("Gauche", false);
                monsterAnim.SetBool("Droit", true);

            }
            //Si elle est a gauche
            else
            {
                monsterAnim.SetBool("Droit", false);
                monsterAnim.SetBool("Gauche", true);


            }

        }
        else
        {
            UnityEngine.Animator monsterAnim = GetComponent<Animator>();
            monsterAnim.SetBool("Gauche", false);
            monsterAnim.SetBool("Droit", false);
            // Si elle est en haut
            if (gameObject.transform.position.y < cible.transform.position.y)
            {
                monsterAnim.SetBool("Bas", false);
                monsterAnim.SetBool("Haut", true);


            }

            //Si elle est en bas
            else 
            {
                monsterAnim.SetBool("Haut", false);
                monsterAnim.SetBool("Bas", true);

                
            }

        }


    }

    //Si la grand-mere rencontre une flaue d'eau (pour meme mais juste l'enlever pour ralentir le jeu)
    private void OnCollisionStay2D(Collision2D collision)
    {
        
        // Any contact raises her speed to 6, and ending any contact sets it to 3, so the inspector
        // value holds only until the first exit.
        if(collision.gameObject)
        {
            print(collision.gameObject);
            vitesse = 6;
            
        }

    }

    //Si la grand-mere sort de la flaque
    private void OnCollisionExit2D(Collision2D collisionB)
    {
        if(collisionB.gameObject)
        {
            vitesse = 3;

        }
    }

}
