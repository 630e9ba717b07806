/*
 * Runs the level-3 elevator lobby, which links the armory, both laboratory rooms and the medical
 * beds, and leads to the elevators. While GV.plot["lift alien"] is present the lift is blocked:
 * with the laser pistol the player drives the alien off, taking damage that depends on Greg's
 * weapon, and without it the player loses 50 health and stays blocked. Once the alien has escaped,
 * or right after the player survives the fight, show_story offers four level buttons that
 * choice_pressed turns into moves between lobbies, except in the web demo store build, where any
 * choice loads the DemoLanding scene.
 */
using UnityEngine;

public class LocLiftLobby3 : Location {
    public LocLiftLobby3() {
    }
    public override void Start() {
        base.Start();
    }
    public override void renew_scene() {
        scene_txt = pron("I'm") + " in an elevator lobby. There are two elevators in the center of the lobby. A big '3' is printed on the side of the elevator housing. The walls are furnished with digital posters that dispense healthy living tips with lively animations. There is a sliding door on every wall.";
        if (GV.plot["lift alien"] == "present") {
            scene_txt += "\n\nAs I approach the elevators, I'm horrified to see an alien creature blocking both entrances with its sprawling body and tens of very long tentacles. The creature looks like a hybrid of a jellyfish and a crustacean. Its bulbous head and tentacles are protected by steely shells that gleam brightly under the ceiling light. The extremity of each tentacle is shaped like a sharp spear.\n\nI must be careful not to get too close to the creature.";
        } else {
            scene_txt += " The floor is filthy with grayish alien blood dripping down from the ventilation hole above. The thought of the carnage earlier sends shivers down my spine.";
        }
    }
    public override void mov_pressed(string id) {
        Debug.Log(id);
        hide_mov();
        switch (id) {
        case "mov_door_s":
            map.move_to("loc_armory_n", false);
            break;
        case "mov_door_w":
            // Each trip west while amira is injured advances a string counter: the first trip sets
            // 1, the second sets 2, marks her dead and adds one to GV.dead, and later trips change
            // nothing.
            if (GV.npc["amira"] == "injured") {
                if (GV.plot["amira countdown"] == "0") {
                    GV.plot["amira countdown"] = "1";
                } else if (GV.plot["amira countdown"] == "1") {
                    GV.plot["amira countdown"] = "2";
                    GV.npc["amira"] = "dead";
                    GV.dead++;
                }
            }
            map.move_to("loc_medbeds", false);
            break;
        case "mov_door_e":
            map.move_to("loc_lab_s", false);
            break;
        case "mov_door_ne":
            map.move_to("loc_lab_n", false);
            break;
        case "mov_lift":
            if (GV.plot["lift alien"] == "present") {
                if (GV.item["laser pistol"] == "taken") {
                    bool survived = true;
                    story_txt = "From a distance, I fire my laser pistol at the alien creature. Provoked, it detaches itself from the elevator and scurries toward me. I retreat and fire a few more laser bolts at it.";
                    AudioManager.play("laser");
                    // Greg's shots are described only when he follows and holds a weapon; both
                    // none and declined count as unarmed.
                    if (GV.npc["greg"] == "follow" && GV.plot["greg weapon"] != "none" && GV.plot["greg weapon"] != "declined") {
                        story_txt = story_txt + "\n\nWithout hesistation, Greg also unleashes a few shots at the creature before it gets near " + pron("me") + ".";
                    }
                    story_txt += "\n\nSensing imminent danger, the creature grapples the ventillation cover on the ceiling with its tentacles, tears it away, and slingshots its body into the vent hole to escape.";
                    // Damage depends on Greg's weapon: none with a shotgun, -5 with a laser
                    // pistol, and -15 when Greg is absent, unarmed or declined.
                    if (GV.npc["greg"] == "follow" && GV.plot["greg weapon"] == "shotgun") {
                        story_txt += "\n\nNobody is injured. Both Greg and I heave a sigh of relief.\n\n'Glad that you suggested a shotgun!', Greg smiles.";
                    } else if (GV.npc["greg"] == "follow" && GV.plot["greg weapon"] == "laser pistol") {
                        story_txt += "\n\nWhen the havoc subsides, I feel a light pain on my right calf - the creature has punctured it with its sharp tentacles before escaping. I suffer -5 health loss.";
                        survived = adjust_health(-5);
                    } else {
                        story_txt += "\n\nWhen the havoc subsides, I feel a sharp pain on my right calf - the creature has torn it open with its sharp tentacles before escaping. I'm bleeding profusely and suffer -15 health loss.";
                        survived = adjust_health(-15);
                    }
                    // The alien is marked escaped before the survival check, so the blocking text
                    // and this fight never come back.
                    GV.plot["lift alien"] = "escaped";
                    // Surviving leads straight to the level choice; dying places the fight text
                    // before ending_txt and calls show_ending(-1).
                    if (survived) {
                        story_txt += "\n\nI enter one of the elevators and look at the control panel. Which button should I press?";
                        show_story("Level 1", "Level 2", "Level 3", "Level 4");
                    } else {
                        ending_txt = story_txt + ending_txt;
                        show_ending(-1);
                    }
                } else {
                    // Without the pistol the player loses 50 health and the alien stays present,
                    // so trying again without the pistol repeats this branch.
                    story_txt = "I approach the alien creature and try to yank its hefty body away with my bare hands. The creature senses my hostility. It raises five of its spear-like tentacles and stabs my chest and shoulders multiple times. I'm seriously injured and suffer -50 health loss.";
                    if (adjust_health(-50)) {
                        story_txt += "\n\nMeanwhile, it continues to claim its position at the entrances of the elevators.";
                        end_story();
                    } else {
                        ending_txt = story_txt + ending_txt;
                        show_ending(-1);
                    }
                }
            } else {
                story_txt = pron("I") + " enter one of the elevators and look at the control panel. Which button should I press?";
                show_story("Level 1", "Level 2", "Level 3", "Level 4");
            }
            break;
        }
    }
    public override void choice_pressed(int id, string txt) {
        // In the web demo store build, every choice here leaves for the DemoLanding scene instead
        // of moving between levels.
        if (GV.appstore == GV.STORE.webdemo) {
            UnityEngine.Application.LoadLevel("DemoLanding");
        } else {
            switch (txt.ToLower()) {
            case "level 1":
                map.move_to("loc_liftlobby1", false);
                AudioManager.play("lift");
                break;
            case "level 2":
                map.move_to("loc_liftlobby2", false);
                AudioManager.play("lift");
                break;
            case "level 3":
                // Level 3 moves back into this same lobby.
                map.move_to("loc_liftlobby3", false);
                AudioManager.play("lift");
                break;
            case "level 4":
                map.move_to("loc_liftlobby4", false);
                AudioManager.play("lift");
                break;
            }
        }
    }
}
