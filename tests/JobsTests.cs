/*
 * Drives each job of the game from start to finish through the Partie helpers. Each test calls
 * Demarrer to load a scene, feeds typed commands through Taper, then reads the world by object
 * name with Objet, Actif, Etat, Texte and Style, along with the console text captured in sortie. A
 * scene load shows up in that text as a line such as "[scene 2] maison", so a test checks timing
 * by asserting the line is absent before a wait and present after it. Some progress is read
 * straight from static fields of the game scripts, such as grabItem.nbPoupee and
 * rondFour.gagneeFour.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test a job of the start command.
public class JobsTests : Partie
{
    [Fact]
    public void Menu_JouerLoadsTheIntro_QuitterEnds()
    {
        Demarrer(0);
        Taper("click Quitter");
        Assert.Contains("Imagine closing the best game ever made", sortie.ToString());
        Assert.True(Application.hasQuit);

        // Demarrer starts a fresh scene, but sortie keeps the text from the first half, so only
        // new lines matter from here.
        Demarrer(0);
        Taper("click Jouer", "wait 0.1");
        Assert.Contains("[scene 1] intro", sortie.ToString());
        Assert.NotNull(Etat<GrandMereMarcher>("GrandMere"));
    }

    [Fact]
    public void Intro_GrandmotherWalksToTheSquare_ThenTheHouseLoads()
    {
        Demarrer(1);
        // By four seconds the grandmother must stand at (-3.37, 2) with Stop set. Later steps are
        // checked at 4.5, 6, 7 and 8 seconds, so scene 2 loads only after 4 + 0.5 + 1.5 + 1 + 1 =
        // 8 seconds.
        Taper("wait 4");
        Assert.Equal(new Vector3(-3.37f, 2f).ToString(), Objet("GrandMere").transform.position.ToString());
        Assert.True(Etat<Animator>("GrandMere").GetBool("Stop"));
        Assert.False(Actif("tv"));
        Taper("wait 0.5");
        Assert.True(Actif("Canva") && Actif("son"));
        Taper("wait 1.5");
        Assert.True(Actif("mood") && Actif("redFace") && Actif("son2"));
        Assert.False(Actif("Canva"));
        Taper("wait 1");
        Assert.True(Etat<Animator>("enfant").GetBool("Lever"));
        Assert.DoesNotContain("[scene 2]", sortie.ToString());
        Taper("wait 1");
        Assert.Contains("[scene 2] maison", sortie.ToString());
    }

    [Fact]
    public void Moving_ArrowsAndWasdMoveAtFiveUnitsASecond()
    {
        Demarrer(2);
        Taper("hold RightArrow", "wait 1");
        // One second held at five units a second gives close to 5, and the range allows for frame
        // timing.
        Assert.InRange(Objet("Enfant").transform.position.x, 4.8f, 5f);
        Assert.True(Etat<Animator>("Enfant").GetBool("DroitD"));
        // Releasing a key swaps the walking flag DroitD for the resting flag DroitR.
        Taper("release RightArrow", "wait 0.1");
        Assert.True(Etat<Animator>("Enfant").GetBool("DroitR"));
        Assert.False(Etat<Animator>("Enfant").GetBool("DroitD"));

        // Half a second at five units a second is 2.5 units, so the check allows 0.1 either way.
        Taper("hold W", "wait 0.5", "release W", "wait 0.1");
        Assert.InRange(Objet("Enfant").transform.position.y, 2.4f, 2.6f);
        Assert.True(Etat<Animator>("Enfant").GetBool("HautR"));
    }

    [Fact]
    public void Fridge_FiveItemsOnTheSlotEmptyIt()
    {
        Demarrer(2);
        Ouvrir("LeftArrow");
        // Opening the fridge swaps the house view and its main camera for the fridge screen and
        // its own camera.
        Assert.True(Actif("interfaceFrigo") && Actif("sideCam"));
        Assert.False(Actif("Decors") || Actif("Main Camera"));
        ViderFrigo();
        Taper("wait 0.1");
        Assert.Equal("Bravo ! Le frigo est maintenant vide", Texte("bienJouer"));
        // The bravo text shows for three seconds, and by 3.5 seconds the house is back with the
        // fridge open.
        Taper("wait 3", "wait 0.5");
        Assert.True(Actif("Decors") && Actif("frigoOpen") && Actif("Main Camera"));
        Assert.False(Actif("interfaceFrigo") || Actif("bienJouer"));
        Assert.Equal(FontStyles.Strikethrough, Style("tacheFrigo"));
        Assert.NotEqual(new Vector3(40, -30).ToString(), Objet("GrandMere").transform.position.ToString());
        // An emptied fridge no longer opens, which would hide the house for good.
        Ouvrir("LeftArrow");
        Assert.True(Actif("Enfant") && Actif("Decors"));
        Assert.False(Actif("interfaceFrigo"));
    }

    [Fact]
    public void Oven_KnobAt150AndTheShownTimeSetItOnFire()
    {
        Demarrer(2);
        Ouvrir("RightArrow");
        Assert.True(Actif("interfaceFour"));
        // TournerRond holds the mouse button at a fixed screen point for 1.5 seconds, which must
        // turn the knob far enough to set gagneeFour.
        TournerRond();
        Assert.True(rondFour.gagneeFour);
        // ReglerTemps reads the minutes shown in "temps" and clicks +10 for the tens and +1 for
        // the ones. For example, "37min" gives three clicks of +10 and seven of +1.
        ReglerTemps();
        Taper("wait 0.1");
        Assert.Equal("Bravo... Le four est maintenant en feu !", Texte("bienJouer"));
        Taper("wait 3", "wait 0.5");
        Assert.True(Actif("Decors") && Actif("fourFeu"));
        Assert.False(Actif("interfaceFour"));
        Assert.Equal(FontStyles.Strikethrough, Style("tacheFour"));
    }

    [Fact]
    public void Mirror_TenShownLettersBreakIt()
    {
        Demarrer(2);
        Ouvrir("UpArrow");
        Assert.True(Actif("interfaceMirroir"));
        // Each pass reads the letter now shown and presses its key, and the mirror sprite moves
        // one step, from casse1 to casse10.
        for (int i = 1; i <= 10; i++)
        {
            // Lettre waits two frames (2 / 60 s) after the key so that the next letter can appear.
            Lettre(Texte("lettre"));
            Assert.Equal("casse" + i, Etat<Image>("mirroirImg").sprite.name);
        }
        Assert.Equal("Bravo... le mirroir est cassé... !", Texte("bienJouer"));
        Taper("wait 3", "wait 0.5");
        Assert.True(Actif("Decors"));
        Assert.False(Actif("interfaceMirroir"));
        Assert.Equal(FontStyles.Strikethrough, Style("tacheMirroir"));
        Ouvrir("UpArrow");
        Assert.True(Actif("Enfant") && Actif("Decors"));
        Assert.False(Actif("interfaceMirroir"));
    }

    [Fact]
    public void DollsAndCushions_PickedUpThenPutOnTheBed()
    {
        Demarrer(2);
        // Ramasser holds E and walks onto each active doll in turn, up to five, so all five end up
        // carried.
        Ramasser("poupee");
        Assert.Equal(5, grabItem.nbPoupee);
        Assert.True(Actif("poupeeImg5"));
        Ramasser("coussin");
        Assert.True(Actif("coussinImg3"));
        // PoserSurLeLit walks to (0, -4) and presses Q, which must place both sets and strike both
        // tasks.
        PoserSurLeLit();
        Assert.True(Actif("poupeeLit5") && Actif("coussinLit3"));
        Assert.False(Actif("pouI") || Actif("coussI") || Actif("poupeeImg1"));
        Assert.Equal(FontStyles.Strikethrough, Style("tacheLit"));
        Assert.Equal(FontStyles.Strikethrough, Style("tacheCoussin"));
    }

    [Fact]
    public void Caught_TheGrandmotherReachesTheBoyAndTheGameIsOver()
    {
        Demarrer(2);
        ViderFrigo();
        Taper("wait 3.5");
        // The loop waits in 0.1 second steps for at most 300 steps, 30 seconds of game time, and
        // stops once the boy can no longer move.
        for (int i = 0; i < 300 && DeplacementEnfant1.deplacementPossible; i++) Taper("wait 0.1");
        Taper("wait 0.15");
        // The boy fades to full transparency before scene 3 loads, a second later.
        Assert.Equal(0, Etat<SpriteRenderer>("Enfant").color.a);
        Assert.DoesNotContain("[scene 3]", sortie.ToString());
        Taper("wait 1");
        Assert.Contains("[scene 3] game over", sortie.ToString());
    }

    [Fact]
    public void Victory_FiveTasksLoadTheVictoryScene()
    {
        Demarrer(2);
        Ramasser("poupee");
        Ramasser("coussin");
        PoserSurLeLit();
        // The dolls and cushions on the bed, plus the fridge, oven and mirror, make the five
        // tasks.
        TroisJeux();
        Assert.DoesNotContain("[scene 4]", sortie.ToString());
        Taper("wait 3.1");
        Assert.Contains("[scene 4] victoire", sortie.ToString());
        Assert.DoesNotContain("[scene 3]", sortie.ToString());
        ListeDesTaches(FontStyles.Strikethrough);
    }

    [Fact]
    public void EndScreens_RecommencerStartsANewRound_MenuGoesBack()
    {
        Demarrer(3);
        // Eight seconds covers the whole intro, so scene 2 must follow scene 1 with every task
        // unstruck again.
        Taper("click Recommencer", "wait 8");
        Assert.Contains("[scene 1] intro", sortie.ToString());
        Assert.Contains("[scene 2] maison", sortie.ToString());
        ListeDesTaches(FontStyles.Normal);

        Demarrer(4);
        Taper("click Menu", "wait 0.1");
        Assert.Contains("[scene 0] menu", sortie.ToString());
    }

    [Fact]
    public void Looks_ColourBlindKeys_AngryFace_RedFace()
    {
        Demarrer(0);
        // Holding a number key for a tenth of a second is enough to change the effect's type.
        Taper("hold Alpha2", "wait 0.1", "release Alpha2");
        Assert.Equal(1, Wilberforce.Colorblind.Type);
        Taper("hold Alpha4", "wait 0.1", "release Alpha4");
        Assert.Equal(3, Wilberforce.Colorblind.Type);

        Demarrer(2);
        Taper("wait 0.1");
        // The grandmother's face starts content and turns angry once the fridge has been emptied.
        Assert.Equal("content", Etat<SpriteRenderer>("visage").sprite.name);
        ViderFrigo();
        Taper("wait 3.5");
        Assert.Equal("facheeA", Etat<SpriteRenderer>("visage").sprite.name);

        Demarrer(1);
        // Seven seconds into the intro, the red face must be pure red.
        Taper("wait 7");
        Color rouge = Etat<SpriteRenderer>("redFace").color;
        Assert.True(rouge.r == 1 && rouge.g <= 0 && rouge.b <= 0);
    }

    [Fact]
    public void Sauvegarder_WritesBothValues_OrTheError()
    {
        Demarrer(0);
        // A choice in only one dropdown gives the error, and a choice in both writes the two
        // values.
        Taper("select Dropdown 1", "click Sauvegarder");
        Assert.Equal("Error: Please make a selection", Etat<TMP_Text>("Resultat").text);
        Taper("select DropdownPlaceholder 2", "click Sauvegarder");
        Assert.Equal("Selected values:\n1 - 2", Etat<TMP_Text>("Resultat").text);
    }

    [Fact]
    public void Validators_PhoneMaskAndDigitsOnly()
    {
        Demarrer(0);
        // The phone field applies the mask, and the digit field drops letters, so "a1b2c3" is
        // printed as 123.
        Taper("type phone 5551234567", "type digit a1b2c3");
        Assert.Contains("(555) 123-4567\n", sortie.ToString().Replace("\r", ""));
        Assert.Contains("\n123\n", sortie.ToString().Replace("\r", ""));
    }
}
