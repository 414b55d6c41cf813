// Le programme qui fait la part du moteur : il enregistre les cinq scenes, charge le menu, puis lit
// les commandes tapees, une par ligne, jusqu'a la fin de l'entree ou Application.Quit. Voir README.
using System;
using System.Globalization;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;

public static class Jeu
{
    /// <summary>
    /// Invariant culture makes "mouse 960.5 540" and "wait 0.5" parse with a dot as the decimal
    /// separator whatever the machine's locale.
    /// </summary>
    static readonly CultureInfo culture = CultureInfo.InvariantCulture;

    static void Main()
    {
        // Scene 0 is the menu, and it must be built before any command runs, since the commands
        // act on objects the scene creates.
        Demarrer(0);
        string ligne;
        // Reading stops at end of input, or as soon as a script has called Application.Quit, which
        // can also cut a wait short.
        while (!Application.hasQuit && (ligne = Console.ReadLine()) != null)
        {
            // Only the four listed exception types count as a bad command, and reading goes on
            // after them. A missing argument gives IndexOutOfRangeException, a bad number
            // FormatException, an unknown key name ArgumentException and an unknown object in
            // select NullReferenceException. Any other exception ends the program.
            try { Executer(ligne); }
            catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException || e is NullReferenceException)
            {
                Console.WriteLine("commande invalide : " + ligne);
            }
        }
    }

    //Un monde neuf, puis la scene demandee chargee a la fin d'une premiere frame
    public static void Demarrer(int scene)
    {
        // Reset empties the world before the builders are registered again. Registering again
        // replaces each index's builder rather than adding a second one, so Demarrer can run more
        // than once.
        PlayerLoop.Reset();
        Scenes.Enregistrer();
        UnityEngine.SceneManagement.SceneManager.LoadScene(scene);
        // LoadScene only records the index, and this Step builds the scene at its frame's end. The
        // scene's scripts therefore get Awake and Start on the next Step, the first frame of a
        // later wait.
        PlayerLoop.Step();
    }

    public static void Executer(string ligne)
    {
        // Empty entries are dropped, so extra spaces between words are ignored and a blank line
        // does nothing.
        string[] mots = ligne.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (mots.Length == 0) return;
        switch (mots[0])
        {
            case "hold":
                Input.Press(Enum.Parse<KeyCode>(mots[1], true));
                break;
            case "release":
                Input.Release(Enum.Parse<KeyCode>(mots[1], true));
                break;
            case "mouse":
                Input.mousePosition = new Vector3(float.Parse(mots[1], culture), float.Parse(mots[2], culture));
                break;
            case "wait":
                // Seconds become frames at 60 a second, rounded: wait 0.5 runs 30 steps, wait 0.01
                // runs 1 (0.6 rounds up), and zero or a negative number runs none.
                for (int i = (int)Math.Round(double.Parse(mots[1], culture) * 60); i > 0 && !Application.hasQuit; i--) PlayerLoop.Step();
                break;
            case "click":
                //Le bouton ne repond que s'il est actif
                if (Scenes.boutons.TryGetValue(mots[1], out var bouton) && bouton.objet && bouton.objet.activeInHierarchy) bouton.clic();
                break;
            case "drag":
                // An unknown name makes Find return null, and Glisser then sends nothing.
                Glisser(GameObject.Find(mots[1]), GameObject.Find(mots[2]));
                break;
            case "select":
                // An unknown object name throws NullReferenceException here, which Main reports as
                // an invalid command.
                GameObject.Find(mots[1]).GetComponent<TMP_Dropdown>().value = int.Parse(mots[2]);
                break;
            case "type":
                // "phone" picks the phone validator and any other word the digit one. Each
                // character of the third word is fed in as if typed, with the text and caret
                // passed by reference, so the validator builds up the text that is printed.
                TMP_InputValidator validateur = mots[1] == "phone" ? new TMP_PhoneNumberValidator() : new TMP_DigitValidator();
                string texte = "";
                int position = 0;
                foreach (char c in mots[2]) validateur.Validate(ref texte, ref position, c);
                Console.WriteLine(texte);
                break;
            case "show":
                // The name is everything after the first five characters of the trimmed line, so
                // names with spaces match. While any object exists, a bare "show" throws
                // ArgumentOutOfRangeException, an ArgumentException, which Main reports as
                // invalid.
                foreach (GameObject objet in GameObject.all.Where(o => o.name == ligne.Trim().Substring(5)))
                    Console.WriteLine(objet.name + (objet.activeInHierarchy ? " actif: " : " inactif: ") + string.Join(" | ", objet.GetComponents<Component>().AsEnumerable()));
                break;
            default:
                Console.WriteLine("commande inconnue : " + ligne);
                break;
        }
    }

    //Les evenements du glisser-deposer, dans l'ordre ou le systeme d'evenements les envoie
    static void Glisser(GameObject objet, GameObject cible)
    {
        if (objet == null || cible == null) return;
        // One data object is shared by every event, so the delta set before OnDrag is what OnDrag,
        // OnDrop and OnEndDrag all see.
        var donnees = new PointerEventData { pointerDrag = objet };
        Envoyer<IPointerDownHandler>(objet, h => h.OnPointerDown(donnees));
        Envoyer<IBeginDragHandler>(objet, h => h.OnBeginDrag(donnees));
        Transform parent = objet.transform;
        while (parent != null && parent.GetComponent<Canvas>() == null) parent = parent.parent;
        // Uses the scale of the nearest Canvas on the object or its ancestors, or 1 if there is
        // none.
        float echelle = parent == null ? 1 : parent.GetComponent<Canvas>().scaleFactor;
        // The whole move goes out as one delta in screen pixels. Pomme, anchored at (-300, 100)
        // and dragged onto the slot at (0, -200) with scale 1, gives (300, -300).
        donnees.delta = (cible.GetComponent<RectTransform>().anchoredPosition - objet.GetComponent<RectTransform>().anchoredPosition) * echelle;
        Envoyer<IDragHandler>(objet, h => h.OnDrag(donnees));
        // OnDrop goes to the target, and every other event goes to the dragged object.
        Envoyer<IDropHandler>(cible, h => h.OnDrop(donnees));
        Envoyer<IEndDragHandler>(objet, h => h.OnEndDrag(donnees));
    }

    //Seuls les objets actifs recoivent les evenements
    static void Envoyer<T>(GameObject objet, Action<T> evenement)
    {
        if (!objet.activeInHierarchy) return;
        foreach (T recepteur in objet.GetComponents<T>()) evenement(recepteur);
    }
}
