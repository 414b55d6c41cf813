using UnityEngine;
using UnityEngine.UI;

//Script du jeu du rond de four
public class rondFour : MonoBehaviour
{
    //Variables
    private float rotationSpeed = 5f; //vitesse de rotation du rond de four
    public GameObject rondFoura;
    public GameObject interfaceFoura;
    public static bool gagneeFour;
    private float degrer = 150f; //degrer bon = golden
    public GameObject DecorsGameObject;
    public GameObject EnfantPersoGameObject;
    public GameObject VieuxGameObject;
    public GameObject QuetesGameObject;
    public Text bienJouerTxt;
    public GameObject bienJouer;
    public static bool feu;


    public void Start()
    {
        // These statics survive scene loads, so both are reset for each new run.
        feu = false;
        gagneeFour = false;
    }

    public void Update()
    {
        //Looking at mouse position
        if (!gagneeFour) //Tant que c'est pas fini, on peut jouer
        {
            if (Input.GetKey(KeyCode.Mouse0)) //Si le clique de souris appuyer
            {
                Vector2 direction = (Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition) - (Vector2)transform.position; //Calcul direction de l'angle
                Quaternion rotation = Quaternion.AngleAxis(Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg, Vector3.forward); //Convertion en degrer pour l'angle de rotation
                // Each frame covers 5 × deltaTime of the remaining turn, about 8 % at 60 fps, so
                // the dial eases toward the mouse.
                transform.rotation = Quaternion.Slerp(transform.rotation, rotation, rotationSpeed * Time.deltaTime); //Transition tout en douceur pour l'angle de rotation
            }
            //Debloque quand c'est completer le bon angle du rond de four
            float angle = Mathf.Round(rondFoura.transform.rotation.eulerAngles.z); //Arrondit la rotation a l'entier le plus proche
            print(angle);
            // eulerAngles.z runs from 0 to 360 and is rounded to whole degrees, so rondFoura must
            // rest within half a degree of 150. This reads rondFoura, not this transform.
            if (angle == degrer)
            {
                gagneeFour = true;
            }
        }
        //Quand quete est finie, apres le countdown
        else if (gagneeFour == true && temperatureScript.tempsAl == temperatureScript.tempsMaint && !IsInvoking("goBack"))
        {
            // Also requires the entered time to equal tempsAl exactly. feu is set 3 s later in
            // goBack.
            fourJeuFini();
        }
    }
    private void fourJeuFini() //fonction bien jouer
    {
        QuetesGameObject.SetActive(false);
        bienJouer.SetActive(true);
        bienJouerTxt.text = "Bravo... Le four est maintenant en feu !";
        Invoke("goBack", 3); //après 3 secondes goBack() s'active
    }
    private void goBack() //fonction fermer bienJouer et retourne aux autres gameObj...
    {
        interfaceFoura.SetActive(false);
        QuetesGameObject.SetActive(true);
        bienJouer.SetActive(false);
        DecorsGameObject.SetActive(true);
        EnfantPersoGameObject.SetActive(true);
        VieuxGameObject.SetActive(true);
        feu = true;
        
    }
}
