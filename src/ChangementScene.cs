using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;


public class ChangementScene : MonoBehaviour
{
    //Variables des TMP
    public TMP_Text tacheMirroir;
    public TMP_Text tacheCoussin;
    public TMP_Text tacheFour;
    public TMP_Text tacheFrigo;
    public TMP_Text tacheLit;

    //Variable pour savoir si une partie est gagnee
    public bool victoire;

    //Variables des scripts des differentes quetes
    public rondFour objFour;
    public dropPlace objFrigo;
    public toucheMirroir objMirroir;
    public deposerCoussin objCoussin;
    public deposerPoupee objPoupee;

    /// <summary>
    /// The object persists across loads, so Start and the resets in it run only when a new instance
    /// is created, not on each reload.
    /// </summary>
    private void Awake()
    {
        //Fonction pour que le canvas se persiste entre les scenes
        DontDestroyOnLoad(gameObject);
    }

    // Start is called before the first frame update
    void Start()
    {
        //Remets la visibilite des TMP comme active
        tacheFour.enabled = true;
        tacheMirroir.enabled = true;
        tacheFrigo.enabled = true;
        tacheCoussin.enabled = true;
        tacheLit.enabled = true;

        //Remets les variables dans les autres scripts en inactif, si le joueur decide de restart la partie
        rondFour.gagneeFour = false;
        rondFour.feu = false;
        // These flags are static, so they keep their values across scene loads unless they are
        // reset.
        toucheMirroir.mirroirFini = false;
        dropPlace.pointObjFrigo = 0;
        dropPlace.FiniFrigo = false;
        grabItem.nbPoupee = 0;
        grabItem.nbCoussin = 0;
        deposerCoussin.completeCoussin = false;
        deposerPoupee.poupeeFini = false;
    }

    // Update is called once per frame
    void Update()
    {
        //Active le strikethrough du texte quand une quete est accomplie
        if(rondFour.gagneeFour == true)
        {
            tacheFour.fontStyle = FontStyles.Strikethrough;
        }
        if (toucheMirroir.mirroirFini == true)
        {
            tacheMirroir.fontStyle = FontStyles.Strikethrough;
        }
        // The fridge task counts as done only at exactly 5. Any other count leaves it unstruck.
        if (dropPlace.pointObjFrigo == 5)
        {
            tacheFrigo.fontStyle = FontStyles.Strikethrough;
        }
        if (deposerCoussin.completeCoussin == true)
        {
            tacheCoussin.fontStyle = FontStyles.Strikethrough;
        }
        if (deposerPoupee.poupeeFini == true)
        {
            tacheLit.fontStyle = FontStyles.Strikethrough;
        }

        //Si toutes les quetes sont gagnees, mets les variables comme inactives, et changes de scene/active le "victory screen"
        if (rondFour.gagneeFour && toucheMirroir.mirroirFini && dropPlace.pointObjFrigo == 5 && deposerCoussin.completeCoussin && deposerPoupee.poupeeFini)
        {
            // Cleared before loading so this persistent object does not meet the condition again
            // on the next frame.
            rondFour.gagneeFour = false;
            toucheMirroir.mirroirFini = false;
            dropPlace.pointObjFrigo = 0;
            deposerCoussin.completeCoussin = false;
            deposerPoupee.poupeeFini = false;
            
            
            GetComponent<Canvas>().enabled = true;

            // Build index 4 is loaded on victory and 3 on game over. The build settings order must
            // match.
            SceneManager.LoadScene(4);
        }

        //Passe a l'ecran de "GameOver" si la barre de rebellion atteint le maximum
        if (DeplacementEnfant1.partieTerminee == true)
        {
            // Cleared first for the same reason: the flag is static and this object outlives the
            // load.
            DeplacementEnfant1.partieTerminee = false;
            
            GetComponent<Canvas>().enabled = true;
            
            SceneManager.LoadScene(3);
        }
    }
}
