using UnityEngine;
using UnityEngine.UI;

public class interactionFrigo : MonoBehaviour
{
    //Script permettant d'ouvrir le frigo en collision avec
    public GameObject interfaceFrigoa;
    bool contactEnfant; //si l'enfant touche le frigo
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Gates opening on the shared drop count: E opens the fridge while the boy touches it, until
        // five drops, then only Escape closes it.
        if(dropPlace.pointObjFrigo != 5)
        {
            if (Input.GetKey(KeyCode.E) && contactEnfant)
            {
                interfaceFrigoa.SetActive(true);
            }
        }
        else if(dropPlace.pointObjFrigo == 5)
        {
            if (Input.GetKey(KeyCode.Escape))
            {
                interfaceFrigoa.SetActive(false);
            }
        }
    }
    private void OnCollisionEnter2D(Collision2D colPerso)
    {
        if (colPerso.gameObject.name == "Enfant")
        {
            contactEnfant = true;
        }
        // Space must already be held on the contact frame, and the object must be named exactly
        // "Enfant".
        if (Input.GetKey(KeyCode.Space) && colPerso.gameObject.name == "Enfant" && dropPlace.pointObjFrigo != 5)
        {
            interfaceFrigoa.SetActive(true);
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
