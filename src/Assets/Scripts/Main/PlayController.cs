/*
 * Drives the play screen's button bar and story panel. Awake looks up the map, the main buttons,
 * the story panel button, the choices panel and five choice buttons by scene path. Callers push
 * text through update_story and then call renew_state, which compares the current GV.state with
 * the new one to show or hide buttons and clear map overlays. play_btn_pressed keeps a single
 * highlighted button in pressedBtn, moving the choices panel in story state and switching map
 * overlays in explore state.
 */
using UnityEngine;

public class PlayController : MonoBehaviour {

	private Map map;

	private MainPlayButton storyBtn, choicesBtn, seeBtn, moveBtn;
	private StoryPanelButton storyPBtn;
	private MoveUI choicesPanel;
	private ChoiceButton[] c_btn;
	
	public GameObject text_blast;
	public GameObject gameoverPanel;
	public GameObject tutorial;
	public GameObject injury;
	public UnityEngine.UI.Text story_text;
	public UnityEngine.UI.Scrollbar story_bar;
	
	/// <summary>
	/// Name of the highlighted main button. renew_state resets it to "Story Button", and
	/// play_btn_pressed compares against it to ignore repeated taps.
	/// </summary>
	private string pressedBtn = string.Empty;

	void Awake () {
		map = GameObject.Find("Map").GetComponent<Map> ();
		storyBtn = GameObject.Find("PlayUI/Buttons/Story Button").GetComponent<MainPlayButton> ();
		choicesBtn = GameObject.Find("PlayUI/Buttons/Choices Button").GetComponent<MainPlayButton> ();
		seeBtn = GameObject.Find("PlayUI/Buttons/See Button").GetComponent<MainPlayButton> ();
		moveBtn = GameObject.Find("PlayUI/Buttons/Move Button").GetComponent<MainPlayButton> ();
		storyPBtn = GameObject.Find("PlayUI/Buttons/Story Panel Button").GetComponent<StoryPanelButton> ();
		choicesPanel = GameObject.Find ("PlayUI/Choices Panel").GetComponent<MoveUI> ();
		// There are exactly five choice slots, found as "Choice 0" to "Choice 4". update_story
		// writes all five, so the array size must match.
		c_btn = new ChoiceButton[5];
		for (int i=0; i<5; i++)
			c_btn[i] = GameObject.Find ("PlayUI/Choices Panel/Choice " + i).GetComponent<ChoiceButton>();
	}

	void Start () {
		AudioManager.music ("play");
		// The tutorial prefab is spawned only when the flag equals 1.
		if (GV.tutorial_on == 1) {
			Instantiate (tutorial);
		}
	}

	void OnDestroy () {
		// Music switches back to "main" only while an object with this name can still be found.
		if (GameObject.Find("Audio Manager (Persistent)") != null) {
			AudioManager.music ("main");
		}
	}

	public void update_story (string story, string c0="", string c1="", string c2="", string c3="", string c4="") {
		storyPBtn.move_up();
		story_text.GetComponent<TypeWriter>().new_text(story);
		c_btn[0].set_text(c0);
		c_btn[1].set_text(c1);
		c_btn[2].set_text(c2);
		c_btn[3].set_text(c3);
		c_btn[4].set_text(c4);
		// The scrollbar value is reset to 1 after every new story.
		story_bar.value = 1f;
	}

	public void enter_transition () {
		
		// Moves the choices panel to the same (0, 10) position that the Story tab uses, and hides
		// the three action buttons until renew_state picks the next set.
		choicesPanel.move(0f, 10f);
		choicesBtn.hide();
		seeBtn.hide();
		moveBtn.hide();

		GV.state = GV.STATE.transition;
	}

	public void renew_state (GV.STATE new_state) {
		// Which buttons appear depends on both the old and the new state. For example, explore to
		// story shows Choices, hides See and Move and clears both map overlays, while story to
		// story only turns the Choices icon off.
		if (GV.state == GV.STATE.transition) {
			if (new_state == GV.STATE.story) 			
				choicesBtn.show();
			else if (new_state == GV.STATE.explore) {
				seeBtn.show();
				moveBtn.show();
			}
			
		} else if (GV.state == GV.STATE.story) {
			choicesPanel.move (0f, 10f);
			if (new_state == GV.STATE.story) 			
				choicesBtn.change_icon("off");		
			else if (new_state == GV.STATE.explore) {
				choicesBtn.hide();
				seeBtn.show();
				moveBtn.show();
			}
			
		} else if (GV.state == GV.STATE.explore) {
			if (new_state == GV.STATE.story) {
				choicesBtn.show();
				seeBtn.hide();
				moveBtn.hide();
				map.hide_poi();
				map.hide_mov();
			} else if (new_state == GV.STATE.explore) {
				seeBtn.change_icon("off");
				moveBtn.change_icon("off");
				map.hide_poi();
				map.hide_mov();
			}
		}
		// Whatever the transition, the Story button ends up highlighted and recorded as pressed.
		GV.state = new_state;
		pressedBtn = "Story Button";
		storyBtn.change_icon ("on");
	}

	
	public void play_btn_pressed (string btn) {
		if (btn == pressedBtn)
			return;
		
		if (pressedBtn == "Story Button") {
			storyBtn.change_icon ("off");
		}
		if (pressedBtn == "Choices Button") {
			choicesBtn.change_icon ("off");
		}
		if (pressedBtn == "See Button") {
			seeBtn.change_icon ("off");
		}
		if (pressedBtn == "Move Button") {
			moveBtn.change_icon ("off");
		}
		
		if (GV.state == GV.STATE.story) {
			if (btn == "Story Button") {
				choicesPanel.move(0f, 10f);
			} else if (btn == "Choices Button") {
				choicesPanel.move(0f, 2f);
			}
		} else if (GV.state == GV.STATE.explore) {
			// The overlay of the previously pressed button is hidden before the new one is shown,
			// so switching from See to Move closes the points of interest first.
			if (pressedBtn == "Move Button") {
				map.hide_mov();
			} else if (pressedBtn == "See Button") {
				map.hide_poi();
			}
			if (btn == "See Button") {
				map.show_poi();
			} else if (btn == "Move Button") {
				map.show_mov();
			}
			else if (btn == "Story Button") {
				map.show_scene();
			}
		}
		pressedBtn = btn;
	}
	
	/// <summary>
	/// Forwards the choice index and its text to the map.
	/// </summary>
	public void choose (int i, string txt)	{
		map.choose(i, txt);
	}
}
