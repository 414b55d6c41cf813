using UnityEngine;

//Interactions du four
public class interactions : MonoBehaviour
{
    //variables
    public GameObject interfaceFoura;
    bool contactEnfant; //si l'enfant touche le four
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        //si on appuie sur espace et que le four n'est pas fini = ouvrir le four
        if (Input.GetKey(KeyCode.Space) && contactEnfant && rondFour.gagneeFour == false)
        {
            // Only while the boy touches the oven: any frame with Space held then opens the oven view
            // while gagneeFour is false.
            interfaceFoura.SetActive(true);
        }
    }

    //Hitbox du four
    private void OnCollisionEnter2D(Collision2D colPerso)
    {
        if (colPerso.gameObject.name == "Enfant")
        {
            contactEnfant = true;
        }
        if (Input.GetKey(KeyCode.Space) && colPerso.gameObject.name == "Enfant" && rondFour.gagneeFour == false)
        {
            interfaceFoura.SetActive(true);
        }
    }

    private void OnCollisionExit2D(Collision2D colPerso)
    {
        if (colPerso.gameObject.name == "Enfant")
        {
            contactEnfant = false;
        }
    }
}
