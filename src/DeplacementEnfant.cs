using UnityEngine;

// Mouvements wasd et fleches

public class DeplacementEnfant : MonoBehaviour

{
    /// <summary>
    /// Static, so it survives scene loads. collisionPerso resets it in Start, and
    /// DeplacementGrandMere waits on it before chasing.
    /// </summary>
    public static bool premiereRebellion = false;

    private float deplacementX = 0f;
    private float deplacementY = 0f;
    // Start is called before the first frame update
    void Start()
    {

    }
    
    // Update is called once per frame
    void Update()
    {
        // Uses the direction read on the previous frame, since the key checks come after.
        // Normalizing keeps diagonals at speed 5: (1,1) becomes about (0.71,0.71), and (0,0) stays
        // zero.
        GetComponent<Rigidbody2D>().velocity = new Vector2(deplacementX, deplacementY).normalized * 5f; //pas diagonal plus vite avec normalized

        //Quand on widle a gauche
        if(Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A))
        {
            // Left is checked first, so holding left and right together moves left. Sets this D
            // flag and clears the opposite one and all four R flags.
            deplacementX = -1;            
            UnityEngine.Animator charAnim = GetComponent<Animator>();
            charAnim.SetBool("GaucheD", true);
            charAnim.SetBool("DroitD", false);

            charAnim.SetBool("GaucheR", false);
            charAnim.SetBool("DroitR", false);
            charAnim.SetBool("BasR", false);
            charAnim.SetBool("HautR", false);        
        }

        //Quand on widle a droite
        else if (Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D))
        {
            deplacementX = 1;            
            UnityEngine.Animator charAnim = GetComponent<Animator>();
            charAnim.SetBool("DroitD", true);
            charAnim.SetBool("GaucheD", false);
            
            charAnim.SetBool("GaucheR", false);
            charAnim.SetBool("DroitR", false);
            charAnim.SetBool("BasR", false);
            charAnim.SetBool("HautR", false);
 
        }

        //Rien
        else
        {
            deplacementX = 0;                      
        }

        //Quand on widle en bas
        if (Input.GetKey(KeyCode.DownArrow) || Input.GetKey(KeyCode.S))
        {
            // Vertical input is independent of horizontal. Down wins over up when both are held.
            deplacementY = -1;            
            UnityEngine.Animator charAnim = GetComponent<Animator>();
            charAnim.SetBool("BasD", true);
            charAnim.SetBool("HautD", false);
            
            charAnim.SetBool("GaucheR", false);
            charAnim.SetBool("DroitR", false);
            charAnim.SetBool("BasR", false);
            charAnim.SetBool("HautR", false);
         }

        //Quand on widle en haut
        else if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W))
        {
            deplacementY = 1;                        
            UnityEngine.Animator charAnim = GetComponent<Animator>();
            charAnim.SetBool("HautD", true);
            charAnim.SetBool("BasD", false);
            
            charAnim.SetBool("GaucheR", false);
            charAnim.SetBool("DroitR", false);
            charAnim.SetBool("BasR", false);
            charAnim.SetBool("HautR", false);
            
        }

        //Rien
        else
        {
            deplacementY = 0;           
        }



        //Quand on stop de widler a gauche
        if (Input.GetKeyUp(KeyCode.LeftArrow) || Input.GetKeyUp(KeyCode.A))
        {
            // Only one horizontal release is handled per frame, and left is checked before right.
            UnityEngine.Animator charAnim = GetComponent<Animator>();
            charAnim.SetBool("GaucheR", true);

            charAnim.SetBool("GaucheD", false);
        }

        //Quand on stop de widler a droite
        else if (Input.GetKeyUp(KeyCode.RightArrow) || Input.GetKeyUp(KeyCode.D))
        {
            UnityEngine.Animator charAnim = GetComponent<Animator>();
            charAnim.SetBool("DroitR", true);

            charAnim.SetBool("DroitD", false);
        }       
        

        //Quand on stop de widler a en bas
        if (Input.GetKeyUp(KeyCode.DownArrow) || Input.GetKeyUp(KeyCode.S))
        {
            UnityEngine.Animator charAnim = GetComponent<Animator>();
            charAnim.SetBool("BasR", true);

            charAnim.SetBool("BasD", false);

        }

        //Quand onstop de widler de haut
        else if (Input.GetKeyUp(KeyCode.UpArrow) || Input.GetKeyUp(KeyCode.W))
        {
            UnityEngine.Animator charAnim = GetComponent<Animator>();
            charAnim.SetBool("HautR", true);

            charAnim.SetBool("HautD", false);
          
        }       
    }


  //Quelque chose comme le frigo touche l'enfant
    private void OnCollisionEnter2D(Collision2D collision)
    {


        // Only an object named exactly "Square" sets the flag, and it stays true after the contact
        // ends.
        if (collision.gameObject.name == "Square")
        {
            premiereRebellion = true;
        }


    }
}
