using UnityEngine;

//Interactions du four
public class interactions : MonoBehaviour
{
    //variables
    public GameObject interfaceFoura;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        //si on appuie sur espace et que le four n'est pas fini = ouvrir le four
        if (Input.GetKey(KeyCode.Space) && rondFour.gagneeFour == false)
        {
            // Not tied to position: any frame with Space held opens the oven view while gagneeFour
            // is false.
            interfaceFoura.SetActive(true);
        }
    }

    //Hitbox du four
    private void OnCollisionEnter2D(Collision2D colPerso)
    {
        if (Input.GetKey(KeyCode.Space) && colPerso.gameObject.name == "Enfant" && rondFour.gagneeFour == false)
        {
            interfaceFoura.SetActive(true);
        }
    }
}
