/*
 * Runs the southern armory, whose console changes the gun cabinet, airlock and airlock access plot
 * flags, and whose south hatch stages Greg's arrival from the airlock. poi_pressed builds a
 * five-option console menu whose labels follow the current flags, and choice_pressed applies the
 * chosen toggle, refusing any step that would leave the airlock opened while access is unlocked.
 * mov_pressed checks the access lock first, then Greg's state: if he waits in the airlock, opening
 * the hatch either lets live aliens loose on the player or, after de-contamination, brings him in
 * harmlessly, and whenever the player survives he joins as a follower.
 */
using UnityEngine;

public class LocArmoryS : Location {
    public LocArmoryS() {
    }
    public override void Start() {
        base.Start();
    }
    /// <summary>
    /// The text is rebuilt on every renew_state, so the banging line shows only while greg is
    /// airlock and vanishes once he is let in, ejected or left behind as dead in airlock.
    /// </summary>
    public override void renew_scene() {
        scene_txt = "This is the southern part of the armory. Four rocket launchers are kept in a long cabinet. At a corner, rockets are stored in metal containers. A badly mangled corpse lies face down under a console, in a pool of blood. The horrific sight sends a chill down my spine.\n\nFurther down south is giant hatch with 'Airlock Chamber' printed on it.";
        if (GV.npc["greg"] == "airlock") {
            scene_txt += "\n\nSomeone, or something, is banging the airlock chamber door loudly.";
        }
    }
    public override void renew_state() {
        renew_scene();
        show_scene();
    }
    public override void poi_pressed(string id) {
        switch (id.ToLower()) {
        case "poi_rockets":
            story_txt = "Rockets are stored in the metal containers. Presumably, they are ammos for the rocket launchers. Is this a warship? Who, or what, are the crew waging a war against?";
            show_description();
            break;
        case "poi_weapons":
            story_txt = "There are four rocket launchers in the big cabinet. They look too heavy for me to carry around.";
            show_description();
            break;
        case "poi_console":
            story_txt = "The console shows the following options:";
            string cabinetOption;
            // Each label names the action opposite to the current state, so the same menu slot
            // toggles; for example, with gun cabinet opened, slot 1 reads Close gun cabinets.
            if (GV.plot["gun cabinet"] == "opened") {
                cabinetOption = "Close gun cabinets";
            } else {
                cabinetOption = "Open gun cabinets";
            }
            string airlockOption;
            if (GV.plot["airlock"] == "opened") {
                airlockOption = "Close airlock";
            } else {
                airlockOption = "Open airlock";
            }
            string accessOption;
            // The capital L in UnLock does not matter, because choice_pressed lowercases the text
            // to unlock airlock access before matching.
            if (GV.plot["airlock access"] == "locked") {
                accessOption = "UnLock airlock access";
            } else {
                accessOption = "Lock airlock access";
            }
            string decontaminationOption = "Activate de-contamination";
            string exitOption = "Exit";
            // The numbered text and the show_story arguments list the options in the same order,
            // so the printed numbers line up with the buttons.
            story_txt += "\n\n1. " + cabinetOption + "\n\n2. " + airlockOption + "\n\n3. " + accessOption + "\n\n4. " + decontaminationOption + "\n\n5. " + exitOption;
            show_story(cabinetOption, airlockOption, accessOption, decontaminationOption, exitOption);
            break;
        default:
            story_txt = "There is nothing worth checking out here";
            show_description();
            break;
        }
    }
    public override void mov_pressed(string id) {
        Debug.Log(id);
        hide_mov();
        switch (id) {
        case "mov_door_s":
            // The access lock is checked first, so a locked hatch stops the player even while Greg
            // is waiting behind it.
            if (GV.plot["airlock access"] == "locked") {
                story_txt = "The hatch to the airlock chamber is securely locked.";
                end_story();
            } else if (GV.npc["greg"] == "airlock") {
                // survived stays true on the de-contaminated path, because only the live-alien
                // path calls adjust_health.
                bool survived = true;
                // Any other aliens on greg value, such as dead after de-contamination, takes the
                // harmless branch, which records dead.
                if (GV.plot["aliens on greg"] == "alive") {
                    story_txt = "As soon as the airlock chamber hatch slides up, a spaceman rolls into the armory. Tens of little crustacean jellyfish aliens are crawling and stabbing on his space suit with their sharp tentacles. They resemble a hatchling version of the giant jellyfish alien occupying the elevators.\n\nOnce inside the armory, they detach themselves from the spaceman and scuttle towards me. I'm caught off guard. Some of them stab my buttocks before disappearing into the vent holes on the ceiling. I suffer -10 health loss.";
                    GV.plot["aliens on greg"] = "escape";
                    // The player takes -10 here, and the boolean returned by adjust_health decides
                    // whether Greg's introduction follows or the game ends.
                    survived = adjust_health(-10);
                    if (survived) {
                        story_txt += "\n\nThe spaceman rises from the floor and takes off his space suit.";
                    }
                } else {
                    story_txt = "The airlock chamber door opens. A spaceman stumbles in. Tens of little crustacean jellyfish carcasses cling lifelessly onto his space suit. He rips them out one by one before taking off the space suit.";
                    GV.plot["aliens on greg"] = "dead";
                }
                if (survived) {
                    // Greg joins only on this path: his state becomes follow and GV.followers
                    // rises by one, which also keeps this branch from running the next time the
                    // hatch is used.
                    story_txt = story_txt + "\n\n'Thank you for letting me in. My name is Greg, or so says my name badge.'\n\nWhen Greg sees the corpse under the console, he collapses beside it, struggling to contain his grief; but it doesn't take long for him to regain his composure.\n\n'If you can't recall who you're and how you get here, you're not alone. If my sense of time and my sanity are still sound, I only came to about 4 to 5 hours ago.'\n\n'I've been looking for answers, that's why I decided to go out there to take a little space walk, with the help of poor Miller over there.' Greg points at the corpse.\n\n'This is what I know: We are currently trapped in a large, alien-infested spaceship called Mi'raj. It's not flying - it's just sort of... drifting... in space. There are dangerous aliens inside AND outside the spaceship. There are scientists on board that conduct some crazy experiments on the aliens.'\n\n'This might sound unsettling to you, but, all these guns - the sight of them is strangely assuring, you know? Maybe I am, or was, a cop or a soldier?'\n\n'Miller died because we split up when we should really be banding together in a crisis like this. Let's not make the same mistake again.'\n\nGreg has joined " + pron("me") + ".";
                    end_story();
                    GV.npc["greg"] = "follow";
                    GV.followers++;
                } else {
                    // On death the scene text is placed in front of whatever ending_txt already
                    // holds before show_ending(-1), the same pattern LocLiftLobby3 uses.
                    ending_txt = story_txt + ending_txt;
                    show_ending(-1);
                }
            } else {
                // With access unlocked and nobody waiting in the chamber, the hatch leads into the
                // airlock location.
                map.move_to("loc_airlock", false);
            }
            break;
        case "mov_n":
            map.move_to("loc_armory_n", false);
            break;
        }
    }
    public override void choice_pressed(int id, string txt) {
        switch (txt.ToLower()) {
        case "open gun cabinets":
            story_txt = "The top lids of all the gun cabinets slide open.";
            end_story();
            GV.plot["gun cabinet"] = "opened";
            break;
        case "close gun cabinets":
            story_txt = "The gun cabinets are closed.";
            end_story();
            GV.plot["gun cabinet"] = "closed";
            break;
        case "close airlock":
            story_txt = "I hear a rumbling sound. The console notifies that the airlock is now closed.";
            end_story();
            GV.plot["airlock"] = "closed";
            break;
        case "open airlock":
            // The airlock opens only while access is locked, and access unlocks only while the
            // airlock is closed, so this console never leaves both open together.
            if (GV.plot["airlock access"] == "unlocked") {
                story_txt = "A red text flashes across the console,\n\n'Operation Denied. Airlock Access is Unlocked.'";
            } else {
                story_txt = "I hear a rumbling sound. The console notifies that the airlock is now opened.";
                GV.plot["airlock"] = "opened";
                // Opening the airlock with Greg inside, alive or dead, ejects him and his aliens,
                // so the south hatch no longer stages his arrival.
                if (GV.npc["greg"] == "airlock" || GV.npc["greg"] == "dead in airlock") {
                    GV.npc["greg"] = "ejected";
                    GV.plot["aliens on greg"] = "ejected";
                    story_txt += "\n\nAlmost immmediately, the banging sounds from the airlock chamber faded.";
                }
            }
            end_story();
            break;
        case "lock airlock access":
            story_txt = "I hear a mechanical sound. The console notifies that the airlock access is now locked.";
            end_story();
            GV.plot["airlock access"] = "locked";
            break;
        case "unlock airlock access":
            if (GV.plot["airlock"] == "opened") {
                story_txt = "A red text flashes across the console,\n\n'Operation Denied. Airlock is Opened.'";
            } else {
                story_txt = "I hear a mechanical sound. The console notifies that the airlock access is now unlocked.";
                GV.plot["airlock access"] = "unlocked";
            }
            end_story();
            break;
        case "activate de-contamination":
            // De-contamination needs the airlock closed; it sets aliens on greg to dead, which
            // sends a later opening of the hatch down the harmless branch with no health loss.
            if (GV.plot["airlock"] == "opened") {
                story_txt = "A red text flashes across the console,\n\n'Operation Denied. Airlock is Opened.'";
            } else {
                story_txt = "I hear a loud wind turbine sound behind the airlock access door. 30 seconds later, The console notifies that de-contemination is successfully completed.";
                GV.plot["aliens on greg"] = "dead";
            }
            end_story();
            break;
        case "exit":
            // Exit changes no flag.
            story_txt = "I don't want to risk getting sucked into outer space.";
            end_story();
            break;
        }
    }
}
