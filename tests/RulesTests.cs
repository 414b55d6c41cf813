using TMPro;
using UnityEngine;
using Xunit;

// The rules and error paths that the jobs rest on.
public class RulesTests : Partie
{
    [Fact]
    public void Space_AwayFromFrigoFourAndMirroir_OpensNothing()
    {
        Demarrer(2);
        Taper("hold Space", "wait 0.5", "release Space");
        Assert.False(Actif("interfaceFrigo") || Actif("interfaceFour") || Actif("interfaceMirroir"));
        Assert.True(Actif("Decors") && Actif("Enfant") && Actif("Main Camera"));
    }

    [Fact]
    public void PickUpAndBed_NeedContact_AndAllFiveDollsOrAllThreeCushions()
    {
        Demarrer(2);
        Taper("hold E", "wait 0.5", "release E");
        Assert.Equal(0, grabItem.nbPoupee);
        Ramasser("poupee");
        Ramasser("coussin", 1);
        Taper("hold Q", "wait 0.5", "release Q");
        Assert.Equal(5, grabItem.nbPoupee);
        Assert.False(Actif("poupeeLit1"));

        PoserSurLeLit();
        Assert.True(Actif("poupeeLit1"));
        Assert.InRange(grabItem.nbCoussin, 1, 2);
        Assert.False(Actif("coussinLit1"));
        Assert.True(Actif("coussI"));
        Assert.Equal(FontStyles.Normal, Style("tacheCoussin"));
    }

    [Fact]
    public void Mirror_AWrongLetterDoesNotCount()
    {
        Demarrer(2);
        Ouvrir("UpArrow");
        string montree = Texte("lettre");
        Lettre(montree == "A" ? "B" : "A");
        Assert.Equal(0, toucheMirroir.toucheAl);
        Lettre(montree);
        Assert.Equal(1, toucheMirroir.toucheAl);
    }

    [Fact]
    public void Oven_AKnobShortOf150_OrAnotherTime_GivesNoBravo()
    {
        Demarrer(2);
        Ouvrir("RightArrow");
        Taper("mouse 880 600", "hold Mouse0", "wait 2", "release Mouse0");
        Assert.False(rondFour.gagneeFour);
        TournerRond();
        Assert.True(rondFour.gagneeFour);
        ReglerTemps(1);
        Taper("wait 0.5");
        Assert.False(Actif("bienJouer"));
        Taper("click -1", "wait 0.1");
        Assert.True(Actif("bienJouer"));
    }

    [Fact]
    public void PhoneMask_EndsOnItsSeparator_RejectsOtherCharacters_StopsAtFourteen()
    {
        Demarrer(0);
        Taper("type phone 555", "type phone 555-123x4567999");
        string ecrit = sortie.ToString().Replace("\r", "");
        Assert.Contains("\n(555) \n", ecrit);
        Assert.EndsWith("\n(555) 123-4567\n", ecrit);
    }

    [Fact]
    public void NewRound_AfterAnEmptiedFridgeAndTwoDolls_EndsTheFridgeAndTakesFiveDolls()
    {
        Demarrer(2);
        Ramasser("poupee", 2);
        Marcher(-2, 0);
        ViderFrigo();
        Taper("wait 3.5");
        Assert.True(dropPlace.FiniFrigo && grabItem.nbPoupee > 0);
        for (int i = 0; i < 300 && !sortie.ToString().Contains("[scene 3]"); i++) Taper("wait 0.1");
        Taper("click Recommencer", "wait 8");
        Assert.Contains("[scene 2] maison", sortie.ToString().Split("[scene 3]")[1]);
        Assert.Single(GameObject.all, g => g.name == "ObjectifsTextes");

        Ramasser("poupee");
        PoserSurLeLit();
        Assert.True(Actif("poupeeLit5"));
        Marcher(-2, 0);
        ViderFrigo();
        Taper("wait 0.1");
        Assert.Equal("Bravo ! Le frigo est maintenant vide", Texte("bienJouer"));
        Taper("wait 3.5");
        Assert.True(Actif("Decors") && Actif("Enfant") && Actif("GrandMere"));
        Assert.False(Actif("interfaceFrigo"));
    }
}
