/*
 * Checks the conditions that the job tests rest on. Commands given away from the right object must
 * do nothing, partial progress must not count, wrong inputs are refused, and Recommencer must
 * reset the round. State is read both from named objects and from static fields of the game
 * scripts.
 */
using System.Linq;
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
        // E held at the starting spot touches nothing, so no doll is counted.
        Taper("hold E", "wait 0.5", "release E");
        Assert.Equal(0, grabItem.nbPoupee);
        // One cushion in reach, so that no walk picks up all three.
        foreach (GameObject coussin in GameObject.all.Where(g => g.name == "coussin").Skip(1)) coussin.SetActive(false);
        Ramasser("poupee");
        Ramasser("coussin", 1);
        // Q pressed where the last cushion lay, away from the bed, places nothing even with all
        // five dolls carried.
        Taper("hold Q", "wait 0.5", "release Q");
        Assert.Equal(5, grabItem.nbPoupee);
        Assert.False(Actif("poupeeLit1"));

        // On the bed the five dolls are placed, but one cushion of three leaves the cushions in
        // hand and their task unstruck.
        PoserSurLeLit();
        Assert.True(Actif("poupeeLit1"));
        Assert.Equal(1, grabItem.nbCoussin);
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
        // Any letter other than the shown one leaves the counter at zero.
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
        // This press, at another point and for two seconds, must not win the knob.
        Taper("mouse 880 600", "hold Mouse0", "wait 2", "release Mouse0");
        Assert.False(rondFour.gagneeFour);
        TournerRond();
        Assert.True(rondFour.gagneeFour);
        // One minute over the shown time gives no bravo, and one click of -1 brings it to the
        // shown time and the bravo.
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
        // "555" alone ends on the mask's separator "(555) ". In the longer input the other
        // characters are refused, and input stops at 14 characters, the length of "(555)
        // 123-4567", so the trailing 999 is lost.
        Taper("type phone 555", "type phone 555-123x4567999");
        string ecrit = sortie.ToString().Replace("\r", "");
        Assert.Contains("\n(555) \n", ecrit);
        Assert.EndsWith("\n(555) 123-4567\n", ecrit);
    }

    [Fact]
    public void NewRound_AfterAnEmptiedFridgeAnOvenOnFireAndTwoDolls_EndsTheFridgeWithTheOvenOff_AndTakesFiveDolls()
    {
        Demarrer(2);
        Ramasser("poupee", 2);
        FrigoPuisFour();
        Assert.True(dropPlace.FiniFrigo && rondFour.feu && grabItem.nbPoupee > 0);
        // Waits up to 30 seconds in 0.1 second steps for the grandmother to end the round.
        for (int i = 0; i < 300 && !sortie.ToString().Contains("[scene 3]"); i++) Taper("wait 0.1");
        Taper("click Recommencer", "wait 8");
        // Only text after the game-over line counts, so this checks that the new round reached the
        // house.
        Assert.Contains("[scene 2] maison", sortie.ToString().Split("[scene 3]")[1]);
        ListeDesTaches(FontStyles.Normal);

        // Static state from the last round must be cleared: five dolls are taken again, and the
        // fridge can be emptied with the oven back to its unlit state.
        Ramasser("poupee");
        PoserSurLeLit();
        Assert.True(Actif("poupeeLit5"));
        Marcher(-2, 0);
        ViderFrigo();
        Taper("wait 0.1");
        Assert.Equal("Bravo ! Le frigo est maintenant vide", Texte("bienJouer"));
        Taper("wait 3.5");
        Assert.True(Actif("Decors") && Actif("Enfant") && Actif("GrandMere") && Actif("fourI"));
        Assert.False(Actif("interfaceFrigo") || Actif("fourFeu"));
    }

    [Fact]
    public void BedLast_AfterTheThreeGames_TheVictoryShowsTheStruckTasks_AndRecommencerOneUnstruck()
    {
        Demarrer(2);
        Ramasser("poupee");
        Ramasser("coussin");
        TroisJeux();
        // Waits out the mirror's bravo so that the house is back before the walk to the bed.
        Taper("wait 3.1");
        Assert.False(Actif("interfaceMirroir"));
        PoserSurLeLit();
        Assert.Contains("[scene 4] victoire", sortie.ToString());
        ListeDesTaches(FontStyles.Strikethrough);
        Taper("click Recommencer", "wait 8");
        // Text after the victory line must show the new round's house, with its one task list
        // unstruck.
        Assert.Contains("[scene 2] maison", sortie.ToString().Split("[scene 4]")[1]);
        ListeDesTaches(FontStyles.Normal);
    }
}
