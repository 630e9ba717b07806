/*
 * Runs the west side of the hydroponic hall, where the body spotted from the walkway in
 * LocHydroponicS is found and Leonid's fate is decided. The southwest plants point reads
 * GV.plot["body in hydro"]. On "seen" it switches to "checked" at once, then either offers an
 * injection or lets Leonid die, depending on GV.item["syringe"]. choice_pressed settles the
 * outcome by updating GV.npc["leonid"], the GV.dead and GV.followers counters and the syringe
 * state. Every death path leads to the locket choice. On later visits the checked branch reports
 * Leonid's state and may leave Klara behind.
 */
using UnityEngine;
using UnityEngine.UI;

/*
 Indicators:
 plot@body in hydro: seen | checked  --- Leonid encountered in his hydroponic container
 npc@leonid: dead | follow
 item@locket: taken        ---  leonid's locket
 */

public class LocHydroponicW : Location
{
    // Use this for initialization
    public override void Start()
    {
        base.Start();
    }


    public override void renew_state()
    {
        // intro
        scene_txt = pron("I'm") + " in the western side of the hydroponic hall.";
        show_scene();
    }


    // #POI#
    public override void poi_pressed(string id)
    {
        // There is no default case, so an id other than these three sets nothing and shows
        // nothing.
        switch (id)
        {
            case "poi_plant_n":
                story_txt = pron("I") + " walk around the northwestern section of the hall, and see " +
                    "mushrooms, potatoes, tomatoes, carrots, corns and onions among a large variety of produces.";
                show_description();
                break;

            case "poi_plant_s":
                story_txt = pron("I") + " walk around the southwestern section of the hall, and see " +
                    "soybeans, rice, wheat, oat and sorghum among a large variety of produces. There are even a few containers that " +
                    "cultivate flowers, like roses, carnations and gergeras.";

                // body in hydroponics
                // circle back to the hydro
                if (GV.plot["body in hydro"] == "seen")
                {
                    // "checked" is written before any choice is shown. Reopening this point later
                    // therefore takes the checked branch and does not offer the syringe again.
                    GV.plot["body in hydro"] = "checked";
                    // This assignment replaces the plant text instead of appending to it, so the
                    // encounter text stands alone.
                    story_txt = "I climb up a ladder to reach the container that has the body I saw from the elevated walkway earlier.\n\n" +
                        "I find a young man half submerged in a rice container. Blood is gushing out of three holes on his chest. The name badge on his uniform " +
                        "reveals his name as Leonid.";

                    // The syringe value picks the branch. "yoke" offers the alien yoke, "tr-56"
                    // offers TR-56, and any other value leads straight to Leonid's death with no
                    // choice.
                    if (GV.item["syringe"] == "yoke")
                    {
                        story_txt += "\n\nThis is a life and death situation. Should I use the syringe with alien yoke on Leonid?";
                        show_story("Inject alien yoke into Leonid", "It's too risky");
                    }
                    else if (GV.item["syringe"] == "tr-56")
                    {
                        story_txt += "\n\nThis is a life and death situation. Should I use the syringe with TR-56 on Leonid?";
                        show_story("Inject TR-56 into Leonid", "It's too risky");
                    }
                    else
                    {
                        story_txt += "\n\nI'm unable to save Leonid. He takes his last breath in my arms, eyes wide open and hand clenching my sleeve. He dies in agony.\n\n" +
                            "As I gently close his eyes and remove his grip, I find a locket in his palm.";

                        // This path and the two death choices each mark Leonid "dead" and add one
                        // to GV.dead, so whichever way he dies, the death is counted once.
                        GV.npc["leonid"] = "dead";
                        GV.dead++;
                        show_story("Take the locket", "Leave the locket");
                    }
                }
                else if (GV.plot["body in hydro"] == "checked")
                {
                    // On "checked" this line is followed by Leonid's state. If he joined instead
                    // of dying, only this line is shown.
                    story_txt += "\n\nHere's where I previously found Leonid.";

                    if (GV.npc["leonid"] == "dead")
                    {
                        story_txt += " He's now dead.";

                        if (GV.npc["klara"] == "follow")
                        {
                            story_txt += "\n\nAs soon as Klara sees Leonid's corpse, she wraps herself around it, screaming and sobbing inconsolably. " +
                                    "All attempts at consoling her fail. I've no choice but to leave Klara behind now.";
                            // Moving Klara to "leonid" and decrementing GV.followers removes her
                            // from the party. The next visit takes the "leonid" branch, so the
                            // decrement happens only once.
                            GV.npc["klara"] = "leonid";
                            GV.followers--;
                        }
                        else if (GV.npc["klara"] == "leonid")
                        {
                            story_txt += " Klara is guarding his body. She has calmed down, but she just wants to be left alone with her dead husband now.";
                        }
                    }

                    // Every checked visit ends as a plain description, whatever was appended.
                    show_description();
                }

                else show_description();
                break;

            case "poi_water":
                story_txt = "This is a water tank. It supplies clean water to every hydroponic container via the vast network of irrigation pipes.";
                show_description();
                break;
        }
    }


    // #MOV#
    public override void mov_pressed(string id)
    {
        Debug.Log(id);
        hide_mov();
        switch (id)
        {
            case "mov_e":
                map.move_to("loc_hydroponic_c");
                break;
        }
    }


    public override void choice_pressed(int id, string txt)
    {
        // Dispatches on the lowercased label. "it's too risky" serves both injection prompts, so
        // it leaves the syringe value unchanged whichever prompt was offered.
        switch (txt.ToLower())
        {
            // Leonid's body
            case "take the locket":
                story_txt = "I remove the locket from Leonid's palm. I open it and see a small wedding photo of Leonid and his wife, Klara. " +
                    "I decide to take the locket with me.";
                // The locket is stored as "taken"; leaving it stores nothing.
                GV.item["locket"] = "taken";
                AudioManager.play("ruffle");
                end_story();
                break;

            case "leave the locket":
                story_txt = "Stealing from the dead is the last thing I would do as a human being.";
                end_story();
                break;

            // TR-56
            case "inject tr-56 into leonid":
                story_txt = "I'm unable to save Leonid with the TR-56 jab. He takes his last breath in my arms, eyes wide open, mouth frothing and hand clenching my sleeve. " +
                    "He dies in agony.\n\nAs I gently close his eyes and remove his hand, I find a locket in his palm.";
                GV.npc["leonid"] = "dead";
                // A used syringe becomes "taken", which matches neither "yoke" nor "tr-56". A
                // later encounter would therefore fall to the no-syringe death branch.
                GV.item["syringe"] = "taken";
                GV.dead++;
                show_story("Take the locket", "Leave the locket");
                break;


            // Declining works like the no-syringe branch: Leonid dies, GV.dead rises by one and
            // the locket choice follows.
            case "it's too risky":
                story_txt = "I'm unable to save Leonid. He takes his last breath in my arms, eyes wide open and hand clenching my sleeve. He dies in agony.\n\n" +
                    "As I gently close his eyes and remove his hand, I find a locket in his palm.";

                GV.npc["leonid"] = "dead";
                GV.dead++;
                show_story("Take the locket", "Leave the locket");
                break;


            // Alien Yoke
            case "inject alien yoke into leonid":
                story_txt = "The injection works like a miracle. Before my very eyes, Leonid's gapping wounds are closing up. The stimulated angiogenesis process is rapidly re-generating " +
                    "blood vessels to accelerate healing. Within 15 minutes, the wounds are already fully closed, and Leonid's pallor fades. When he can speak again, I ask him about his situation and " +
                    "what he remembers.\n\n" +
                    "'Thank you for saving my life. I was trying to find food for me and my wife when I was attacked by an alien that looked like a jellyfish. " +
                    "My wife, Klara, is now hiding in one of the crew quarters on the second level of this spaceship.'\n\n" +
                    "'I woke up in the screening room on level 2, slightly ahead of Klara. The last thing I remember was singing our baby boy to sleep " +
                    "before I myself dozed off beside the crib. Before we separated, I told Klara that I was very worried about baby Pavel, but she " +
                    "said that I was messed up in the head, because we DIDN'T have a baby! I didn't want to argue with her - not when we'd this spaceship " +
                    "and aliens to worry about. So far, it has been one trauma after another for us, and I know what traumas can do to people. Poor Klara...'\n\n" +
                    "'Anyway, I've gathered some food, so I want to go back to Klara now. I can really use a company, if you don't mind...'\n\nLeonid has joined " + pron("me") + ".";
                // Only this choice keeps Leonid alive. He becomes "follow" and GV.followers goes
                // up by one. Because he is not "dead", the checked branch later shows just the
                // "previously found" line.
                GV.npc["leonid"] = "follow";
                GV.item["syringe"] = "taken";
                GV.followers++;
                end_story();
                break;
        }
    }
}
