/*
 * Runs the northern laboratory, where renew_state rebuilds the scene from GV.npc["duke"] so the
 * middle fusion machine shows as running only while Duke is still in the lab. poi_pressed
 * describes the crates, cabinet, robot, benches and machine, offering follow-up choices when an
 * item or plot state allows it, and choice_pressed applies them. The three protocols settle Duke's
 * fate once: K1 and F make her a follower, K2 kills her, and after any of them the machine shows
 * as offline. Protocol F also needs Srikanth following to supply its code, and it marks Duke's
 * body as enhanced.
 */
using UnityEngine;

public class LocLabN : Location {
    public LocLabN() {
    }
    public override void Start() {
        base.Start();
    }
    /// <summary>
    /// The scene is rebuilt before every show, so the machine sentence always matches Duke's
    /// current state.
    /// </summary>
    public override void renew_scene() {
        scene_txt = "This is the northern section of a laboratory. In the center are three lab benches. An L-shaped cabinet is tucked into the north western corner.\n\nLining up against the eastern wall are three identical machines, each with a pair of cylindrical glass chambers. From the top, thick bundles of pipes and cables extend out - the pipes continue into the ceiling, and the cables flow down neatly and terminate at their respective control terminal.";
        if (GV.npc["duke"] == "lab") {
            scene_txt += "\n\nThe machines are offline except for the middle one - its glass chambers are filled with a murky green liquid, and its control terminal is turned on.";
        } else {
            scene_txt += "\n\nCurrently, all three machines are offline.";
        }
        scene_txt += "\n\nDespite the chilly temperature, the air reeks of chemicals.\n\nThe exit door to the elevator lobby is to the south.";
    }
    public override void renew_state() {
        renew_scene();
        show_scene();
    }
    public override void poi_pressed(string id) {
        switch (id.ToLower()) {
        case "poi_crates":
            story_txt = "The hexagon-shaped metal containers are securely sealed. They probably contain additional laboratory supplies.";
            // container means the card is still hidden; taking it sets taken and ends the offer,
            // while leaving it keeps container, so it is offered again on the next search.
            if (GV.item["room card 07"] == "container") {
                story_txt += "\n\nUnder the ceiling light, I notice something glistening in a gap among the containers. I reach into the gap and pull out a card with 'Room 07' printed on it.";
                show_story("Take the Room 07 card", "Leave the card");
            } else {
                show_description();
            }
            break;
        case "poi_cabinet":
            story_txt = "The cabinet stores various laboratory apparatus: petri dishes, dissection pans, masks, first aid kits, and chemicals, to name a few.";
            show_description();
            break;
        case "poi_robot":
            story_txt = "This android has a similar design as the one in the medical room, but wears a solemner Viridian blue paint. It's probably a lab assistant.";
            show_description();
            break;
        case "poi_bench":
            story_txt = "The lab benches are strewn with biological instruments, like electron microscope, centrifuge and clinostat, as well as standard chemical apparatus like test tubes, forceps, funnels, pipets, beakers and bunsen burners. I think here is where excised biological tissues are analyzed and special biochemical compounds are concorted.";
            // The carcass line appears only after protocol K2, the one choice here that sets duke
            // to dead.
            if (GV.npc["duke"] == "dead") {
                story_txt += "\n\nOn the bench furthest north, the carcass of a baby chimp rests in peace.";
            }
            // The cyanide offer needs an empty syringe, stored as taken; filling it sets cyanide
            // and ends the offer, while leaving it keeps the offer open.
            if (GV.item["syringe"] == "taken") {
                story_txt += "\n\nAmong the chemical solutions is a small bottle of cyanide. The bottle label shows a skull symbol. Cyanide is used in euthanizing subjects of failed experiments to cut short their suffering. I wonder if it works on the jellyfish aliens?";
                show_story("Fill the syringe with cyanide", "Leave the cyanide");
            } else {
                show_description();
            }
            break;
        case "poi_fusion":
            // The experiment can run only while duke is lab; K1, K2 and a successful F all change
            // that value, so later visits show the drained machine instead.
            if (GV.npc["duke"] == "lab") {
                story_txt = "I peer into the murky solution through the glass exterior. Judging by the outlines, there might be a primate in the left chamber and a jellyfish alien in right chamber. The solution is pulsating, hinting that both creatures are breathing. They appear to be the test subjects of an experiment in progress.\n\nIn front of the device is touch terminal. It displays three experiment protocols, elusively named protocol K1, K2 and F. No explanatory information is available.";
                // This text only shows the code; choice_pressed checks the Srikanth condition
                // again before protocol F can run.
                if (GV.npc["srikanth"] == "follow") {
                    story_txt += "\n\nSrikanth approaches the console. In just a few taps, he launches a virtual keyboard.\n\n'Searching for the security backdoor to admin access... found it. Now breaking the RC4-encypted binary config file... ok, done. Now running the file through the hex editor... ok, apparently protocol F is protected by an authorisation code... scanning for the authorisation code... found it. In alphanumerics, it's ISSAC0FE.' Srikanth stops his mumbling and takes his hand off the console.";
                }
                story_txt += "\n\nWhat should I do?";
                // These labels, once lowercased, must equal the protocol case labels in
                // choice_pressed.
                show_story("Execute protocol K1", "Execute protocol K2", "Execute protocol F", "Walk away");
            } else {
                story_txt = "The machine is offline. The green solution has been drained. A jellyfish alien is hung lifelessly in the right chamber.";
                show_description();
            }
            break;
        default:
            story_txt = "There is nothing worth checking out here.";
            show_description();
            break;
        }
    }
    public override void mov_pressed(string id) {
        Debug.Log(id);
        hide_mov();
        switch (id) {
        case "mov_door_s":
            map.move_to("loc_liftlobby3", false);
            break;
        case "mov_s":
            map.move_to("loc_lab_s", false);
            break;
        }
    }
    public override void choice_pressed(int id, string txt) {
        switch (txt.ToLower()) {
        case "fill the syringe with cyanide":
            story_txt = "I fill the syringe with cyanide. Poison might come in handy later.";
            // Filling the syringe changes it from taken to cyanide, which is what stops poi_bench
            // from offering the cyanide again.
            GV.item["syringe"] = "cyanide";
            end_story();
            break;
        // Leaving the cyanide changes no flag, so the benches offer it again on the next look.
        case "leave the cyanide":
            story_txt = "It's not a good idea to carry around a poisonous syringe. What if I accidentally inject it into my body?";
            end_story();
            break;
        // Taking the card also plays the ruffle sound, as taking the laser pistol does in
        // LocArmoryN.
        case "take the room 07 card":
            story_txt = "I put the Room 07 card in my pocket.";
            GV.item["room card 07"] = "taken";
            AudioManager.play("ruffle");
            end_story();
            break;
        case "leave the card":
            story_txt = "I had better not encroach on someone's private space.";
            end_story();
            break;
        // K1 euthanizes only the alien: Duke becomes a follower and GV.followers rises by one.
        case "execute protocol k1":
            story_txt = "A black needle extends down from the top of the chamber and jabs into the jellyfish. Seconds later, the green solution rapidly drains away via the drain holes at the bottom, revealing a baby chimp in the left chamber and a jellyfish alien in the right chamber. Once fully drained, the glass cover parts in the middle and retracts to the sides.";
            story_txt += "\n\nThe jellyfish alien has been euthanized.\n\nThe baby chimp opens its eyes and squeals in panic. I pull out the breathing tube from its mouth and unplug various sensors and electrodes on its body. From the lab bench I grab a towel to dry its soaking wet body. My caring gesture calms it down.\n\nThe chimp is a female. As I'm toweling her, I see a tattoo on her back: DUK-3. It sort of looks like DUKE, if I squint. Duke wraps her arm firmly around mine - she wishes to follow me.";
            GV.npc["duke"] = "follow";
            GV.followers++;
            end_story();
            break;
        // K2 kills both subjects, sets duke to dead and adds one to GV.dead, which brings up the
        // carcass line at the benches.
        case "execute protocol k2":
            story_txt = "Black needles extend down simultaneously from the top of the chambers and jab into the primate and the jellyfish alien. Seconds later, the green solution rapidly drains away via the drain holes at the bottom, revealing a baby chimp in the left chamber and a jellyfish alien in the right chamber. Once fully drained, the glass cover parts in the middle and retracts to the sides.";
            story_txt += "\n\nBoth the baby chimp and the jellyfish alien have been euthanized. I pull out the breathing tube and unplug various sensors and electrodes from the chimp's limp body.\n\nThe chimp was a female. As I flip her over, I see a tattoo on her back: DUK-3.\n\nI carry the dripping wet carcass to a lab bench and cover it up with a towel.";
            GV.npc["duke"] = "dead";
            GV.dead++;
            end_story();
            break;
        // Without Srikanth following, protocol F only prints the prompt and the missing-code line
        // and leaves duke as lab, so it can be tried again later.
        case "execute protocol f":
            story_txt = "The terminal prompts, 'Please enter the authorisation code:'";
            if (GV.npc["srikanth"] == "follow") {
                story_txt += "\n\nI enter the code, ISSAC0FE, found by Srikanth. It seems to work.";
                story_txt += "\n\nIn the right chamber, a black needle extends down from the top of the chamber and jabs into the jellyfish alien; in the left chamber, a silver needle simultaneously extends down and jabs into the primate. Nothing happens for the next ten minutes except for some sloshing in the primate's chamber. Then, the green solution rapidly drains away via the drain holes at the bottom, revealing a baby chimp in the left chamber and a jellyfish alien in the right chamber. Once fully drained, the glass cover parts in the middle and retracts to the sides.";
                story_txt += "\n\nThe jellyfish alien has been euthanized.\n\nThe baby chimp opens its eyes and squeals in panic. I pull out the breathing tube from its mouth and unplug various sensors and electrodes on its body. From the lab bench I grab a towel to dry its soaking wet body. My caring gesture calms it down.\n\nThe chimp is a female. As I'm toweling her, I see a tattoo on her back: DUK-3. It sort of looks like DUKE, if I squint. Duke wraps her arm firmly around mine - she wishes to follow me.";
                story_txt += "\n\n'What did that silver needle inject into Duke?' I secretly wonder.";
                end_story();
                GV.npc["duke"] = "follow";
                // Apart from the text, duke body set to enhanced is the only difference from K1's
                // result; the follow state and follower count match.
                GV.plot["duke body"] = "enhanced";
                GV.followers++;
            } else {
                story_txt += "\n\nUnfortunately, I don't have the authorisation code.";
                end_story();
            }
            break;
        // Walking away leaves every flag unchanged, so the machine can still be used later.
        case "walk away":
            story_txt = "I've decided not to fiddle with the device. I don't want to harm the primate in any way.";
            end_story();
            break;
        }
    }
}
