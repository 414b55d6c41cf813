using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts' statics and the stand-in's world are shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the scenes that example/ registers with the commands a user types, and reads the result.
public abstract class Partie : IDisposable
{
    readonly TextWriter console = Console.Out;
    protected readonly StringWriter sortie = new StringWriter();

    protected Partie() => Console.SetOut(sortie);

    public void Dispose() => Console.SetOut(console);

    protected static void Demarrer(int scene) => Jeu.Demarrer(scene);

    protected static void Taper(params string[] commandes)
    {
        foreach (string c in commandes) Jeu.Executer(c);
    }

    protected static GameObject Objet(string nom) => GameObject.all.First(g => g.name == nom);

    protected static T Etat<T>(string nom) => Objet(nom).GetComponent<T>();

    protected static bool Actif(string nom) => Objet(nom).activeInHierarchy;

    protected static string Texte(string nom) => Etat<UnityEngine.UI.Text>(nom).text;

    protected static TMPro.FontStyles Style(string tache) => Etat<TMPro.TMP_Text>(tache).fontStyle;

    protected static string Secondes(int frames) => (frames / 60.0).ToString("R", CultureInfo.InvariantCulture);

    // Walks the boy with the arrows, up or down first, then sideways.
    protected static void Marcher(float x, float y)
    {
        Vector3 p = Objet("Enfant").transform.position;
        Pas(y - p.y, "UpArrow", "DownArrow");
        Pas(x - p.x, "RightArrow", "LeftArrow");
    }

    static void Pas(float distance, string plus, string moins)
    {
        int frames = (int)Math.Round(Math.Abs(distance) * 12);
        if (frames == 0) return;
        string touche = distance > 0 ? plus : moins;
        Taper("hold " + touche, "wait " + Secondes(frames), "release " + touche, "wait " + Secondes(1));
    }

    // Walks one second against an object with Space held.
    protected static void Ouvrir(string fleche)
    {
        Taper("hold " + fleche, "hold Space", "wait 1", "release " + fleche, "release Space");
    }

    protected static void ViderFrigo()
    {
        Ouvrir("LeftArrow");
        foreach (string aliment in new[] { "Pomme", "Poire", "Oeuf", "Canette", "Eau" }) Taper("drag " + aliment + " emplacement");
    }

    // Picks up with E held each active object of that name.
    protected static void Ramasser(string nom, int combien = 5)
    {
        Taper("wait " + Secondes(1), "hold E");
        foreach (GameObject objet in GameObject.all.Where(g => g.name == nom).Take(combien).ToList())
            if (objet.activeInHierarchy) Marcher(objet.transform.position.x, objet.transform.position.y);
        Taper("release E", "wait " + Secondes(1));
    }

    // Walks onto the bed and holds Q there.
    protected static void PoserSurLeLit()
    {
        Marcher(0, -4);
        Taper("hold Q", "wait 0.1", "release Q");
    }

    protected static void TournerRond()
    {
        Taper("mouse 874 590", "hold Mouse0", "wait 1.5", "release Mouse0");
    }

    protected static void ReglerTemps(float ecart = 0)
    {
        float cible = float.Parse(Texte("temps").Replace("min", ""), CultureInfo.InvariantCulture) + ecart;
        for (int i = 0; i < (int)cible / 10; i++) Taper("click +10");
        for (int i = 0; i < (int)cible % 10; i++) Taper("click +1");
    }

    // Empties the fridge, then sets the oven on fire as soon as the house is back, and waits for it again.
    protected static void FrigoPuisFour()
    {
        Marcher(-2, 0);
        ViderFrigo();
        Taper("wait 3.1");
        Marcher(2, 0);
        Ouvrir("RightArrow");
        TournerRond();
        ReglerTemps();
        Taper("wait 3.1");
    }

    // The fridge and the oven, then the mirror as soon as the house is back.
    protected static void TroisJeux()
    {
        FrigoPuisFour();
        Marcher(0, 2);
        Ouvrir("UpArrow");
        for (int i = 0; i < 10; i++) Lettre(Texte("lettre"));
    }

    // The one task list: shown, its five tasks in that style.
    protected static void ListeDesTaches(TMPro.FontStyles style)
    {
        Assert.Single(GameObject.all, g => g.name == "ObjectifsTextes");
        Assert.True(Actif("ObjectifsTextes"));
        foreach (string tache in new[] { "tacheMirroir", "tacheCoussin", "tacheFour", "tacheFrigo", "tacheLit" })
            Assert.Equal(style, Style(tache));
    }

    // Releases the shown letter's key, then lets the next letter show.
    protected static void Lettre(string lettre)
    {
        Taper("hold " + lettre, "release " + lettre, "wait " + Secondes(2));
    }
}
