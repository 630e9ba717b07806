/*
 * Runs the northern armory room: renew_state sets and shows its fixed description, poi_pressed
 * answers taps on the gun cabinets and lockers, mov_pressed leads to the lift lobby or the
 * southern armory, and choice_pressed handles the weapon suggestion offered for Greg. The cabinets
 * hand out the laser pistol only once GV.plot["gun cabinet"] is opened, a flag set from the
 * console in LocArmoryS. The weapon chosen for Greg is stored in GV.plot["greg weapon"], which
 * LocLiftLobby3 reads to decide how much health the lift fight costs.
 */
using UnityEngine;

public class LocArmoryN : Location {
    public LocArmoryN() {
    }
    public override void Start() {
        base.Start();
    }
    public override void renew_state() {
        scene_txt = "This is an armory. Futuristic looking guns are floating under the glass lids of three brightly illuminated cabinets. Holographic planes on the cabinets display the name, ammo type and ammo capacity of every type of gun. Some names are straight forward, like laser pistol and plasma shotgun; others are fanciful, like phaser, ripper and terminator.\n\nThe cabinets are flanked by lockers on each side of the room. The northern hatch is the exit to the elevator lobby.";
        show_scene();
    }
    public override void poi_pressed(string id) {
        // Point ids are compared in lower case, so every case label must be written in lower case.
        switch (id.ToLower()) {
        case "poi_weapons":
            if (GV.plot["gun cabinet"] == "closed") {
                story_txt = "The gun cabinets are locked. They have to be unlocked somewhere else.";
                show_description();
            } else if (GV.plot["gun cabinet"] == "opened") {
                // The pistol is handed out only on the first visit after the cabinets open; later
                // visits set story_txt to empty so the text appended below starts fresh instead of
                // repeating an older message.
                if (GV.item["laser pistol"] != "taken") {
                    story_txt = "The gun cabinets have been unlocked, so the guns are up for taking. I carefully read the description of every weapon on the holographic plane. In the end, I decide to take a weapon that's easy for a gun amateur to learn: a laser pistol.\n\n";
                    GV.item["laser pistol"] = "taken";
                    AudioManager.play("ruffle");
                } else {
                    story_txt = string.Empty;
                }
                // The prompt appears only while Greg follows and greg weapon is still none; each
                // of the four answers moves that flag away from none, so the prompt is not offered
                // again.
                if (GV.npc["greg"] == "follow" && GV.plot["greg weapon"] == "none") {
                    story_txt += "As I take another glance at the gun cabinet, Greg mutters, 'You reckon I should take one of these?'\n\nWhich weapon should I suggest to Greg?";
                    // These four labels, once lowercased, must equal the case labels in
                    // choice_pressed, which matches on button text rather than on the numeric id.
                    show_story("Take a laser pistol", "Take a shotgun", "Take a rocket launcher", "Leave the fighting to me");
                } else {
                    story_txt += "For now, I already have everything I need from the gun cabinets.";
                    show_description();
                }
            }
            break;
        case "poi_locker1":
            story_txt = "Inside these lockers are gun ammo, cartridges, granades, mines, armors and all sorts of military stuff. I'm not familiar with them.";
            show_description();
            break;
        case "poi_locker2":
            story_txt = "Inside these full-height lockers are space suits for astronauts.";
            show_description();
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
        case "mov_door_n":
            map.move_to("loc_liftlobby3", false);
            // Walking out north while Greg still waits in the airlock leaves him behind: he
            // becomes dead in airlock and the aliens on him escape, a state the Open airlock
            // choice in LocArmoryS still accepts when ejecting him.
            if (GV.npc["greg"] == "airlock") {
                GV.plot["aliens on greg"] = "escape";
                GV.npc["greg"] = "dead in airlock";
            }
            break;
        case "mov_s":
            map.move_to("loc_armory_s", false);
            break;
        }
    }
    public override void choice_pressed(int id, string txt) {
        switch (txt.ToLower()) {
        case "take a laser pistol":
            story_txt = "'Keep it light in case we've to run? Ok.'\n\nGreg nods. He then proceeds to take a laser pistol and additional ammo from the locker.";
            end_story();
            GV.plot["greg weapon"] = "laser pistol";
            break;
        case "take a shotgun":
            story_txt = "'A shotgun would be effective against big aliens. Let's hope I can handle it though.'\n\nGreg beams. He then proceeds to take a plasma shotgun and additional ammo from a locker.";
            end_story();
            GV.plot["greg weapon"] = "shotgun";
            break;
        // The rocket launcher suggestion is refused in the story and stored as shotgun, so it
        // gives the same lift-fight result as suggesting the shotgun.
        case "take a rocket launcher":
            story_txt = "'You're joking, right? Do you intend to blow up the aliens or the spaceship? Anyway, I don't want to lug around a heavy rocket launcher.'\n\nGreg throws skeptical glance in your direction before taking a shotgun and additional ammo from a locker.";
            end_story();
            GV.plot["greg weapon"] = "shotgun";
            break;
        // declined, like none, keeps Greg from firing in the lift fight, so the player takes the
        // full -15 health loss there.
        case "leave the fighting to me":
            story_txt = "'Are you positively sure? I just duck for cover? Cool.'\n\nGreg shrugs nonchalantly.";
            end_story();
            GV.plot["greg weapon"] = "declined";
            break;
        }
    }
}
