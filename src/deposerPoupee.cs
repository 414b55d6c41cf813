using UnityEngine;

//Permet de rajouter les poupees au lit apres les avoir mit de cote
public class deposerPoupee : MonoBehaviour
{
    // Variables
    public GameObject poupeeA;
    public GameObject poupeeB;
    public GameObject poupeeC;
    public GameObject poupeeD;
    public GameObject poupeeE;
    public AudioClip deposerPou;
    public static bool poupeeFini;
    public GameObject pouI;



    // Start is called before the first frame update
    void Start()
    {
        pouI.SetActive(true);

        
    }

    // Update is called once per frame
    void Update()
    {

    }

    // Active les objets si on appuie sur Q
    private void OnTriggerStay2D(Collider2D collision)
    {
        // Needs the object named Enfant in the trigger, Q held, and exactly 5 dolls carried. Any
        // other count never places them.
        if (collision.gameObject.name == "Enfant" && Input.GetKey(KeyCode.Q) && grabItem.nbPoupee == 5)
        {
            GetComponent<AudioSource>().PlayOneShot(deposerPou);
            
            // Brings the count to 0, which blocks a repeat and makes grabItem hide the five icons.
            grabItem.nbPoupee -= 5f;
            print(grabItem.nbPoupee);
            poupeeA.SetActive(true);
            poupeeB.SetActive(true);
            poupeeC.SetActive(true);
            poupeeD.SetActive(true);
            poupeeE.SetActive(true);
            pouI.SetActive(false);
            poupeeFini = true;
            DeplacementEnfant1.premiereRebellion = true;
        }

    }
}
