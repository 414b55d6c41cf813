using UnityEngine;
using UnityEngine.UI;

public class interactionMiroir : MonoBehaviour
{
    //Script permettant d'ouvrir le miroir en collision avec
    public GameObject interfaceMirroira; //sous le nom de interface mirroir est présenté l'interface qui est le canvas du mirroir.
    bool contactEnfant; //si l'enfant touche le mirroir
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Same gating as the fridge, keyed on the mirror flag: C opens it while the boy touches it
        // until done, then Escape closes it.
        if(toucheMirroir.mirroirFini == false)
        {
            if (Input.GetKey(KeyCode.C) && contactEnfant)
            {
                interfaceMirroira.SetActive(true);
            }
        }
        else if(toucheMirroir.mirroirFini == true)
        {
            if (Input.GetKey(KeyCode.Escape))
            {
                interfaceMirroira.SetActive(false);
            }
        }
    }
    private void OnCollisionEnter2D(Collision2D colPerso)
    {
        if (colPerso.gameObject.name == "Enfant")
        {
            contactEnfant = true;
        }
        // Space must already be held when contact begins, and the collider must be named "Enfant".
        if (Input.GetKey(KeyCode.Space) && colPerso.gameObject.name == "Enfant" && toucheMirroir.mirroirFini == false)
        {
            interfaceMirroira.SetActive(true);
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
