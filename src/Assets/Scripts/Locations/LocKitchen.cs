/*
 * Runs the kitchen, where Martha's entry in GV.npc decides between a rescue and her corpse.
 * Entering while she is still "kitchen" turns her into a follower, raises the follower count, sets
 * the blueprint knowledge and grants the Room 09 card in one step. If she has been marked dead
 * before that, the card can only be taken from her body through the floor choice. The Kung Pao
 * flag moves from "not eaten" to "eaten" or "thrown", and what the sink offers depends on that
 * flag and on whether Martha is alive. Choices come back to choice_pressed as lowercased button
 * labels.
 */
using UnityEngine;

public class LocKitchen : Location {
	// Use this for initialization
	public override void Start () {
		base.Start();
	}

	/// <summary>
	/// The rescue runs only once, because it moves Martha out of the "kitchen" state; later visits
	/// take the plain description branch.
	/// </summary>
	public override void renew_scene(){
		if (GV.npc["martha"] == "kitchen")
		{
		    scene_txt = "'Lord be praised for saving my life!' The blue-eye blonde in her 30s - Martha, according to her name badge - gives me a heroic welcome.\n\nAfter visually scanning the kitchen to make sure that there are no more aliens around, I make Martha describe everything she knows to me.\n\n'I'm a reality show producer from Gotenburg. A few hours ago, I woke up in an elevator. I thought the production crew drugged me for a prank! I was furious!'\n\n'My first suspicion was that they put me in the spaceship of Emir's new sci-fi series. I know that they've had the spaceship built in the sound stage. The layout of this spaceship matches the pre-production blueprint very closely.'\n\n'When I wandered into this incredibly high-tech kitchen, I decided to conduct professionally in consideration of what I thought was a substantial sponsorship. I cooked a Kung Pao with the cooking machine and praised it effusively to the hidden cameras.'\n\n'But when I saw strange creatures being lured by the aroma into the dining area outside, I peed in my panty! I immediately locked the door and screamed! That's when you came in!' Martha struggles to hold back her tears.\n\nApparently Martha hasn't done much on this spaceship apart from cooking. Despite my thorough explanation, Martha wasn't able to understand a single word, so I invite her to join me to see things for herself.\n\nMartha has joined " + pron("me") + ".";
			GV.npc["martha"] = "follow";
			GV.know["blueprint"] = "yes";
			GV.followers ++;
			// The Room 09 card is marked taken here, so the floor offer, which needs the card not
			// yet taken, never shows after a rescue.
			GV.item["room card 09"] = "taken";
			AudioManager.play("ruffle");
		}
		else
		{
			scene_txt = "This is the kitchen of the spaceship. Occupying the eastern wall are a cabinet with computer controlled compartments and a cooking machine. The upper compartments store a large variety of spices. Main food ingredients - the grains, fruits and vegetables - are supplied to the cooking machine below using the center compartments. A recipe can be selected from a big list on a digital menu. The cooking machine processes the food ingredients and retrieves the spices automatically. It is designed to prepare up to 20 portions of food per cooking session.\n\nDishwashing is also automated with a dishwasher below a sink on the western wall. However, it seems to have malfunctioned.";
			// The plate is mentioned only while the flag is exactly "not eaten"; both "eaten" and
			// "thrown" drop this line.
			if (GV.plot["kung pao"] == "not eaten")
			{
				scene_txt += "\n\nA plate of Kung Pao chicken is placed on the counter, infusing the air with a tangy Szechuan sauce aroma that induces extreme hunger pangs.";
			}
		}
	}
		
    public override void poi_pressed(string id)
    {
        switch (id)
        {
            case "poi_sink":
                // Three outcomes: an uneaten plate offers the meal; once the flag has changed, a
                // living Martha leads to the dish-washing exchange; otherwise only the greasy
                // plate is described.
                if (GV.plot["kung pao"] == "not eaten")
                {
                    story_txt = "On the kitchen counter is a plate of Kung Pao chicken. The irresistable, fresh from the pan aroma of fried peanuts, chili pepper and Szechaun sauce reminds me of how critically famished I'm.";
                    // Any Martha state except "dead" adds her offer, whether or not she was
                    // rescued.
                    if (GV.npc["martha"] != "dead")
                    {
                        story_txt += "\n\n'I made this with the cooking machine before the aliens attacked. For saving my life, it's all yours!' Martha offers.";
                    }
                    // The second label lowercases to "but i'm a vegetarian...", with the ellipsis,
                    // which is the exact case string choice_pressed matches; editing either one
                    // alone disconnects the choice.
                    show_story("Gobble it up", "But I'm a vegetarian...");
                }
                else if (GV.npc["martha"] != "dead")
                {
                    story_txt = "I've devoured the vegetarian Kung Pao chicken. Martha is not in the mood to cook one more... Maybe washing the dirty dish would change her mind?";
                    show_story("Wash the dirty dish", "Leave the dirty dish");
                }
                else
                {
                    story_txt = "There is a greasy plate in the sink. I don't plan to take it with me.";
                    show_description();
                }
                break;
            case "poi_cabinet":
                story_txt = "I inspect the kitchen compartments. Stacks of plates and cups fill some of the middle compartments, and a large variety of spices - pepper, oregano, basil leaves, cinnamon sticks, nutmegs, rosemary, thyme, pasley, bay leaves, gingers, onions - are stored in the upper compartments. Below all the compartments is the almighty cooking machne.";
                show_description();
                break;
            case "poi_floor":
                // Only a following Martha counts as rescued here; every other state, "dead"
                // included, shows her corpse.
                if (GV.npc["martha"] == "follow")
                {
                    story_txt = "Here's where I rescued Martha.";
                    show_description();
                }
                else
                {
                    story_txt = "Lying face up on the kitchen floor is the disembowelled corpse of a blue-eye blonde. She's Martha, according to her name badge. Her bowels have been emptied by aliens, leaving a big cavity in her abdomen.";
                    if (GV.item["room card 09"] != "taken")
                    {
                        story_txt += " I can see a card inside the cavity.";
                        show_story("Take the card", "Leave the card");
                    }
                    else
                    {
                        show_description();
                    }
                }
                break;
            default:
                story_txt = "There is nothing worth checking out here.";
                show_description();
                break;
        }
    }

    public override void mov_pressed(string id)
    {
        Debug.Log(id);
        hide_mov();
        switch (id)
        {
            case "mov_w":
                map.move_to("loc_mess");
                break;
        }
    }

    public override void choice_pressed(int id, string txt)
    {
        switch (txt.ToLower())
        {
            case "gobble it up":
                story_txt = "I dive into the Kung Pao chicken like a ravenous lion, mutilating the spicy meat with two forks, chomping on the crunchy peanuts and slurping up every drop of the piquant Szechuan sauce.\n\nBy the end of my meal there isn't a trace of edible substance left on the plate.\n\nThough I'm somewhat disappointed that the chicken was actually synthetic meat made of tofu and soybean, the overall scrumptiousness of the meal has bestowed me with a +15 health boost.";
                GV.plot ["kung pao"] = "eaten";
                end_story();
                // The flag is set and the story closed before the +15 is applied. The bool from
                // adjust_health is not read on this gain.
                adjust_health(15);
                break;
            case "but i'm a vegetarian...":
                // With Martha alive, the vegetarian refusal still ends in eating and is worth +20
                // instead of +15. With her dead, the plate is "thrown" and health is unchanged,
                // which leaves the sink showing only the greasy plate afterwards.
                if (GV.npc["martha"] != "dead")
                {
                    story_txt = "'Don't sweat it - the chicken is just synthetic meat made of tofu and soybean!' Martha assures me.\n\nI dive into the Kung Pao chicken like a ravenous lion, mutilating the spicy meat with forks, chomping on the crunchy peanuts and slurping up every drop of the piquant Szechuan sauce.\n\nBy the end of my meal there isn't a trace of edible substance left on the plate.\n\nThe scrumptious wholesomeness of a 100% vegetarian meal has bestowed me with a +20 health boost.";
                    GV.plot ["kung pao"] = "eaten";
                    adjust_health(20);
                }
                else
                {
                    story_txt = "I proudly toss the Kung Pao chicken into the garbage collector.\n\nI'm really hungry, but I rather die than eating meat.";
                    GV.plot ["kung pao"] = "thrown";
                }
                // Shared by both branches, after the flag has been set in either one.
                end_story();
                break;
            case "wash the dirty dish":
                // No state changes here, so this exchange can repeat on every visit to the sink
                // while the plate is eaten and Martha lives.
                story_txt = "The dishwasher isn't working. I scrub and rinse the greasy plate and forks as Martha watches in confusion.\n\n'Is dish washing... an utmost urgent matter?' Martha challenges my priority.\n\nEmbarassed, I decide to hide my Kung Pao chicken craving from her.";
                end_story();
                break;
            case "leave the dirty dish":
                story_txt = "I'm not a desperate glutton. Having a full stomach is bad for battling aliens and solving mysteries.";
                end_story();
                break;
            case "take the card":
                story_txt = "I fish out the card with my fingers - it has a 'Room 09' printed on it. After wiping away the blood and faeces on the card with the corpse's uniform, I put it in my pocket.";
                // Sets the same flag as the rescue, so on later visits the floor shows only the
                // corpse.
                GV.item["room card 09"] = "taken";
                AudioManager.play("ruffle");
                end_story();
                break;
            case "leave the card":
                story_txt = "I don't want to dig into a dead woman's bowel.";
                end_story();
                break;
        }
    }
}
