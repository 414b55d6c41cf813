/*
 * Moves the player sprite with the arrow or WASD keys and keeps its walk and rest animation flags
 * in step. On touching the object named "GrandMere", it freezes the player, makes it blink and
 * ends the game. Update drives the Rigidbody2D only while deplacementPossible is true and
 * partieTerminee is false. The collision clears deplacementPossible and starts a repeating
 * mortJoueur, which sets partieTerminee on its tenth call. The static flags are shared with other
 * scripts, such as GrandMamanSeDeplace, which stops its chase while deplacementPossible is false.
 */
using UnityEngine;

public class DeplacementEnfant1 : MonoBehaviour
{
    public static bool premiereRebellion;
    public static bool partieTerminee;
    public static bool deplacementPossible;
    /// <summary>
    /// Holds which alpha the next mortJoueur call writes; it flips on each call, so the sprite
    /// alternates between visible and hidden.
    /// </summary>
    private bool clignotement;
    private float deplacementX, deplacementY;

    /// <summary>
    /// Counts mortJoueur calls; the game ends when it reaches exactly 10.
    /// </summary>
    private float compteurMort;
    public Color opacity;

    /// <summary>
    /// Static flags outlive this instance, so each start resets them before any Update reads them.
    /// </summary>
    void Start()
    {
        //Le joueur peut se déplacer
        deplacementPossible = true;
        //Un fin par partie
        partieTerminee = false;
        //Pas encore de rébellion
        premiereRebellion = false;
        clignotement = false;
        compteurMort = 0;
        // Copies the sprite's starting colour so the blink changes only its alpha.
        opacity = GetComponent<SpriteRenderer>().color;
    }

    void Update()
    {
        // Velocity is set from the direction chosen on the previous frame, before this frame's
        // keys are read, so input takes effect one frame later. Normalising keeps the speed at 5
        // on diagonals: (1, 1) becomes about (0.71, 0.71) × 5, while (0, 0) stays zero.
        if ((deplacementPossible==true)&&(partieTerminee == false))
        {
            //Déplacement avec une touche
            GetComponent<Rigidbody2D>().velocity = new Vector2(deplacementX, deplacementY).normalized * 5f;

            //Gauche
            if ((Input.GetKey(KeyCode.LeftArrow)) || (Input.GetKey(KeyCode.A)))
            {
                //Déplacement X dans la direction.
                deplacementX = -1f;

                // Changement sprite (Boucle animation)
                GetComponent<Animator>().SetBool("GaucheD", true);
                // Clearing the rest flags switches the animator from standing to walking. Left is
                // tested first, so holding left and right together moves left.
                GetComponent<Animator>().SetBool("DroitD", false);
                GetComponent<Animator>().SetBool("GaucheR", false);
                GetComponent<Animator>().SetBool("DroitR", false);
                GetComponent<Animator>().SetBool("BasR", false);
                GetComponent<Animator>().SetBool("HautR", false);
            }
            //Droite
            else if ((Input.GetKey(KeyCode.RightArrow)) || (Input.GetKey(KeyCode.D)))
            {
                //Déplacement X dans la direction.
                deplacementX = 1f;

                // Changement sprite (Boucle animation)
                GetComponent<Animator>().SetBool("DroitD", true);
                GetComponent<Animator>().SetBool("GaucheD", false);
                GetComponent<Animator>().SetBool("GaucheR", false);
                GetComponent<Animator>().SetBool("DroitR", false);
                GetComponent<Animator>().SetBool("BasR", false);
                GetComponent<Animator>().SetBool("HautR", false);
            }
            //Aucun déplacement
            else
            {
                //Déplacement X à 0
                deplacementX = 0f;
            }
            //Bas
            if ((Input.GetKey(KeyCode.DownArrow))|| (Input.GetKey(KeyCode.S)))
            {
                // Down is tested before up, so holding both moves down.
                deplacementY = -1f;

                // Changement sprite (Boucle animation)
                GetComponent<Animator>().SetBool("BasD", true);
                GetComponent<Animator>().SetBool("HautD", false);
                GetComponent<Animator>().SetBool("GaucheR", false);
                GetComponent<Animator>().SetBool("DroitR", false);
                GetComponent<Animator>().SetBool("BasR", false);
                GetComponent<Animator>().SetBool("HautR", false);
            }
            //Haut
            else if ((Input.GetKey(KeyCode.UpArrow)) || (Input.GetKey(KeyCode.W)))
            {
                deplacementY = 1f;
                // Changement sprite (Boucle animation)
                GetComponent<Animator>().SetBool("HautD", true);
                GetComponent<Animator>().SetBool("BasD", false);
                GetComponent<Animator>().SetBool("GaucheR", false);
                GetComponent<Animator>().SetBool("DroitR", false);
                GetComponent<Animator>().SetBool("BasR", false);
                GetComponent<Animator>().SetBool("HautR", false);
            }
            //Aucun
            else
            {
                deplacementY = 0f;
            }
            //On passe de marche à pas de marche
            if ((Input.GetKeyUp(KeyCode.LeftArrow)) || (Input.GetKeyUp(KeyCode.A)))
            {
                // A released key turns on the matching rest flag, so the sprite stands facing that
                // way.
                GetComponent<Animator>().SetBool("GaucheR", true);
                GetComponent<Animator>().SetBool("GaucheD", false);
            }
            else if ((Input.GetKeyUp(KeyCode.RightArrow)) || (Input.GetKeyUp(KeyCode.D)))
            {
                GetComponent<Animator>().SetBool("DroitR", true);
                GetComponent<Animator>().SetBool("DroitD", false);
            }
            if ((Input.GetKeyUp(KeyCode.DownArrow))|| (Input.GetKeyUp(KeyCode.S)))
            {
                GetComponent<Animator>().SetBool("BasR", true);
                GetComponent<Animator>().SetBool("BasD", false);
            }
            else if ((Input.GetKeyUp(KeyCode.UpArrow)) || (Input.GetKeyUp(KeyCode.W)))
            {
                GetComponent<Animator>().SetBool("HautR", true);
                GetComponent<Animator>().SetBool("HautD", false);
            }
        }
    }

    //Désactivation du joueur lors d'une collision avec la grand-mère
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Matches the exact object name, so renaming the grandmother object stops this branch from
        // running.
        if (collision.gameObject.name == "GrandMere")
        {
            // On bloque le joueur
            deplacementPossible = false;

            //Vitesse nulle
            GetComponent<Rigidbody2D>().velocity = new Vector2(0,0);
            // Once deplacementPossible is false, Update no longer writes velocity, so the player
            // stays still; mortJoueur then runs every 0.1 s.
            InvokeRepeating("mortJoueur",0f,0.1f);
        }
    }

    //Clignotement du joueur puis fin de partie
    private void mortJoueur()
    {
        //Défaite
        compteurMort++;
        // Applies the colour set on the previous call, so the first call shows the original colour
        // and later calls alternate between alpha 0 and 1.
        GetComponent<SpriteRenderer>().color = opacity;

        //Clignotement de base
        if (clignotement == false)
        {
            clignotement = true;
            opacity.a = 0;
        }
        else
        {
            clignotement = false;
            opacity.a = 1;
        }
        //Fin de partie
        if (compteurMort == 10)
        {
            // With the first call at 0 s, the tenth lands at about 0.9 s. The repetition is not
            // cancelled here, so compteurMort keeps rising past 10 and this branch runs once.
            partieTerminee = true;
        }
    }
}
