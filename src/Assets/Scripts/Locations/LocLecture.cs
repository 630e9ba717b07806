/*
 * A screening-room location whose console offers two sets of three educational videos, plus
 * buttons to switch sets and to leave. renew_state writes and shows the scene text, poi_pressed
 * answers the desk and the console, and choice_pressed answers the buttons that show_story puts
 * up. The page field remembers which set of topics is on screen so that "Next topics" can flip to
 * the other set. The dark matter and wormhole videos record what was learned in GV.know, and
 * LocNavigationE reads the wormhole entry.
 */
using UnityEngine;

public class LocLecture : Location
{
    /// <summary>
    /// Index of the topic set currently offered: 0 for dark matter, antimatter and wormhole, 1 for
    /// special relativity, general relativity and hyperspace. Only 0 and 1 occur, because every
    /// write is either a literal 0 or 1 or the modulo-2 toggle in choice_pressed.
    /// </summary>
    int page;

    public LocLecture() : base() { }

    //--------------------------------------------------

    /// <summary>
    /// Every class Start() should be empty, except the ones with overriden behaviours.
    /// </summary>
    public override void Start()
    {
        base.Start();

        // Each time the location starts, the topic menu goes back to the first set.
        page = 0;
    }

    //--------------------------------------------------

    /// <summary>
    /// Update the state of this scene.
    /// </summary>
    public override void renew_state()
    {
        // The scene text is assigned afresh on every call and then displayed, so nothing from an
        // earlier call is appended to it.
        scene_txt = pron("I'm") + " in a screening room. At the furhest end of the room is a curved, half-height screen flashing a 'sleep mode' notification message. In front of the screen is a knee-high console, and 8 long tables arranged in a 2 by 4 formation. The room has very minimal decor - an effective way to keep the audience focused. It's so quiet, I can hear a pin drop.";

        show_scene();
    }

    //--------------------------------------------------

    /// <summary>
    /// Respond to the click on regions of interest.
    /// </summary>
    public override void poi_pressed(string id)
    {
        // Any id other than the desk and the console falls through to the generic message.
        switch (id)
        {
            case "poi_desk":
                story_txt = "The table tops are neat and clean. There is nothing of interest here.";
                show_description();
                break;

            case "poi_console":
                story_txt = "As I walk toward the console, it automatically raises to my waist level. After checking out the touch screen menu, I am able to retrieve some educational footages filed under the \'Astropedia\' archive. I feel compelled to watch some of them.";
                // The console always offers the first topic set. These five labels, once
                // lowercased, must match the case strings in choice_pressed, or pressing them will
                // do nothing.
                show_story ("Watch dark matter", "Watch antimatter", "Watch wormhole", "Next topics", "Leave");
                break;
            
            default:
                story_txt = "There is nothing worth checking out here.";
                show_description();
                break;
        }
    }

    //--------------------------------------------------

    /// <summary>
    /// Respond to the click on movement areas.
    /// </summary>
    public override void mov_pressed(string id)
    {
        // The id is logged and the movement areas are hidden before the switch, so an id without a
        // case hides them without calling map.move_to.
        Debug.Log(id);
        hide_mov();
        switch (id)
        {
            case "mov_door_e":
                // The east door leads to the location registered on the map as loc_liftlobby1.
                map.move_to("loc_liftlobby1");
                break;
        }
    }

    //--------------------------------------------------

    /// <summary>
    /// Response to the click on the button.
    /// </summary>
    public override void choice_pressed(int id, string txt)
    {
        // Matching is done on the lowercased text, so each case string is the lowercased form of a
        // label passed to show_story. The id argument is not used.
        switch (txt.ToLower())
        {
            case "next topics":
                // Toggles between 0 and 1. From 0, (0+1)%2 = 1 gives the relativity set; from 1,
                // (1+1)%2 = 0 gives the first set again.
                page = (page + 1) % 2;
                story_txt = "What should I watch instead?";
                if (page == 0)
                {
                    show_story ("Watch dark matter", "Watch antimatter", "Watch wormhole", "Next topics", "Leave");
                }
                else if (page == 1)
                {
                    show_story ("Watch special relativity", "Watch general relativity", "Watch hyperspace", "Next topics", "Leave");
                }
                break;

            case "leave":
                story_txt = "I've had enough education for now.";
                // Leaving closes the story with a final line instead of offering more buttons.
                end_story();
                break;

            case "watch dark matter":
                story_txt = "Dark matter neither emits nor absorbs light or other electromagnetic radiation but it exhibits gravitational effects on visible matter, radiation, and large-scale structures of the universe. The total mass–energy of the known universe contains 4.9% ordinary matter, 26.8% dark matter and 68.3% dark energy. It accounts for the orbital velocities of stars in the Milky Way and missing mass in the orbital velocities of galaxies in clusters.\n\nBefore scientists invented the dark matter gravitator, dark matter's presence could only be inferred from cosmic phenomenons, like gravitational lensing of background objects by galaxy clusters such as the Bullet Cluster, the temperature distribution of hot gas in galaxies and clusters of galaxies, and the pattern of anisotropies in the cosmic microwave background. Ordinary people are unaware that dark matters are everywhere, and they pass through Earth all the time.\n\nThe breakthrough of dark matter gravitator has leapfrogged the scientific community in dark matter research. Soon after, dark matter supercollider was invented, and the ability of dark matters to generate short-term wormholes when colliding at 10% light speed or above was discovered, marking the dawn of the spacefaring age of mankind.";
                show_story ("Watch dark matter", "Watch antimatter", "Watch wormhole", "Next topics", "Leave");
                // Each watch case sets page to match the set it has just shown, so the next "Next
                // topics" press flips away from what the player sees.
                page = 0;
                // Watching dark matter stores the string "yes" under this key. Other code tests
                // such entries by comparing them to "yes".
                GV.know["dark matter"] = "yes";
                break;
            case "watch antimatter":
                story_txt = "In particle physics, antimatter is material composed of antiparticles, which have the same mass as particles of ordinary matter but have opposite charge and other particle properties. Encounters between particles and antiparticles lead to the annihilation of both, giving rise to varying proportions of high-energy photons, neutrinos, and lower-mass particle–antiparticle pairs. The end result of annihilation is a release of energy in accord with the mass-energy equivalence equation, E=mc2.\n\nAntiparticles bind with each other to form antimatter just as ordinary particles bind to form normal matter. Physical principles indicate that complex antimatter atomic nuclei are possible, as well as anti-atoms corresponding to the known chemical elements. Studies of cosmic rays have identified both positrons and antiprotons, presumably produced by high-energy collisions between particles of ordinary matter.\n\nThis asymmetry of matter and antimatter in the visible universe is one of the greatest unsolved problems in physics.";
                show_story ("Watch dark matter", "Watch antimatter", "Watch wormhole", "Next topics", "Leave");
                // Unlike dark matter and wormhole, watching antimatter records nothing in GV.know.
                page = 0;
                break;
            
            case "watch wormhole":
                story_txt = "A wormhole, officially known as an Einstein–Rosen bridge, is a feature of spacetime that would fundamentally be a shortcut through spacetime. A wormhole is much like a tunnel with two ends, each in separate points in spacetime.\n\nFor a simplified notion of a wormhole, visualize space as a two-dimensional surface. In this case, a wormhole can be pictured as a hole in that surface that leads into a 3D tube. This tube then re-emerges at another location on the 2D surface with a similar hole as the entrance.\n\nBefore the discovery of wormholes and its link to dark matter, general relativity has valid solutions that foretell wormholes, but only allows its existence if negative energy exists. The first type of wormhole solution discovered was the Schwarzschild wormhole, which describes an eternal black hole. Wormholes that could be crossed in both directions are known as traversable wormholes.";
                // After the wormhole video the second set is offered and page becomes 1, leading
                // the player on to the relativity and hyperspace topics.
                show_story ("Watch special relativity", "Watch general relativity", "Watch hyperspace", "Next topics", "Leave");
                page = 1;
                // This entry unlocks the full itinerary text at the galaxy hologram in
                // LocNavigationE.
                GV.know["wormhole"] = "yes";
                break;

            case "watch special relativity":
                story_txt = "Special relativity is a fundamental theory concerning space and time, developed by Albert Einstein. The cornerstone of the theory is that the speed of light in free space is the same for all observers, regardless of their motion relative to the light source.\n\nThe major predictions of special relativity are:\n\n1. Observers who move relative to each other may disagree on whether two events are simultaneous.\n\n2. Time dilation: A moving observer experiences slower time passage relative to a rest observer.\n\n3. Relativistic mass: Mass increases infinitely as the object approaches the speed of light.\n\n4. Length contraction: A moving stick will appear shorter than an identical rod at rest.\n\n5. Mass and energy are the same thing.";
                show_story ("Watch special relativity", "Watch general relativity", "Watch hyperspace", "Next topics", "Leave");
                page = 1;
                break;

            case "watch general relativity":
                story_txt = "General relativity is a theory of gravitation that was developed by Albert Einstein. According to general relativity, the observed gravitational effect between masses results from the warping of spacetime. This clashes with Newton's model, which states that gravity is the result of an attractive force between massive objects.\n\nExperiments and observations show that general relativity accounts for several effects that are unexplained by Newton's law. General relativity also predicts gravitational waves, gravitational lensing and an effect of gravity on time known as time dilation - the stronger the gravity, the slower time passes.\n\nIt provides the foundation for the understanding of black holes, regions of space where the gravitational effect is so strong that even light cannot escape. General relativity is also part of the framework of the standard Big Bang model of cosmology.";
                show_story ("Watch special relativity", "Watch general relativity", "Watch hyperspace", "Next topics", "Leave");
                page = 1;
                break;

            case "watch hyperspace":
                story_txt = "Hyperspace is the infinitesimal, inter-dimensional passage between two wormholes. Wormholes naturally occur in the universe in the presence of extreme gravitation, such as around black holes, or around high-density clusters of dark matters undergoing intense supercollision. The gravitation around these regions are so immense that the three dimensional spaces known to mankind \'fold up\' and touch one another. By executing a hyper jump through the passage, it becomes possible to cover light years of distance in minutes.\n\nScientific breakthroughs related to dark matters have allowed mankind to open short-term wormholes using a dark matter supercollider (DMS). As it's not possible to open wormholes at remote destinations, we can only make hyper jumps to natural wormholes and explore the cosmo in their vicinity.";
                // Hyperspace, the last topic of the second set, wraps back to the first set and
                // sets page to 0.
                show_story ("Watch dark matter", "Watch antimatter", "Watch wormhole", "Next topics", "Leave");
                page = 0;
                break;
        }
    }
    //--------------------------------------------------
}
