/*
 * Runs the mess hall fight and then the hall itself. Start lays out seven spots on a 3 by 3 grid
 * through the parallel arrays tbl_name, idx_i and idx_j, and puts two aliens on different tables.
 * While GV.plot["mess aliens"] is "alive", each tap rolls the player to that spot: either they
 * land between the aliens for a counted hit, or they lose health by distance, and then the aliens
 * jump. Three hits mark the aliens dead, after which taps only describe and both exits open.
 * renew_scene also kills a waiting Martha once GV.moves reaches 100.
 */
using UnityEngine;

public class LocMess : Location {

    /// <summary>
    /// Spot names by index: 0-2 are the western column from north to south, 3-5 the eastern column,
    /// and 6 the fountain in the centre.
    /// </summary>
    private string[] tbl_name;
    /// <summary>
    /// Grid row of each spot (0 north, 1 middle, 2 south), by the same index as tbl_name.
    /// </summary>
    private int[] idx_i;
    /// <summary>
    /// Grid column of each spot (0 west, 1 centre, 2 east); together with idx_i it gives the cells
    /// that dist compares.
    /// </summary>
    private int[] idx_j;
	/// <summary>
	/// Spot indices of the two aliens, which new_alien_pos keeps different from each other.
	/// </summary>
	private int[] al_pos;
    /// <summary>
    /// Count of successful collisions; the fight ends when it reaches 3. It is set to zero only in
    /// Start.
    /// </summary>
    private int no_hit;

	// Use this for initialization
	public override void Start () {
		base.Start();
        tbl_name = new string[] {"north western table", "western table", "south western table", "north eastern table", "eastern table", "south eastern table", "fountain"};
        idx_i = new int[] {0, 1, 2, 0, 1, 2, 1};
        idx_j = new int[] {0, 0, 0, 2, 2, 2, 1};
		al_pos = new int[2];
        no_hit = 0;

        // al_pos has to be allocated above before this fills it.
        new_alien_pos();
	}

	public override void renew_scene(){
		// Martha's deadline is checked on entry to this hall. At 100 moves or more, a Martha still
		// in "kitchen" becomes dead and the death count rises, which removes the scream here and
		// the rescue in the kitchen.
		if (GV.moves >= 100 && GV.npc["martha"] == "kitchen")
		{
			GV.npc["martha"] = "dead";
			GV.dead ++;
		}
		
		if (GV.plot["mess aliens"] == "alive")
		{
			scene_txt = "As the hatch to the mess hall slides down, I'm shocked to confront two gorilla-size aliens devouring human corpses on the tables.\n\nWhen they spot me, I immediately shut the hatch behind me to prevent them from escaping";
            // Any follower count above zero picks the companions-left-outside wording.
            if (GV.followers > 0)
            {
                scene_txt += ", leaving my companions outside.";
            }
            else
            {
                scene_txt += ".";
            }
            // The two tables come from al_pos, so the text names the current random positions.
            scene_txt += "\n\nAt this moment, one of the giant aliens is occupying the " + tbl_name[al_pos[0]] + ", while the other is occupying the " + tbl_name[al_pos[1]] + ".\n\nI must roll under the tables to dodge their impending attacks, but when they are directly opposite each other, I will lure them to smash into each other.";
			if (GV.npc["martha"] == "kitchen")
			{
				scene_txt += "\n\n'Helpppppp!' Meanwhile, I can hear a woman's scream from the kitchen. I should try to defeat the aliens before they get to her.";
			}
			scene_txt += "\n\n(Enter the Investigation Mode, then tap a magnifying glass on the map to roll over there)";
			see_txt = "Where should I roll to?\n\nTap a magnifying glass above to roll over there.";
		}
		else
		{
	        scene_txt = "The mess hall is unexpectedly grandiose for a spaceship. 8 round tables are placed near the northern and southern walls, and 2 long tables are placed between them.\n\nThe centerpiece of the mess hall is a grand fountain. Crystal blue water spirals upward like a cone for about 15m into the air before splitting up in every direction to form a multi-color parasol. What an artistic use of anti-gravity and optical illusion!\n\nAfter the big battle earlier, the mess hall is a scene of carnage. Mutilated alien carcases, blood and leftover food are all over the table surfaces and floor. The air is a toxic mixture of alien innards and condiments.\n\nBehind the eastern wall is the kitchen. The northern hatch leads to the elevator lobby.";
	        if (GV.npc["martha"] == "kitchen")
	        {
	            scene_txt += "\n\n'Helpppppp!' I can hear a woman's scream from the kitchen. I should go check it out.";
	        }
		}
	}
		
    public override void poi_pressed(string id)
    {
		if (GV.plot["mess aliens"] == "alive")
		{
			// dest stays 0, the north western table, for an id that matches no case. hit stays 0
			// after a collision, so the adjust_health call below changes nothing then.
			int dest = 0;
			int hit = 0;
			
			switch (id)
			{
			case "poi_table_nw":
				dest = 0;
				break;
			case "poi_longtable_w":
				dest = 1;
				break;
			case "poi_table_sw":
				dest = 2;
				break;
			case "poi_table_ne":
				dest = 3;
				break;
			case "poi_longtable_e":
				dest = 4;
				break;
			case "poi_table_se":
				dest = 5;
				break;
			case "poi_fountain":
				dest = 6;
				break;
			}
			
			// Writes the alien, destination and alien indices as three characters. This works
			// because every index is a single digit from 0 to 6.
			string s = al_pos[0].ToString() + dest.ToString() + al_pos[1].ToString();
			
			// The ten strings are five straight lines, each in both alien orders: the west column
			// 0-1-2, the east column 3-4-5, the middle row 1-6-4, and the diagonals 0-6-5 and
			// 2-6-3. A roll wins only onto the middle spot of a line, e.g. aliens on 0 and 2 with
			// a roll to 1 gives "012".
			if (s == "012" || s == "210" || s == "065" || s == "560" || s == "345" || s == "543" || s == "263" || s == "362" || s == "164" || s == "461")
			{
			    story_txt = "What a clever move! I manage to roll straight into the middle of the two aliens. As they spring forth to pounce on me from opposite directions, they smash into each other in mid air and plummet in a resounding thud. The collision leaves them momentarily concussed, so I seize the opportunity to blast them repeatedly with laser beams.";
				AudioManager.play("laser");
			    no_hit ++;
			    // The third hit ends the fight and returns at once, skipping the health call and
			    // the alien jump below.
			    if (no_hit == 3)
			        {
			            story_txt += "\n\nThis time round, the aliens no longer rise from their concussion - I've finally defeated them.";
						see_txt = "What should I investigate?\n\nTap a magnifying glass above to investigate an item.";
						GV.plot["mess aliens"] = "dead";
			            end_story();
			            return;
			        }
			    else
			        {
			            story_txt += "\n\nMy victory is brief. Seconds later, the aliens rise from their concussion, more aggressive than ever. I must repeat what I just did ";
			            if (no_hit == 1)
			            {
			                story_txt += "two more times";
			            }
			            else if (no_hit == 2)
			            {
			                story_txt += "one more time";
			            }
			            story_txt += " to finish them off.";
			        }
			}
			else
			{
				// Both distances are squared grid distances. Example: an alien on 0 at (0,0) and a
				// roll to the fountain 6 at (1,1) give 1+1 = 2; a roll to 2 at (2,0) gives 4.
				int d1 = dist(al_pos[0], dest);
				int d2 = dist(al_pos[1], dest);
				
				story_txt = "I quickly roll to the " + tbl_name[dest] + ".";
				// Two or less means the same cell, an orthogonal neighbour (1) or a diagonal
				// neighbour (2), and costs -5; anything further away costs -1.
				if (d1 <= 2 || d2 <= 2)
				{
					story_txt += "\n\nUnfortunately, I fail to maintain a good distance from the aliens. Their long tentacles cut me up pretty badly. I suffer a -5 loss to my health.";
					hit = -5;
				}
				else
				{
					story_txt += "\n\nDespite keeping a good distance from the aliens, they succeed in inflicting a -1 damange to my health with their lethal sharp tentacles.";
					hit = -1;
				}
			}
			
			// A false result ends the game with the death text. Otherwise new_alien_pos runs
			// before the text reads al_pos, so the sentence names the new tables.
			if (adjust_health(hit))
			{
				new_alien_pos();
				story_txt += "\n\nThe aliens jump again. This time, one of them lands on the " + tbl_name[al_pos[0]] + ", while the other lands on the " + tbl_name[al_pos[1]] + ". I must again roll under a table or to the fountain.\n\n(Enter the Investigation Mode, then tap a magnifying glass to roll over there)";
				end_story();
			}
			else
			{
				ending_txt = story_txt + "\n\nBy now, my injuries have become too severe. As I stumble toward the " + tbl_name[dest] + ", the giant aliens flank me on both sides and perforate me with a flurry of fatal jabs." + ending_txt;
				show_ending(-1);
			}
			
			return;
		}
		
        // Reached only after the aliens are dead, so taps here are plain inspection.
        switch (id)
        {
            case "poi_table_nw":
                story_txt = "This is a round eating table in the north western part of the mess hall.";
                if (GV.npc["diego"] == "follow")
                {
                    story_txt += "\n\n'The Mi'raj I remember didn't have round tables in the mess hall. All our tables were long tables, just like the ones on both sides of the fountain.' Diego  points at the long tables.'";
                }
                show_description();
                break;
            case "poi_table_ne":
                story_txt = "This is a round eating table in the north eastern part of the mess hall.";
                show_description();
                break;
            case "poi_table_sw":
                story_txt = "This is a round eating table in the south western part of the mess hall.";
                show_description();
                break;
            case "poi_table_se":
                story_txt = "This is a round eating table in the south eastern part of the mess hall.";
                show_description();
                break;
            case "poi_longtable_w":
                story_txt = "This is a long eating table to the west of the fountain. I see a video recorder on a chair.";
                show_story("Playback the video", "Leave it");
                break;
            case "poi_longtable_e":
                story_txt = "This is a long eating table to the east of the fountain.";
                show_description();
                break;
			case "poi_fountain":
				story_txt = "This is a grand fountain. Crystal blue water spirals upward like a cone - without support - for about 15m into the air before sprouting in every direction like a multi-color parasol. What an artistic use of anti-gravity and optical illusion.";
				show_description();
				break;
            default:
                story_txt = "There is nothing worth checking out here";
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
            case "mov_door_n":
				// Both exits stay shut while the aliens live; the message ends the story without
				// moving the player.
				if (GV.plot["mess aliens"] == "alive")
				{
					story_txt = "I must take down the aliens before opening this hatch and endangering everyone outside.";
					end_story();
				}
				else
				{
					map.move_to("loc_liftlobby2");
				}
                break;
            case "mov_e":
				if (GV.plot["mess aliens"] == "alive")
				{
					story_txt = "I must take down the aliens before opening this door and endangering anyone in the kitchen.";
					end_story();
				}
				else
				{
					map.move_to("loc_kitchen");
				}
                break;
        }
    }

    public override void choice_pressed(int id, string txt)
    {
        switch (txt.ToLower())
        {
            case "playback the video":
                story_txt = "This is a recording of a recent birthday celebration for a crew member called Mia.";
                if (GV.npc["martha"] == "follow")
                {
                    story_txt += "\n\n'I've no memory of this at all!' Martha covers her eyes, feeling embarassed that her entire mouth was covered in whip cream.";
                }
                if (GV.npc["cecile"] == "follow")
                {
                    story_txt += "\n\n'Was I in the party?' Cecile asks. I reply yes and tell her that her scleras has a normal white color in the video.";
                }
                if (GV.npc["kwame"] == "follow")
                {
                    story_txt += "\n\n'I look like a fool!' Kwame was very drunk in the party. He was doing an Egyptian dance to entertain the crowd.";
                }
                if (GV.npc["greg"] == "follow")
                {
                    story_txt += "\n\n'I was drinking with Miller at a corner. We were friends...' Greg sighs.";
                }
                if (GV.npc["leonid"] == "follow")
                {
                    story_txt += "\n\n'Where's Klara?' Leonid was eating the birthday cake by himself. His wife Klara was not in the video.";
                }
                if (GV.npc["victor"] == "follow")
                {
                    story_txt += "\n\n'This is so unhygienic!' Victor was sharing half a melon with a monkey. They even used the same spoon.";
                }
                story_txt += "\n\nI can see myself in the background, chatting solemnly with an Asian man. However, I've no recollection of this ever taking place.\n\nI wonder where is Mia now?";
                end_story();
                // The knowledge flag is set whatever companions are present; each one following
                // adds a reaction above.
                GV.know["birthday"] = "yes";
                break;
            case "leave it":
                story_txt = "I'm allergic to shaky home video.";
                end_story();
                break;
        }
    }

    private void new_alien_pos()
    {
		// Random.Range with int bounds excludes the upper bound, so aliens land only on tables 0-5
		// and never on the fountain. The second alien is redrawn until it differs from the first.
		al_pos[0] = Random.Range(0, 6);
		do{ 
	        al_pos[1] = Random.Range(0, 6);
		} while (al_pos[0] == al_pos[1]);
    }

    private int dist(int p1, int p2)
    {
            // Returns the squared Euclidean distance between two spots' cells, without a square
            // root; callers compare against the squared value. Example: 0 at (0,0) and 5 at (2,2)
            // give 4+4 = 8.
            int a, b;
            a = idx_i[p1] - idx_i[p2];
            b = idx_j[p1] - idx_j[p2];
            return (a * a) + (b * b);     
    }
}
