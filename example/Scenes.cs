// La part du moteur : les cinq scenes du jeu, construites en code avec les vrais scripts de src/
// et les valeurs qu'une scene leur donnerait. Les images et les sons sont des objets vides, un nom.
using System;
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Each builder below starts with Charge, creates its scene's objects in code and wires their
/// scripts through fields. SceneManager.Apply calls it after removing the old scene's objects that
/// were not kept.
/// </summary>
public static class Scenes
{
    //Boutons de la scene : nom -> (objet, fonction appelee au clic)
    public static readonly Dictionary<string, (GameObject objet, Action clic)> boutons = new Dictionary<string, (GameObject, Action)>();

    //Enregistre les scenes par numero de build, dans l'ordre ou les scripts les chargent
    public static void Enregistrer()
    {
        // The index is the build number that scripts pass to LoadScene. Scenes 3 and 4 share Fin
        // and differ only by number and title.
        SceneManager.Register(0, Menu);
        SceneManager.Register(1, Intro);
        SceneManager.Register(2, Maison);
        SceneManager.Register(3, () => Fin(3, "Partie terminee"));
        SceneManager.Register(4, () => Fin(4, "Victoire !"));
    }

    /// <summary>
    /// An object built with actif false gets no Awake, Start or Update from PlayerLoop until
    /// something activates it, since each frame only visits active objects.
    /// </summary>
    static GameObject Objet(string nom, GameObject parent = null, float x = 0, float y = 0, bool actif = true, params Type[] composants)
    {
        var objet = new GameObject(nom, composants);
        if (parent != null) objet.transform.parent = parent.transform;
        objet.transform.position = new Vector3(x, y);
        objet.SetActive(actif);
        return objet;
    }

    static GameObject Bouton(string nom, Action clic, GameObject parent)
    {
        GameObject bouton = Objet(nom, parent);
        // A later button with the same name replaces an earlier one, so each name must be unique
        // within a scene for click to reach each button.
        boutons[nom] = (bouton, clic);
        return bouton;
    }

    /// <summary>
    /// T must be Text or derive from TMP_Text; any other component fails the cast after the object
    /// has been created.
    /// </summary>
    static T Texte<T>(string nom, GameObject parent, string texte = "") where T : Component
    {
        T composant = Objet(nom, parent).AddComponent<T>();
        if (composant is Text t) t.text = texte; else ((TMP_Text)(object)composant).text = texte;
        return composant;
    }

    //Champ [SerializeField] prive, rempli comme le fait le chargeur du moteur
    static void Champ(object script, string nom, object valeur) =>
        script.GetType().GetField(nom, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(script, valeur);

    /// <summary>
    /// Sprites and clips carry only a name, which is what SpriteRenderer and PlayOneShot print.
    /// </summary>
    static Sprite Image(string nom) => new Sprite { name = nom };
    static AudioClip Son(string nom) => new AudioClip { name = nom };

    /// <summary>
    /// The box is centred on the position, and Overlaps compares half-sizes. Enfant, 1 by 1 at (0,
    /// 0), touches the frigo, 1 by 2 at (-4, 0), only once |dx| &lt; 1 and |dy| &lt; 1.5. With
    /// declencheur set, a contact sends OnTrigger messages, otherwise OnCollision ones.
    /// </summary>
    static GameObject Boite(string nom, GameObject parent, float x, float y, float largeur, float hauteur, bool declencheur = false)
    {
        GameObject objet = Objet(nom, parent, x, y, true, typeof(SpriteRenderer));
        BoxCollider2D boite = objet.AddComponent<BoxCollider2D>();
        boite.size = new Vector2(largeur, hauteur);
        boite.isTrigger = declencheur;
        return objet;
    }

    static void Charge(int numero, string nom)
    {
        // Clearing first keeps the previous scene's buttons from answering clicks.
        boutons.Clear();
        Console.WriteLine("[scene " + numero + "] " + nom);
    }

    //0 : menu principal et options de daltonisme
    static void Menu()
    {
        Charge(0, "menu");
        // Only the menu camera carries the two colorblind scripts.
        Objet("Main Camera", null, 0, 0, true, typeof(Camera), typeof(Wilberforce.Colorblind), typeof(controleColorblind));
        MenuPrincipal menu = Objet("MenuPrincipal").AddComponent<MenuPrincipal>();
        Bouton("Jouer", menu.jouerJeu, menu.gameObject);
        Bouton("Quitter", menu.fermerJeu, menu.gameObject);

        GameObject options = Objet("Options");
        DropdownSample choix = options.AddComponent<DropdownSample>();
        // Champ fills private fields by name; a name the script lacks makes GetField return null
        // and the SetValue call throw.
        Champ(choix, "text", Texte<TextMeshProUGUI>("Resultat", options));
        Champ(choix, "dropdownWithoutPlaceholder", Objet("Dropdown", options).AddComponent<TMP_Dropdown>());
        TMP_Dropdown avecPlaceholder = Objet("DropdownPlaceholder", options).AddComponent<TMP_Dropdown>();
        // The placeholder dropdown starts at -1, while the other keeps its default value.
        avecPlaceholder.value = -1;
        Champ(choix, "dropdownWithPlaceholder", avecPlaceholder);
        Bouton("Sauvegarder", choix.OnButtonClick, options);
    }

    //1 : la grand-mere marche jusqu'au carre, la tele, la colere, l'enfant se leve
    static void Intro()
    {
        Charge(1, "intro");
        Objet("Main Camera", null, 0, 0, true, typeof(Camera));
        GameObject enfant = Objet("enfant", null, 2, 2.5f, true, typeof(SpriteRenderer), typeof(Animator));
        // Canva, mood, redFace and both sound objects start inactive, so their scripts, such as
        // FacheAnimation on redFace, wake only after something activates them.
        GameObject redFace = Objet("redFace", null, 2, 1, false, typeof(SpriteRenderer), typeof(FacheAnimation));
        GrandMereMarcher grandMere = Objet("GrandMere", null, 3, -2, true, typeof(SpriteRenderer), typeof(Animator)).AddComponent<GrandMereMarcher>();
        grandMere.vitesse = 2;
        grandMere.square = Objet("Square", null, -3.37f, 2);
        grandMere.Canva = Objet("Canva", null, 0, 0, false, typeof(Canvas));
        grandMere.tv = Objet("tv", null, -3, 3, true, typeof(SpriteRenderer));
        grandMere.mood = Objet("mood", null, 2, 3.5f, false, typeof(SpriteRenderer));
        grandMere.enfant = enfant;
        grandMere.redFace = redFace;
        grandMere.son = Objet("son", null, 0, 0, false, typeof(AudioSource));
        grandMere.son2 = Objet("son2", null, 0, 0, false, typeof(AudioSource));
    }

    //2 : la maison, ses cinq taches et les trois mini-jeux
    static void Maison()
    {
        Charge(2, "maison");
        // sideCam starts inactive at x = 100, where every mini-game interface is placed.
        // Camera.main returns the first active, enabled camera, so mouse positions map around
        // whichever camera is on: with only sideCam active, screen (960, 540) becomes world (100,
        // 0).
        GameObject mainCam = Objet("Main Camera", null, 0, 0, true, typeof(Camera));
        GameObject sideCam = Objet("sideCam", null, 100, 0, false, typeof(Camera));

        GameObject decors = Objet("Decors");
        // These boxes are not triggers, so touching one sends OnCollision messages to the child's
        // scripts.
        Boite("frigo", decors, -4, 0, 1, 2);
        Boite("four", decors, 4, 0, 1, 2);
        Boite("mirroir", decors, 0, 4, 2, 1);
        GameObject fourI = Objet("fourI", decors, 4, 1.5f, true, typeof(SpriteRenderer));
        GameObject frigoI = Objet("frigoI", decors, -4, 1.5f, true, typeof(SpriteRenderer));
        GameObject fourFeu = Objet("fourFeu", decors, 4, 0, false, typeof(SpriteRenderer));
        GameObject frigoOpen = Objet("frigoOpen", decors, -4, 0, false, typeof(SpriteRenderer));
        GameObject mirroirI = Objet("mirroirI", decors, 0, 5, true, typeof(SpriteRenderer));
        // Spawn_Random places the five poupees at x 6 to 9 and the three coussins at x -9 to -6,
        // all at y 2 to 6.
        for (int i = 0; i < 5; i++) Ramassable("poupee", decors, 6, 9);
        for (int i = 0; i < 3; i++) Ramassable("coussin", decors, -9, -6);

        //Le HUD des objets ramasses et les icones des taches du lit
        GameObject inventaire = Objet("Inventaire", null, 0, 0, true, typeof(Canvas));
        GameObject[] poupeeImg = new GameObject[5], coussinImg = new GameObject[3];
        // Each pickable object has one HUD image, numbered from 1 and handed to grabItem below in
        // the same order.
        for (int i = 0; i < 5; i++) poupeeImg[i] = Objet("poupeeImg" + (i + 1), inventaire, 0, 0, true, typeof(Image));
        for (int i = 0; i < 3; i++) coussinImg[i] = Objet("coussinImg" + (i + 1), inventaire, 0, 0, true, typeof(Image));

        // The bed is a 3 by 2 trigger at (0, -4). The 1 by 1 child reaches it once |dx| < 2 and
        // |dy| < 1.5, for example at (0, -2.6). Each message then goes to both deposerPoupee and
        // deposerCoussin on it.
        GameObject lit = Boite("lit", decors, 0, -4, 3, 2, true);
        lit.AddComponent<AudioSource>();
        deposerPoupee poupees = lit.AddComponent<deposerPoupee>();
        GameObject[] poupeesLit = new GameObject[5], coussinsLit = new GameObject[3];
        // The hidden copies on the bed are its children: five poupees in a row at x -2 to 2, and
        // three coussins at x -1 to 1.
        for (int i = 0; i < 5; i++) poupeesLit[i] = Objet("poupeeLit" + (i + 1), lit, i - 2, -4, false, typeof(SpriteRenderer));
        for (int i = 0; i < 3; i++) coussinsLit[i] = Objet("coussinLit" + (i + 1), lit, i - 1, -3.5f, false, typeof(SpriteRenderer));
        (poupees.poupeeA, poupees.poupeeB, poupees.poupeeC, poupees.poupeeD, poupees.poupeeE) = (poupeesLit[0], poupeesLit[1], poupeesLit[2], poupeesLit[3], poupeesLit[4]);
        poupees.deposerPou = Son("deposerPou");
        // pouI and coussI are extra inventory images that start hidden.
        poupees.pouI = Objet("pouI", inventaire, 0, 0, false, typeof(Image));
        deposerCoussin coussins = lit.AddComponent<deposerCoussin>();
        (coussins.CoussinA, coussins.CoussinB, coussins.CoussinC) = (coussinsLit[0], coussinsLit[1], coussinsLit[2]);
        coussins.sonCoussin = Son("sonCoussin");
        coussins.coussI = Objet("coussI", inventaire, 0, 0, false, typeof(Image));

        // The child is a solid 1 by 1 box with a Rigidbody2D, which PlayerLoop moves by its
        // velocity each frame after Update.
        GameObject enfant = Boite("Enfant", null, 0, 0, 1, 1);
        enfant.AddComponent<Animator>();
        enfant.AddComponent<Rigidbody2D>();
        enfant.AddComponent<AudioSource>();
        enfant.AddComponent<DeplacementEnfant1>();
        grabItem ramasser = enfant.AddComponent<grabItem>();
        (ramasser.poupeeImg1, ramasser.poupeeImg2, ramasser.poupeeImg3, ramasser.poupeeImg4, ramasser.poupeeImg5) = (poupeeImg[0], poupeeImg[1], poupeeImg[2], poupeeImg[3], poupeeImg[4]);
        (ramasser.coussinImg1, ramasser.coussinImg2, ramasser.coussinImg3) = (coussinImg[0], coussinImg[1], coussinImg[2]);
        ramasser.pickUp = Son("pickUp");

        // The grandmother starts far off at (40, -30), chases the child at speed 3 and carries
        // Compteur on the same object.
        GameObject vieux = Boite("GrandMere", null, 40, -30, 1, 1);
        vieux.AddComponent<Animator>();
        vieux.AddComponent<Rigidbody2D>();
        GrandMamanSeDeplace poursuite = vieux.AddComponent<GrandMamanSeDeplace>();
        poursuite.vitesse = 3;
        poursuite.joueur = enfant;
        vieux.AddComponent<Compteur>();
        fachee visage = Objet("visage", null, -8, 4.5f, true, typeof(SpriteRenderer)).AddComponent<fachee>();
        (visage.facheeA, visage.content) = (Image("facheeA"), Image("content"));

        //Le HUD des taches, garde d'une scene a l'autre
        GameObject quetes = Objet("ObjectifsTextes", null, 0, 0, true, typeof(Canvas));
        // ChangementScene gets the five task texts with their starting wording. As they are built
        // below, it also gets the five objects behind the tasks: coussins, poupees, rond,
        // emplacement and touches.
        ChangementScene taches = quetes.AddComponent<ChangementScene>();
        taches.tacheMirroir = Texte<TextMeshProUGUI>("tacheMirroir", quetes, "Casser le miroir");
        taches.tacheCoussin = Texte<TextMeshProUGUI>("tacheCoussin", quetes, "Mettre les coussins sur le lit");
        taches.tacheFour = Texte<TextMeshProUGUI>("tacheFour", quetes, "Mettre le four en feu");
        taches.tacheFrigo = Texte<TextMeshProUGUI>("tacheFrigo", quetes, "Vider le frigo");
        taches.tacheLit = Texte<TextMeshProUGUI>("tacheLit", quetes, "Mettre les poupees sur le lit");
        (taches.objCoussin, taches.objPoupee) = (coussins, poupees);

        GameObject bienJouer = Objet("bienJouer", null, 100, 3, false);
        // All three mini-games share this one bienJouer object and Text.
        Text bienJouerTxt = bienJouer.AddComponent<Text>();

        //Mini-jeu du four : tourner le rond a 150 degres puis regler le temps affiche
        GameObject interfaceFour = Objet("interfaceFour", null, 100, 0, false);
        rondFour rond = Objet("rondFour", interfaceFour, 100, 0).AddComponent<rondFour>();
        (rond.rondFoura, rond.interfaceFoura, rond.bienJouerTxt, rond.bienJouer) = (rond.gameObject, interfaceFour, bienJouerTxt, bienJouer);
        (rond.DecorsGameObject, rond.EnfantPersoGameObject, rond.VieuxGameObject, rond.QuetesGameObject) = (decors, enfant, vieux, quetes);
        temperatureScript temperature = Objet("temperature", interfaceFour).AddComponent<temperatureScript>();
        // temps and tempsMaint are legacy Text, unlike the TextMeshPro task labels.
        temperature.temps = Texte<Text>("temps", interfaceFour);
        temperature.textMaint = Texte<Text>("tempsMaint", interfaceFour);
        scriptBtnFour boutonsFour = Objet("boutonsFour", interfaceFour).AddComponent<scriptBtnFour>();
        Bouton("+1", boutonsFour.augmentera, interfaceFour);
        Bouton("+10", boutonsFour.augmenterb, interfaceFour);
        Bouton("-1", boutonsFour.diminumera, interfaceFour);
        Bouton("-10", boutonsFour.diminumerb, interfaceFour);
        taches.objFour = rond;

        //Mini-jeu du frigo : glisser les cinq aliments sur l'emplacement
        GameObject interfaceFrigo = Objet("interfaceFrigo", null, 100, 0, false, typeof(Canvas));
        // The slot is anchored at (0, -200), below the row of foods.
        dropPlace emplacement = Objet("emplacement", interfaceFrigo, 100, 0, true, typeof(RectTransform)).AddComponent<dropPlace>();
        emplacement.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -200);
        GameObject[] aliments = new GameObject[5];
        string[] noms = { "Pomme", "Poire", "Oeuf", "Canette", "Eau" };
        for (int i = 0; i < 5; i++)
        {
            aliments[i] = Objet(noms[i], interfaceFrigo, 100, 0, true, typeof(RectTransform), typeof(CanvasGroup));
            // The anchored x is i * 150 - 300: Pomme -300, Poire -150, Oeuf 0, Canette 150 and Eau
            // 300, all at y 100. Dragging Pomme onto the slot therefore sends a delta of (300,
            // -300) at scale 1.
            aliments[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(i * 150 - 300, 100);
            // Each food's private canvas field is the interface's Canvas, the same one whose
            // scaleFactor Glisser applies to the delta.
            Champ(aliments[i].AddComponent<placementObjFrigo>(), "canvas", interfaceFrigo.GetComponent<Canvas>());
        }
        (emplacement.PommeGameObject, emplacement.PoireGameObject, emplacement.OeufGameObject, emplacement.CanetteGameObject, emplacement.EauGameObject) = (aliments[0], aliments[1], aliments[2], aliments[3], aliments[4]);
        (emplacement.bienJouerTxt, emplacement.bienJouer) = (bienJouerTxt, bienJouer);
        (emplacement.DecorsGameObject, emplacement.EnfantPersoGameObject, emplacement.VieuxGameObject, emplacement.QuetesGameObject) = (decors, enfant, vieux, quetes);
        taches.objFrigo = emplacement;

        //Mini-jeu du miroir : la lettre affichee, dix fois
        GameObject interfaceMirroir = Objet("interfaceMirroir", null, 100, 0, false, typeof(AudioSource));
        toucheMirroir touches = interfaceMirroir.AddComponent<toucheMirroir>();
        touches.lettre = Texte<Text>("lettre", interfaceMirroir);
        touches.sonMiroir = Son("sonMiroir");
        (touches.bienJouerTxt, touches.bienJouer) = (bienJouerTxt, bienJouer);
        (touches.DecorsGameObject, touches.EnfantPersoGameObject, touches.VieuxGameObject, touches.QuetesGameObject) = (decors, enfant, vieux, quetes);
        etatMirroir etat = Objet("mirroirImg", interfaceMirroir, 100, 0, true, typeof(Image)).AddComponent<etatMirroir>();
        (etat.casse1, etat.casse2, etat.casse3, etat.casse4, etat.casse5) = (Image("casse1"), Image("casse2"), Image("casse3"), Image("casse4"), Image("casse5"));
        (etat.casse6, etat.casse7, etat.casse8, etat.casse9, etat.casse10) = (Image("casse6"), Image("casse7"), Image("casse8"), Image("casse9"), Image("casse10"));
        taches.objMirroir = touches;

        // collisionPerso is added last, once every interface, camera and decor icon it receives
        // exists.
        collisionPerso perso = enfant.AddComponent<collisionPerso>();
        (perso.interfaceFoura, perso.interfaceMirroira, perso.interfaceFrigoa) = (interfaceFour, interfaceMirroir, interfaceFrigo);
        (perso.DecorsGameObject, perso.EnfantPersoGameObject, perso.VieuxGameObject, perso.Maincam, perso.sideCam) = (decors, enfant, vieux, mainCam, sideCam);
        (perso.fourI, perso.frigoI, perso.fourFeu, perso.frigoOpen, perso.mirroirI) = (fourI, frigoI, fourFeu, frigoOpen, mirroirI);
    }

    //Poupee ou coussin, place au hasard par Spawn_Random
    static void Ramassable(string nom, GameObject parent, float xMin, float xMax)
    {
        // Builds a solid 0.5 by 0.5 box at the origin; Spawn_Random gets the x range and a fixed y
        // range of 2 to 6.
        GameObject objet = Boite(nom, parent, 0, 0, 0.5f, 0.5f);
        Spawn_Random place = objet.AddComponent<Spawn_Random>();
        (place.xMin, place.xMax, place.yMin, place.yMax) = (xMin, xMax, 2, 6);
    }

    //3 et 4 : fin de partie ou victoire
    static void Fin(int numero, string titre)
    {
        // Any number other than 3 is logged as victoire; the title shown is passed in separately.
        Charge(numero, numero == 3 ? "game over" : "victoire");
        Objet("Main Camera", null, 0, 0, true, typeof(Camera));
        Texte<Text>("Titre", null, titre);
        Recommencer fin = Objet("Fin").AddComponent<Recommencer>();
        // The Recommencer and Menu buttons call the Recommencer script's two methods.
        Bouton("Recommencer", fin.recommencer, fin.gameObject);
        Bouton("Menu", fin.retourMenu, fin.gameObject);
    }
}
