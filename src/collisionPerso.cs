using UnityEngine;

//Script qui permet a l'enfant de passer du monde normal a la camera dezoomé pour interagir avec les objets

public class collisionPerso : MonoBehaviour
{
    // Variables
    public GameObject interfaceFoura;
    public GameObject interfaceMirroira;
    public GameObject interfaceFrigoa;
    public GameObject DecorsGameObject;
    public GameObject EnfantPersoGameObject;
    public GameObject VieuxGameObject;
    public GameObject Maincam;
    public GameObject sideCam;
    public GameObject fourI;
    public GameObject frigoI;
    public GameObject fourFeu;
    public GameObject frigoOpen;
    public GameObject mirroirI;


    // Start is called before the first frame update
    void Start()
    {
        // The static flag survives scene loads, so the chase starts off again in each new run of
        // this scene.
        DeplacementEnfant.premiereRebellion = false;
        
    }

    // Update is called once per frame
    void Update()
    {
        //Affiche les "GameObjects" interactifs des objets selon la progression du jeu
        if (dropPlace.pointObjFrigo == 5)
        {
            // Only the first true branch of the fridge and oven pair runs each frame, with the fridge
            // at exactly 5 checked first; the mirror's branch runs on its own. feu picks the lit or
            // unlit oven icon.
            if (rondFour.feu)
            {
                fourFeu.SetActive(true);
            }
            if (!rondFour.feu)
            {
                fourI.SetActive(true);
            }
            // Closes the fridge view and returns to the main camera, undoing the camera swap in
            // desPerso.
            frigoOpen.SetActive(true);
            interfaceFrigoa.SetActive(false);
            Maincam.SetActive(true);
            sideCam.SetActive(false);

            // Any finished task sets the flag, so the grandmother starts chasing after the first
            // one.
            DeplacementEnfant.premiereRebellion = true;
        }

        else if (rondFour.gagneeFour)
        {
            if (!dropPlace.FiniFrigo)
            {
                frigoI.SetActive(true);
            }
            if (dropPlace.FiniFrigo)
            {
                frigoOpen.SetActive(true);
            }
            fourFeu.SetActive(true);
            interfaceFoura.SetActive(false);
            Maincam.SetActive(true);
            sideCam.SetActive(false);

            DeplacementEnfant.premiereRebellion = true;
        }

        if (toucheMirroir.mirroirFini)
        {
            if (rondFour.feu)
            {
                fourFeu.SetActive(true);
            }
            if (!rondFour.feu)
            {
                fourI.SetActive(true);
            }
            if (!dropPlace.FiniFrigo)
            {
                frigoI.SetActive(true);
            }
            if (dropPlace.FiniFrigo)
            {
                frigoOpen.SetActive(true);
            }
            interfaceMirroira.SetActive(false);
            Maincam.SetActive(true);
            sideCam.SetActive(false);

            DeplacementEnfant.premiereRebellion = true;
        }


        else if (deposerCoussin.completeCoussin)
        {
            DeplacementEnfant.premiereRebellion = true;
        }
        

        else if (deposerPoupee.poupeeFini)
        {
            DeplacementEnfant.premiereRebellion = true;
        }
        

 
    }

    private void OnCollisionStay2D(Collision2D collision)
    //Si on entre en collision avec un objet, on rentre dans la camera dezoomer
    {
        // Requires Space held while touching. The names frigo, four and mirroir must match
        // exactly, and only one is handled per physics step. An emptied fridge or a broken mirror
        // no longer opens, as nothing would bring the house back.
        if (collision.gameObject.name == "frigo" && Input.GetKey(KeyCode.Space) && dropPlace.pointObjFrigo != 5)
        {
            fourFeu.SetActive(false);
            fourI.SetActive(false);
            frigoI.SetActive(false);
            interfaceFrigoa.SetActive(true);
            desPerso();
            

        }
        else if (collision.gameObject.name == "four" && Input.GetKey(KeyCode.Space))
        {
            frigoI.SetActive(false);
            fourI.SetActive(false);
            interfaceFoura.SetActive(true);
            desPerso();
        }
        else if (collision.gameObject.name == "mirroir" && Input.GetKey(KeyCode.Space) && toucheMirroir.mirroirFini == false)
        {
            frigoOpen.SetActive(false);
            frigoI.SetActive(false);
            fourFeu.SetActive(false);
            fourI.SetActive(false);
            mirroirI.SetActive(false);
            interfaceMirroira.SetActive(true);
            desPerso();
        }

    }

    private void desPerso()
    //Fonction pour "activer"/"desactiver" les objets pour pouvoir rentrer dans la camera dezoom
    {
        DecorsGameObject.SetActive(false);
        EnfantPersoGameObject.SetActive(false);
        VieuxGameObject.SetActive(false);
        // Hides the house, the child and VieuxGameObject and swaps to sideCam. The Update branches
        // restore the cameras, and rondFour.goBack restores the objects.
        Maincam.SetActive(false);
        sideCam.SetActive(true);
        


        

    }

}
