/*
 * Fills the info screen with health, moves, followers, inventory and known facts, reading them
 * from global state tables each time update_all runs. Each list section is rebuilt from empty.
 * Entries appear in the fixed order of the code, not in the order they were gained. The add
 * helpers join the entries with line breaks.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoPanel : MonoBehaviour {
	public Text healthTxt;
	public Text movesTxt;
	public Text followTxt;
	public Text invTxt;
	public Text knowTxt;
	
	public Text healthLbl;
	public Text movesLbl;
	public Text followLbl;
	public Text invLbl;
	public Text knowLbl;

	void Start () {
	}
	
	void Update () {}
	
	/// <summary>
	/// InfoButton calls this before sliding the camera over, so the text matches the current state
	/// when the panel comes into view.
	/// </summary>
	public void update_all(){
		// The labels are rewritten on every refresh along with the values.
		healthLbl.text = "Health";
		movesLbl.text = "Moves";
		followLbl.text = "Followers";
		invLbl.text = "Inventory";
		knowLbl.text = "What I Know";
		// Health and moves are shown as plain numbers through ToString.
		healthTxt.text = GV.health.ToString();
		movesTxt.text = GV.moves.ToString();
		// Each list helper clears its own text first, so repeated refreshes don't duplicate
		// entries.
		update_followers();
		update_inventory();
		update_knowledge();
	}
	
	private void update_followers(){
		// Only NPCs whose state is exactly "follow" are listed; any other state leaves them out.
		followTxt.text = string.Empty;
		if(GV.npc["leonid"] == "follow"){ add_follow("Leonid"); }
		if(GV.npc["srikanth"] == "follow"){ add_follow("Srikanth"); }
		if(GV.npc["klara"] == "follow"){ add_follow("Klara"); }
		if(GV.npc["diego"] == "follow"){ add_follow("Diego"); }
		if(GV.npc["cecile"] == "follow"){ add_follow("Cecile"); }
		if(GV.npc["victor"] == "follow"){ add_follow("Victor"); }
		if(GV.npc["samuel"] == "follow"){ add_follow("Samuel"); }
		if(GV.npc["shiri"] == "follow"){ add_follow("Shiri"); }
		if(GV.npc["martha"] == "follow"){ add_follow("Martha"); }
		if(GV.npc["amira"] == "follow"){ add_follow("Amira"); }
		if(GV.npc["greg"] == "follow"){ add_follow("Greg"); }
		if(GV.npc["duke"] == "follow"){ add_follow("Duke"); }
		if(GV.npc["hao"] == "follow"){ add_follow("Hao"); }
		if(GV.npc["snoop"] == "follow"){ add_follow("Snoop"); }
		if(GV.npc["kwame"] == "follow"){ add_follow("Kwame"); }
	}

	private void update_inventory(){
		invTxt.text = string.Empty;
		// An item appears only when its state is "taken".
		if(GV.item["room card 01"] == "taken"){ add_inv("Room 01 card"); }
		if(GV.item["room card 03"] == "taken"){ add_inv("Room 03 card"); }
		if(GV.item["room card 04"] == "taken"){ add_inv("Room 04 card"); }
		if(GV.item["room card 05"] == "taken"){ add_inv("Room 05 card"); }
		if(GV.item["room card 06"] == "taken"){ add_inv("Room 06 card"); }
		if(GV.item["room card 07"] == "taken"){ add_inv("Room 07 card"); }
		if(GV.item["room card 08"] == "taken"){ add_inv("Room 08 card"); }
		if(GV.item["room card 09"] == "taken"){ add_inv("Room 09 card"); }
		if(GV.item["room card 10"] == "taken"){ add_inv("Room 10 card"); }
		if(GV.item["room card 11"] == "taken"){ add_inv("Room 11 card"); }
		
		if(GV.item["sedative"] == "taken"){ add_inv("Sedative"); }
		if(GV.item["amputator"] == "taken"){ add_inv("Amputator"); }
		// The syringe holds one of several states. "taken" lists it plain, the three content
		// values list it with a label, and any other value lists nothing.
		switch (GV.item["syringe"]) {
		case "taken": add_inv("Syringe"); break;
		case "cyanide": add_inv("Syringe(Cyanide)"); break;
		case "yoke": add_inv("Syringe(Yoke)"); break;
		case "tr-56": add_inv("Syringe(TR-56)"); break;
		}
		
		if(GV.item["laser pistol"] == "taken"){ add_inv("Laser Pistol"); }
		if(GV.item["cart key"] == "taken"){ add_inv("HoverCart key"); }
		if(GV.item["dms key"] == "taken"){ add_inv("DMS key"); }
		if(GV.item["binoculars"] == "taken"){ add_inv("Binoculars"); }
		if(GV.item["locket"] == "taken"){ add_inv("Leonid's locket"); }
		if(GV.item["commander card"] == "taken"){ add_inv("Commander's card"); }
		if(GV.item["torch"] == "taken"){ add_inv("Torch"); }
		if(GV.item["long pants"] == "taken"){ add_inv("Long pants"); }
	}
	
	private void update_knowledge(){
		knowTxt.text = string.Empty;
		// Most facts are flags that are shown only when set to "yes".
		if(GV.know["commander log"] == "yes"){ add_know("Hiroshi ordered Mi'raj to retreat to a rifting passage"); }
		if(GV.know["magnetar"] == "yes"){ add_know("A magnetar is a radiative neutron star"); }
		if(GV.know["miraj lost"] == "yes"){ add_know("Mi'raj is lost in an uncharted world"); }
		if(GV.know["jump warning"] == "yes"){ add_know("Mi'raj encountered a precision error in her last jump"); }
		if(GV.know["wormhole"] == "yes"){ add_know("Knowledge of wormhole"); }
		if(GV.know["dark matter"] == "yes"){ add_know("Knowledge of dark matter"); }
		if(GV.know["vision 2"] == "yes"){ add_know("A vision of an otherworldly flying vehicle hitting a pterodactyl"); }
		if(GV.know["tr-22 defect"] == "yes"){ add_know("Radiation can cause the symbiotic agent TR-22 to break down"); }
		if(GV.know["im commander"] == "yes"){ add_know("Diego said I was the commander of Mi'raj"); }
		if(GV.know["miraj meaning"] == "yes"){ add_know("Mi'raj means ascension to heaven in Arabic"); }
		if(GV.know["endosymbio intro"] == "yes"){ add_know("Knowledge of Endosymbiotication"); }
		if(GV.know["hyper rift"] == "yes"){ add_know("Theory on Hyper Rift by Prof. Ray Montgomery"); }
		// This entry and the carrier frequency store the discovered value itself. Anything other
		// than "unknown" is shown, with the value appended to the sentence.
		if(GV.know["command puzzle"] != "unknown"){ add_know("A mysterious code found in Room 06: "+GV.know["command puzzle"]); }
		if(GV.know["dms params"] == "yes"){ add_know("DMS optimization: collision rate < 105%, density > 95%, pressure >= 80%"); }
		if(GV.know["vision 1"] == "yes"){ add_know("A vision of piloting a plane in a stormy night"); }
		if(GV.know["swapped rooms"] == "yes"){ add_know("Diego said Mi'raj was a mining ship with a different layout"); }
		if(GV.know["alien talk"] == "yes"){ add_know("Mia saw the commander communicate with aliens"); }
		// The two sighting versions are exclusive: "v2" is checked only when the value isn't "v1",
		// and any other value shows nothing.
		if(GV.know["spirit sighting"] == "v1"){ add_know("Shiri claimed that a spirit was haunting Samuel"); }
		else if (GV.know["spirit sighting"] == "v2"){ add_know("Shiri claimed that Samuel's spirit was trying to re-enter his body"); }
		if(GV.know["birthday"] == "yes"){ add_know("I took part in a birthday celebration for Mia that I can't recall"); }
		if(GV.know["blueprint"] == "yes"){ add_know("Martha said Mi'raj resembled the spaceship built for a TV show"); }
		if(GV.know["brain"] == "yes"){ add_know("Klara said my brain had an extra lobe and an unusual Hippocampus"); }
		if(GV.know["eng carrier"] != "unknown"){ add_know("The carrier frequency of an android tune is "+GV.know["eng carrier"]); }
		if(GV.know["premonition"] == "yes"){ add_know("Kwame had a premonition about Mi'raj years ago"); }
	}

	private void add_follow(string content){
		// The first entry goes in without a separator; for example, adding "A" and then "B" gives
		// "A\nB".
		if(followTxt.text == string.Empty){
			followTxt.text += content;
		} else {
			followTxt.text = followTxt.text + "\n" + content;
		}
	}
	
	private void add_inv(string content){
		if(invTxt.text == string.Empty){
			invTxt.text += content;
		} else {
			invTxt.text = invTxt.text + "\n" + content;
		}
	}
	
	private void add_know(string content){
		// Facts are separated by a blank line ("\n\n"), while followers and inventory use single
		// line breaks.
		if(knowTxt.text == string.Empty){
			knowTxt.text += content;
		} else {
			knowTxt.text = knowTxt.text + "\n\n" + content;
		}
	}
}
