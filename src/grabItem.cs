using UnityEngine;

/// <summary>
/// The counts are static floats, so they outlive scene loads and are compared to whole numbers by
/// exact equality.
/// </summary>
public class grabItem : MonoBehaviour
{
    //Variables
    public static float nbPoupee = 0;
    public static float nbCoussin = 0;
    public GameObject poupeeImg1;
    public GameObject poupeeImg2;
    public GameObject poupeeImg3;
    public GameObject poupeeImg4;
    public GameObject poupeeImg5;
    public GameObject coussinImg1;
    public GameObject coussinImg2;
    public GameObject coussinImg3;
    public AudioClip pickUp;
    
    

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        //Desactive tous les Gameobjects du canvas pour ne pas avoirles objets dupliqués sur le canvas
        if (nbPoupee == 0)
        {
            poupeeImg1.SetActive(false);
            poupeeImg2.SetActive(false);
            poupeeImg3.SetActive(false);
            poupeeImg4.SetActive(false);
            poupeeImg5.SetActive(false);
        }

        //Active les collectibles dans le canvas selon le nombre de poupee ramassé (ou coussin)
        if (nbPoupee == 1)
        {
            // Icons are only turned on here. A lower count never hides them except at 0, and
            // counts above 5 (or above 3 for cushions) leave the icons unchanged.
            poupeeImg1.SetActive(true);
        }
        else if (nbPoupee == 2)
        {
            poupeeImg1.SetActive(true);
            poupeeImg2.SetActive(true);
        }
        else if (nbPoupee == 3)
        {
            poupeeImg1.SetActive(true);
            poupeeImg2.SetActive(true);
            poupeeImg3.SetActive(true);
        }
        else if (nbPoupee == 4)
        {
            poupeeImg1.SetActive(true);
            poupeeImg2.SetActive(true);
            poupeeImg3.SetActive(true);
            poupeeImg4.SetActive(true);
        }
        else if (nbPoupee == 5)
        {
            poupeeImg1.SetActive(true);
            poupeeImg2.SetActive(true);
            poupeeImg3.SetActive(true);
            poupeeImg4.SetActive(true);
            poupeeImg5.SetActive(true);
        }

        if(nbCoussin == 0)
        {
            coussinImg1.SetActive(false);
            coussinImg2.SetActive(false);
            coussinImg3.SetActive(false);
        }

        if (nbCoussin == 1)
        {
            coussinImg1.SetActive(true);
        }
        else if (nbCoussin == 2)
        {
            coussinImg1.SetActive(true);
            coussinImg2.SetActive(true);
        }
        else if (nbCoussin == 3)
        {
            coussinImg1.SetActive(true);
            coussinImg2.SetActive(true);
            coussinImg3.SetActive(true);
        }

    }

    //Fonction quand l'enfant et le trigger rentrent en collision (Trigger = un objet qui laisse passer les collisions)
    //Ce script est utilise sur les objets collectibles
    private void OnCollisionStay2D(Collision2D collision)
    {
        // Matches the other object's exact name. Holding E counts it once, because it is
        // deactivated right after.
        if (collision.gameObject.name == "poupee" && Input.GetKey(KeyCode.E))
        {
            GetComponent<AudioSource>().PlayOneShot(pickUp);
            if (nbPoupee == 0)
            { 
                // Both branches add one: 0 becomes 1, and 2 becomes 3.
                nbPoupee = 1;
               
            }
            else
            {
                nbPoupee += 1;
            }
            print(nbPoupee);
            collision.gameObject.SetActive(false);
        }

        // Same rule for cushions. deposerCoussin needs exactly 3.
        if (collision.gameObject.name == "coussin" && Input.GetKey(KeyCode.E))
        {
            GetComponent<AudioSource>().PlayOneShot(pickUp);
            if (nbCoussin == 0)
            {
                nbCoussin = 1;

            }
            else
            {
                nbCoussin += 1;
            }
            print(nbCoussin);
            collision.gameObject.SetActive(false);
        }

    }


}
