/*
 * Runs the same letter-typing game as toucheMirroir with its own static counter and flag, which
 * etatMirroir and interactionMiroir do not read. Each release of the shown key adds a hit, plays a
 * sound and draws a new letter; at ten hits the message shows, and the flag is set in that same
 * frame instead of by goBack. Key handling therefore stops at once, the count stays at exactly
 * ten, and goBack only restores the scene objects three seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Same key mini-game, but it marks itself finished at once.
/// </summary>
public class toucheMirroirMelderex : MonoBehaviour
{
    //Script permettant la gestion des touches attendue pendant le mini jeu.

    public bool toucheAppuye = false; //Si vrai indique si la touche a été appuyé par le joueur.
    /// <summary>
    /// Whole value 1 to 26 from suiteToucheF; 1 shows A and 26 shows Z.
    /// </summary>
    public float numAl;//Pour générer la prochaine lettre attendu par le programme.
    /// <summary>
    /// Reset in Start, so a replay begins from zero hits.
    /// </summary>
    public static float toucheAl;//Pour compter le nombre de touche appuyé.
    /// <summary>
    /// Rewritten each frame while the game runs; after the flag is set it keeps the last letter.
    /// </summary>
    public Text lettre;//Affichage de la prochaine lettre en UI.
    /// <summary>
    /// Once true, Update stops reading keys, so the finishing check below cannot fire a second
    /// time.
    /// </summary>
    public static bool mirroirFini; //Si vrai permet d'indiquer que le mirroir est fini.

    //Position
    public GameObject DecorsGameObject;
    public GameObject EnfantPersoGameObject;
    public GameObject VieuxGameObject;
    public GameObject QuetesGameObject;
    public Text bienJouerTxt;
    public GameObject bienJouer;
    /// <summary>
    /// Played on each hit through an AudioSource that must sit on this same object.
    /// </summary>
    public AudioClip sonMiroir;
    // Start is called before the first frame update
    void Start()
    {
        toucheAl = 0;
        // With the flag cleared, a scene reload starts the game over instead of staying locked.
        mirroirFini = false;
        // A first letter must be drawn here; numAl is 0 unless set in the Inspector, and no case
        // matches 0, so nothing would show.
        suiteToucheF();
        // Logs toucheAppuye; no code in this class changes it, so this shows the Inspector or
        // default value.
        print(toucheAppuye);
    }

    // Update is called once per frame
    void Update()
    {
        // Guarding the switch here is what freezes the game after the tenth hit.
        if (mirroirFini == false)
        {
            // Switching on a float matches only exact whole values; the rounding in suiteToucheF
            // makes every draw hit a case.
            switch (numAl)
            {
                case 1://Correspond à a.
                    lettre.text = "A";
                    // GetKeyUp fires on the release frame only, so a held key counts once and any
                    // other key is ignored.
                    if (Input.GetKeyUp(KeyCode.A))
                    {
                        toucheAl = toucheAl + 1;
                        print("a");
                        // When the redraw gives A again, the player must release A once more,
                        // since GetKeyUp stays false on later frames.
                        suiteToucheF();
                        // PlayOneShot adds the clip without stopping one already playing, so rapid
                        // hits overlap.
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                // B to Z follow A's pattern with their own letter and key; only A and B also
                // print.
                case 2://Correspond à b.
                    lettre.text = "B";
                    if (Input.GetKeyUp(KeyCode.B))
                    {
                        toucheAl = toucheAl + 1;
                        print("b");
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 3://Correspond à c.
                    lettre.text = "C";
                    if (Input.GetKeyUp(KeyCode.C))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 4://Correspond à d.
                    lettre.text = "D";
                    if (Input.GetKeyUp(KeyCode.D))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 5://Correspond à e.
                    lettre.text = "E";
                    if (Input.GetKeyUp(KeyCode.E))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 6://Correspond à f.
                    lettre.text = "F";
                    if (Input.GetKeyUp(KeyCode.F))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 7://Correspond à g.
                    lettre.text = "G";
                    if (Input.GetKeyUp(KeyCode.G))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 8://Correspond à h.
                    lettre.text = "H";
                    if (Input.GetKeyUp(KeyCode.H))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 9://Correspond à i.
                    lettre.text = "I";
                    if (Input.GetKeyUp(KeyCode.I))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 10://Correspond à j.
                    lettre.text = "J";
                    if (Input.GetKeyUp(KeyCode.J))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 11://Correspond à k.
                    lettre.text = "K";
                    if (Input.GetKeyUp(KeyCode.K))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 12://Correspond à l.
                    lettre.text = "L";
                    if (Input.GetKeyUp(KeyCode.L))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 13://Correspond à m.
                    lettre.text = "M";
                    if (Input.GetKeyUp(KeyCode.M))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 14://Correspond à n.
                    lettre.text = "N";
                    if (Input.GetKeyUp(KeyCode.N))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 15://Correspond à o.
                    lettre.text = "O";
                    if (Input.GetKeyUp(KeyCode.O))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 16://Correspond à p.
                    lettre.text = "P";
                    if (Input.GetKeyUp(KeyCode.P))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 17://Correspond à q.
                    lettre.text = "Q";
                    if (Input.GetKeyUp(KeyCode.Q))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 18://Correspond à r.
                    lettre.text = "R";
                    if (Input.GetKeyUp(KeyCode.R))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 19://Correspond à s.
                    lettre.text = "S";
                    if (Input.GetKeyUp(KeyCode.S))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 20://Correspond à t.
                    lettre.text = "T";
                    if (Input.GetKeyUp(KeyCode.T))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 21://Correspond à u.
                    lettre.text = "U";
                    if (Input.GetKeyUp(KeyCode.U))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 22://Correspond à v.
                    lettre.text = "V";
                    if (Input.GetKeyUp(KeyCode.V))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 23://Correspond à w.
                    lettre.text = "W";
                    if (Input.GetKeyUp(KeyCode.W))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 24://Correspond à x.
                    lettre.text = "X";
                    if (Input.GetKeyUp(KeyCode.X))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                case 25://Correspond à y.
                    lettre.text = "Y";
                    if (Input.GetKeyUp(KeyCode.Y))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
                // Z comes only from draws of 25.5 to 26 and A only from 1 to below 1.5, half a
                // middle letter's range each, so both show about half as often.
                case 26://Correspond à z.
                    lettre.text = "Z";
                    if (Input.GetKeyUp(KeyCode.Z))
                    {
                        toucheAl = toucheAl + 1;
                        suiteToucheF();
                        GetComponent<AudioSource>().PlayOneShot(sonMiroir);
                    }
                    break;
            }
        }
        // Exact float compare works because the count only rises in steps of 1; the tenth hit
        // takes it from 9 to 10 and this runs in the same frame.
        if (toucheAl == 10 && mirroirFini == false)
        {
            mirroirJeuFini();
            // Set right after the call so the next frame skips both the keys and this check; no
            // IsInvoking guard is needed, and goBack fires once.
            mirroirFini = true;
        }
    }

    /// <summary>
    /// Random.Range on floats can return both ends, and Mathf.Round sends halves to the even
    /// number, so 2.5 gives 2 and 3.5 gives 4; each result is a whole number from 1 to 26.
    /// </summary>
    private void suiteToucheF()
    {
        numAl = Mathf.Round(Random.Range(1f, 26f));
    }
    /// <summary>
    /// Hides the quest panel, shows the message and schedules goBack by name after three seconds;
    /// the string must match the method name.
    /// </summary>
    private void mirroirJeuFini()
    {
        QuetesGameObject.SetActive(false);
        bienJouer.SetActive(true);
        bienJouerTxt.text = "Bravo... le mirroir est cassé... !";
        Invoke("goBack", 3.0f);
    }

    /// <summary>
    /// Turns the quest panel, background and both characters back on and hides the message; unlike
    /// toucheMirroir.goBack it leaves the flag alone, as Update already set it.
    /// </summary>
    private void goBack()
    {
        QuetesGameObject.SetActive(true);
        bienJouer.SetActive(false);
        DecorsGameObject.SetActive(true);
        EnfantPersoGameObject.SetActive(true);
        VieuxGameObject.SetActive(true);
    }
}
