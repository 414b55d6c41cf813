using UnityEngine;

//Permet de rajouter les coussins au lit apres les avoir mit de cote
public class deposerCoussin : MonoBehaviour
{
    // Variables
    public GameObject CoussinA;
    public GameObject CoussinB;
    public GameObject CoussinC;
    public AudioClip sonCoussin;
    public static bool completeCoussin;
    public GameObject coussI;

    // Start is called before the first frame update
    void Start()
    {
        coussI.SetActive(true);

    }

    // Update is called once per frame
    void Update()
    {

    }

    // Active les objets si on appuie sur Q
    private void OnTriggerStay2D(Collider2D collision)
    {
        // Needs the object named Enfant in the trigger, Q held, and exactly 3 cushions carried.
        if (collision.gameObject.name == "Enfant" && Input.GetKey(KeyCode.Q) && grabItem.nbCoussin == 3)
        {
            GetComponent<AudioSource>().PlayOneShot(sonCoussin);
            
            // Brings the count to 0, which blocks a second drop and lets grabItem hide the cushion
            // icons.
            grabItem.nbCoussin -= 3f;
            print(grabItem.nbCoussin);
            CoussinA.SetActive(true);
            CoussinB.SetActive(true);
            CoussinC.SetActive(true);
            coussI.SetActive(false);
            completeCoussin = true;
            DeplacementEnfant1.premiereRebellion = true;


        }

    }

}
