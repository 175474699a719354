/*
 * Builds three credit rolls, one per supported language, and shows the roll that matches the
 * globally selected language on the TextMesh attached to the same GameObject. Each roll is a list
 * of text fragments. Awake finds and caches the TextMesh. Start fills all three lists, joins the
 * chosen one into a single string, and writes that string to the component together with a fixed
 * font size and character size. Line breaks come only from newlines inside the fragments, so the
 * order of entries in a list is the order of lines on screen. The language is read once, in Start,
 * so the shown text does not follow a later change of language.
 */
using System.Collections.Generic;
using UnityEngine;

public class Credits : MonoBehaviour {
    /// <summary>
    /// Start only calls Add on this list and never creates it, so it relies on Unity's
    /// serialization of public fields to supply the instance. Any entries already set in the
    /// Inspector stay in front of the hard-coded fragments.
    /// </summary>
    public List<string> English;
    /// <summary>
    /// Built in Start on every run, like the other two lists, but shown only when the selected
    /// language matches this one.
    /// </summary>
    public List<string> BrazilianPortuguese;
    public List<string> Spanish;

    /// <summary>
    /// Set in Awake and written at the end of Start. If the GameObject has no TextMesh it stays
    /// null, and the assignment to its text then throws.
    /// </summary>
    TextMesh TM;
    /// <summary>
    /// Unity calls Awake before Start on the same object, so the lookup done here is always
    /// finished by the time Start writes the text.
    /// </summary>
    private void Awake()
    {
        // GetComponent searches only this GameObject, not its parents or children, so the TextMesh
        // must sit on the same object as this script.
        TM = GetComponent<TextMesh>();
    }

    // Use this for initialization
    void Start () {
        // The first fragment has no leading newline and every later one starts with one, so
        // joining the fragments with no separator puts each on its own line: "Created by" followed
        // by "\nX" gives two lines.
        English.Add("Created by");
        English.Add("\nRobin Holm");
        // A fragment holding only a newline leaves one empty line between sections: "...X" + "\n"
        // + "\nTextures" becomes X, a blank line, then the Textures heading.
        English.Add("\n");
        English.Add("\nTextures");
        English.Add("\nhttp://www.openfootage.net");
        English.Add("\nhttp://www.cgtextures.com");
        English.Add("\n");
        English.Add("\nFonts");
        English.Add("\nFoo from http://www.typodermicfonts.com");
        English.Add("\nArrows from http://www.dafont.com");
        English.Add("\n");
        English.Add("\nMusic");
        // Runs of five spaces are the only separation between the title, the author and the source
        // on one line; the TextMesh shows them as ordinary spaces, not as columns.
        English.Add("\nJaunty Gumption     by Kevin MacLeod     http://www.incompetech.com");
        English.Add("\nMellowtron     by Kevin MacLeod     http://www.incompetech.com");
        English.Add("\nAmbler     by Kevin MacLeod     http://www.incompetech.com");
        English.Add("\nSilly Fun     by Kevin MacLeod     http://www.incompetech.com");
        English.Add("\nPinball Spring     by Kevin MacLeod     http://www.incompetech.com");
        English.Add("\n");
        English.Add("\nSound Effects");
        English.Add("\nfrom http://www.freesound.org");
        // Each sound effect gets its own line: the title, the uploader's user name, and a profile
        // address built from that same name. Some user names appear on more than one line, and
        // each of those entries is listed separately.
        English.Add("\nWalkMedDryGrass     by user     sounduser01     from http://www.freesound.org/people/sounduser01");
        English.Add("\nSmack     by user     sounduser02@mail.example     from http://www.freesound.org/people/sounduser02@mail.example");
        English.Add("\nSwosh 13     by user     sounduser03     from http://www.freesound.org/people/sounduser03");
        English.Add("\nPing 2     by user     sounduser04     from http://www.freesound.org/people/sounduser04");
        English.Add("\nHeavy Smash 002     by user     sounduser05     from http://www.freesound.org/people/sounduser05");
        English.Add("\nSingle Clangs     by user     sounduser06     from http://www.freesound.org/people/sounduser06");
        English.Add("\nMechanicalClamp     by user     sounduser07     from http://www.freesound.org/people/sounduser07");
        English.Add("\nBoink_v3     by user     sounduser08     from http://www.freesound.org/people/sounduser08");
        English.Add("\nJawharp_boing     by user     sounduser09     from http://www.freesound.org/people/sounduser09");
        English.Add("\nLightbulb Smash 001     by user     sounduser10     from http://www.freesound.org/people/sounduser10");
        English.Add("\nBottle Ping     by user     sounduser11     from http://www.freesound.org/people/sounduser11");
        English.Add("\nBottleRocket1     by user     sounduser12     from http://www.freesound.org/people/sounduser12");
        English.Add("\nMetal Punch 01     by user     sounduser13     from http://www.freesound.org/people/sounduser13");
        English.Add("\nDing Ding Small Bell     by user     sounduser14     from http://www.freesound.org/people/sounduser14");
        English.Add("\nBamf     by user     sounduser15     from http://www.freesound.org/people/sounduser15");
        English.Add("\nSounduser16     by user     sounduser16     from http://www.freesound.org/people/sounduser16");
        English.Add("\nBong2     by user     sounduser17     from http://www.freesound.org/people/sounduser17");
        English.Add("\nWalking in Long Grass     by user     sounduser18     from http://www.freesound.org/people/sounduser18");
        English.Add("\nMetal Ping1     by user     sounduser19     from http://www.freesound.org/people/sounduser19");
        English.Add("\nFire2     by user     sounduser20     from http://www.freesound.org/people/sounduser20");
        English.Add("\nWashing Machine 2     by user     sounduser19     from http://www.freesound.org/people/sounduser19");
        English.Add("\nMetal Scrape01     by user     sounduser21     from http://www.freesound.org/people/sounduser21");
        English.Add("\nHeavy-Hitting-Foot-Steps-on-Wood-Floor     by user     sounduser22     from http://www.freesound.org/people/sounduser22");
        English.Add("\nStone Falls and Breaks Low Pitch     by user     sounduser11     from http://www.freesound.org/people/sounduser11");
        English.Add("\nSteam Train 05     by user     sounduser23     from http://www.freesound.org/people/sounduser23");
        English.Add("\nGunShot2     by user     sounduser24     from http://www.freesound.org/people/sounduser24");
        English.Add("\nMedium Wind     by user     sounduser25     from http://www.freesound.org/people/sounduser25");
        English.Add("\nFireworks Recorded High 140101_00_1     by user     sounduser23     from http://www.freesound.org/people/sounduser23");
        // Two newlines here plus the leading newline of the next fragment leave two blank lines, a
        // wider gap than the single-newline separators used between the earlier sections.
        English.Add("\n\n");
        English.Add("\nfrom http://www.freesfx.co.uk");
        // This source has one entry, in the same title, user and address layout as the
        // sound-effect lines above.
        English.Add("\nCar Panel Impact - Thump With Fist     by user     foundation     from http://www.freesfx.co.uk/users/foundation");
        English.Add("\n\n");
        English.Add("\nLocalization to Brazilian Portuguese and Spanish made by");
        English.Add("\nTR Translation Agency - Tribo Gamer Group");
        English.Add("\nTranslator Jordan Vale");
        English.Add("\n\n\n\n\n\n\n\n\n\n\n\n\n");
        English.Add("\nDalia and Jane " + "\u00A9" + " 2014 Brasatia Botswana (Pty) Ltd");


        // Mirrors the English list entry for entry. Headings and the word linking each title to
        // its author or uploader are translated, while titles, user names and addresses stay as
        // they are, so the blank-line layout matches the English roll.
        BrazilianPortuguese.Add("Criado por");
        BrazilianPortuguese.Add("\nRobin Holm");
        BrazilianPortuguese.Add("\n");
        BrazilianPortuguese.Add("\nTexturas");
        BrazilianPortuguese.Add("\nhttp://www.openfootage.net");
        BrazilianPortuguese.Add("\nhttp://www.cgtextures.com");
        BrazilianPortuguese.Add("\n");
        BrazilianPortuguese.Add("\nFontes");
        BrazilianPortuguese.Add("\nFoo de http://www.typodermicfonts.com");
        BrazilianPortuguese.Add("\nArrows de http://www.dafont.com");
        BrazilianPortuguese.Add("\n");
        BrazilianPortuguese.Add("\nM" + "\u00fa" + "sica");
        BrazilianPortuguese.Add("\nJaunty Gumption     por Kevin MacLeod     http://www.incompetech.com");
        BrazilianPortuguese.Add("\nMellowtron     por Kevin MacLeod     http://www.incompetech.com");
        BrazilianPortuguese.Add("\nAmbler     por Kevin MacLeod     http://www.incompetech.com");
        BrazilianPortuguese.Add("\nSilly Fun     por Kevin MacLeod     http://www.incompetech.com");
        BrazilianPortuguese.Add("\nPinball Spring     por Kevin MacLeod     http://www.incompetech.com");
        BrazilianPortuguese.Add("\n");
        BrazilianPortuguese.Add("\nEfeitos Sonoros");
        BrazilianPortuguese.Add("\nde http://www.freesound.org");
        BrazilianPortuguese.Add("\nWalkMedDryGrass     pelo usu" + "\u00E1" + "rio     sounduser01     from http://www.freesound.org/people/sounduser01");
        BrazilianPortuguese.Add("\nSmack     pelo usu" + "\u00E1" + "rio     sounduser02@mail.example     from http://www.freesound.org/people/sounduser02@mail.example");
        BrazilianPortuguese.Add("\nSwosh 13     pelo usu" + "\u00E1" + "rio     sounduser03     from http://www.freesound.org/people/sounduser03");
        BrazilianPortuguese.Add("\nPing 2     pelo usu" + "\u00E1" + "rio     sounduser04     from http://www.freesound.org/people/sounduser04");
        BrazilianPortuguese.Add("\nHeavy Smash 002     pelo usu" + "\u00E1" + "rio     sounduser05     from http://www.freesound.org/people/sounduser05");
        BrazilianPortuguese.Add("\nSingle Clangs     pelo usu" + "\u00E1" + "rio     sounduser06     from http://www.freesound.org/people/sounduser06");
        BrazilianPortuguese.Add("\nMechanicalClamp     pelo usu" + "\u00E1" + "rio     sounduser07     from http://www.freesound.org/people/sounduser07");
        BrazilianPortuguese.Add("\nBoink_v3     pelo usu" + "\u00E1" + "rio     sounduser08     from http://www.freesound.org/people/sounduser08");
        BrazilianPortuguese.Add("\nJawharp_boing     pelo usu" + "\u00E1" + "rio     sounduser09     from http://www.freesound.org/people/sounduser09");
        BrazilianPortuguese.Add("\nLightbulb Smash 001     pelo usu" + "\u00E1" + "rio     sounduser10     from http://www.freesound.org/people/sounduser10");
        BrazilianPortuguese.Add("\nBottle Ping     pelo usu" + "\u00E1" + "rio     sounduser11     from http://www.freesound.org/people/sounduser11");
        BrazilianPortuguese.Add("\nBottleRocket1     pelo usu" + "\u00E1" + "rio     sounduser12     from http://www.freesound.org/people/sounduser12");
        BrazilianPortuguese.Add("\nMetal Punch 01     pelo usu" + "\u00E1" + "rio     sounduser13     from http://www.freesound.org/people/sounduser13");
        BrazilianPortuguese.Add("\nDing Ding Small Bell     pelo usu" + "\u00E1" + "rio     sounduser14     from http://www.freesound.org/people/sounduser14");
        BrazilianPortuguese.Add("\nBamf     pelo usu" + "\u00E1" + "rio     sounduser15     from http://www.freesound.org/people/sounduser15");
        BrazilianPortuguese.Add("\nSounduser16     pelo usu" + "\u00E1" + "rio     sounduser16     from http://www.freesound.org/people/sounduser16");
        BrazilianPortuguese.Add("\nBong2     pelo usu" + "\u00E1" + "rio     sounduser17     from http://www.freesound.org/people/sounduser17");
        BrazilianPortuguese.Add("\nWalking in Long Grass     pelo usu" + "\u00E1" + "rio     sounduser18     from http://www.freesound.org/people/sounduser18");
        BrazilianPortuguese.Add("\nMetal Ping1     pelo usu" + "\u00E1" + "rio     sounduser19     from http://www.freesound.org/people/sounduser19");
        BrazilianPortuguese.Add("\nFire2     pelo usu" + "\u00E1" + "rio     sounduser20     from http://www.freesound.org/people/sounduser20");
        BrazilianPortuguese.Add("\nWashing Machine 2     pelo usu" + "\u00E1" + "rio     sounduser19     from http://www.freesound.org/people/sounduser19");
        BrazilianPortuguese.Add("\nMetal Scrape01     pelo usu" + "\u00E1" + "rio     sounduser21     from http://www.freesound.org/people/sounduser21");
        BrazilianPortuguese.Add("\nHeavy-Hitting-Foot-Steps-on-Wood-Floor     pelo usu" + "\u00E1" + "rio     sounduser22     from http://www.freesound.org/people/sounduser22");
        BrazilianPortuguese.Add("\nStone Falls and Breaks Low Pitch     pelo usu" + "\u00E1" + "rio     sounduser11     from http://www.freesound.org/people/sounduser11");
        BrazilianPortuguese.Add("\nSteam Train 05     pelo usu" + "\u00E1" + "rio     sounduser23     from http://www.freesound.org/people/sounduser23");
        BrazilianPortuguese.Add("\nGunShot2     pelo usu" + "\u00E1" + "rio     sounduser24     from http://www.freesound.org/people/sounduser24");
        BrazilianPortuguese.Add("\nMedium Wind     pelo usu" + "\u00E1" + "rio     sounduser25     from http://www.freesound.org/people/sounduser25");
        BrazilianPortuguese.Add("\nFireworks Recorded High 140101_00_1     pelo usu" + "\u00E1" + "rio     sounduser23     from http://www.freesound.org/people/sounduser23");
        BrazilianPortuguese.Add("\n\n");
        BrazilianPortuguese.Add("\nde http://www.freesfx.co.uk");
        BrazilianPortuguese.Add("\nCar Panel Impact - Thump With Fist     pelo usu" + "\u00E1" + "rio     foundation     from http://www.freesfx.co.uk/users/foundation");
        BrazilianPortuguese.Add("\n\n");
        // Several escapes here build single words. When editing, each escape must stay between the
        // same neighbouring pieces, because moving one changes the spelling shown on screen.
        BrazilianPortuguese.Add("\nLocaliza" + "\u00E7" + "\u00E3" + "o para o portugu" + "\u00EA" + "s brasileiro e para o espanhol feita pela");
        BrazilianPortuguese.Add("\nAg" + "\u00EA" + "ncia TR Tradu" + "\u00E7" + "\u00F5" + "es - Grupo Tribo Gamer");
        BrazilianPortuguese.Add("\nTradutor Jordan Vale");
        BrazilianPortuguese.Add("\n\n\n\n\n\n\n\n\n\n\n\n\n");
        BrazilianPortuguese.Add("\nDalia and Jane " + "\u00A9" + " 2014 Brasatia Botswana (Pty) Ltd");


        // Mirrors the other two lists fragment for fragment. All three lists receive 57 fragments
        // in the same order, so the section gaps and the trailing run of empty lines land on the
        // same rows in every language.
        Spanish.Add("Creado por");
        Spanish.Add("\nRobin Holm");
        Spanish.Add("\n");
        Spanish.Add("\nTexturas");
        Spanish.Add("\nhttp://www.openfootage.net");
        Spanish.Add("\nhttp://www.cgtextures.com");
        Spanish.Add("\n");
        Spanish.Add("\nFuentes");
        Spanish.Add("\nFoo de http://www.typodermicfonts.com");
        Spanish.Add("\nArrows de http://www.dafont.com");
        Spanish.Add("\n");
        Spanish.Add("\nM" + "\u00fa" + "sica");
        Spanish.Add("\nJaunty Gumption     por Kevin MacLeod     http://www.incompetech.com");
        Spanish.Add("\nMellowtron     por Kevin MacLeod     http://www.incompetech.com");
        Spanish.Add("\nAmbler     por Kevin MacLeod     http://www.incompetech.com");
        Spanish.Add("\nSilly Fun     por Kevin MacLeod     http://www.incompetech.com");
        Spanish.Add("\nPinball Spring     por Kevin MacLeod     http://www.incompetech.com");
        Spanish.Add("\n");
        Spanish.Add("\nEfectos de Sonido");
        Spanish.Add("\nde http://www.freesound.org");
        Spanish.Add("\nWalkMedDryGrass     por el usuario     sounduser01     from http://www.freesound.org/people/sounduser01");
        Spanish.Add("\nSmack     por el usuario     sounduser02@mail.example     from http://www.freesound.org/people/sounduser02@mail.example");
        Spanish.Add("\nSwosh 13     por el usuario     sounduser03     from http://www.freesound.org/people/sounduser03");
        Spanish.Add("\nPing 2     por el usuario     sounduser04     from http://www.freesound.org/people/sounduser04");
        Spanish.Add("\nHeavy Smash 002     por el usuario     sounduser05     from http://www.freesound.org/people/sounduser05");
        Spanish.Add("\nSingle Clangs     por el usuario     sounduser06     from http://www.freesound.org/people/sounduser06");
        Spanish.Add("\nMechanicalClamp     por el usuario     sounduser07     from http://www.freesound.org/people/sounduser07");
        Spanish.Add("\nBoink_v3     por el usuario     sounduser08     from http://www.freesound.org/people/sounduser08");
        Spanish.Add("\nJawharp_boing     por el usuario     sounduser09     from http://www.freesound.org/people/sounduser09");
        Spanish.Add("\nLightbulb Smash 001     por el usuario     sounduser10     from http://www.freesound.org/people/sounduser10");
        Spanish.Add("\nBottle Ping     por el usuario     sounduser11     from http://www.freesound.org/people/sounduser11");
        Spanish.Add("\nBottleRocket1     por el usuario     sounduser12     from http://www.freesound.org/people/sounduser12");
        Spanish.Add("\nMetal Punch 01     por el usuario     sounduser13     from http://www.freesound.org/people/sounduser13");
        Spanish.Add("\nDing Ding Small Bell     por el usuario     sounduser14     from http://www.freesound.org/people/sounduser14");
        Spanish.Add("\nBamf     por el usuario     sounduser15     from http://www.freesound.org/people/sounduser15");
        Spanish.Add("\nSounduser16     por el usuario     sounduser16     from http://www.freesound.org/people/sounduser16");
        Spanish.Add("\nBong2     por el usuario     sounduser17     from http://www.freesound.org/people/sounduser17");
        Spanish.Add("\nWalking in Long Grass     por el usuario     sounduser18     from http://www.freesound.org/people/sounduser18");
        Spanish.Add("\nMetal Ping1     por el usuario     sounduser19     from http://www.freesound.org/people/sounduser19");
        Spanish.Add("\nFire2     por el usuario     sounduser20     from http://www.freesound.org/people/sounduser20");
        Spanish.Add("\nWashing Machine 2     por el usuario     sounduser19     from http://www.freesound.org/people/sounduser19");
        Spanish.Add("\nMetal Scrape01     por el usuario     sounduser21     from http://www.freesound.org/people/sounduser21");
        Spanish.Add("\nHeavy-Hitting-Foot-Steps-on-Wood-Floor     por el usuario     sounduser22     from http://www.freesound.org/people/sounduser22");
        Spanish.Add("\nStone Falls and Breaks Low Pitch     por el usuario     sounduser11     from http://www.freesound.org/people/sounduser11");
        Spanish.Add("\nSteam Train 05     por el usuario     sounduser23     from http://www.freesound.org/people/sounduser23");
        Spanish.Add("\nGunShot2     por el usuario     sounduser24     from http://www.freesound.org/people/sounduser24");
        Spanish.Add("\nMedium Wind     por el usuario     sounduser25     from http://www.freesound.org/people/sounduser25");
        Spanish.Add("\nFireworks Recorded High 140101_00_1     por el usuario     sounduser23     from http://www.freesound.org/people/sounduser23");
        Spanish.Add("\n\n");
        Spanish.Add("\nde http://www.freesfx.co.uk");
        Spanish.Add("\nCar Panel Impact - Thump With Fist     por el usuario     foundation     from http://www.freesfx.co.uk/users/foundation");
        Spanish.Add("\n\n");
        Spanish.Add("\nLocalizaci" + "\u00F3" + "n para el portugu" + "\u00E9" + "s brasile" + "\u00F1" + "o y espa" + "\u00F1" + "ol realizado por");
        Spanish.Add("\nAgencia TR Traducciones - Grupo Tribo Gamer");
        Spanish.Add("\nTraductor Jordan Vale");
        Spanish.Add("\n\n\n\n\n\n\n\n\n\n\n\n\n");
        Spanish.Add("\nDalia and Jane " + "\u00A9" + " 2014 Brasatia Botswana (Pty) Ltd");


        // Starts empty. If the selected language matches none of the three branches below, it
        // stays empty and the TextMesh is left showing nothing.
        string credits = string.Empty;
        // At most one branch runs. All three lists were filled above regardless of language, so
        // the other two are built but never displayed.
        if (GlobalGameVariables.selectedLanguage == GlobalGameVariables.Language.English)
        {
            // Appends the fragments in list order with no separator, so the line layout depends
            // entirely on the newlines already inside them. Each += creates a new string that
            // holds everything joined so far.
            for (int i = 0; i < English.Count; i++)
            {
                credits += English[i];
            }
        }
        else if (GlobalGameVariables.selectedLanguage == GlobalGameVariables.Language.BrazilianPortuguese)
        {
            for (int i = 0; i < BrazilianPortuguese.Count; i++)
            {
                credits += BrazilianPortuguese[i];
            }
        }
        else if (GlobalGameVariables.selectedLanguage == GlobalGameVariables.Language.Spanish)
        {
            // Same joining as the two branches above, here over the Spanish fragments. The choice
            // depends only on the enum value read in this Start call.
            for (int i = 0; i < Spanish.Count; i++)
            {
                credits += Spanish[i];
            }
        }

        // Replaces whatever text the TextMesh held before. This is the only place the credits
        // reach the screen, and it runs once per object, in Start.
        TM.text = credits;
        // Both sizes are set after the text and override any values from the Inspector each time
        // the object starts, so changing them in the Inspector has no effect once Start has run.
        TM.fontSize = 32;
        // characterSize scales the whole rendered text in the scene, while fontSize sets the size
        // used for dynamic fonts. Changing either one changes how much of the long roll fits in
        // view.
        TM.characterSize = 0.066f;
    }

}
