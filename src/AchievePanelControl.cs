using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AchievePanelControl : PanelControl {

	/* object param */
	public Text tot_ending;

	/* runtime param */
	private int curr_page;
	private int last_page;

	/* local param */
	private int num_leader;
	private string[] leader_heading;
	private string[] leader_detail;

	// Use this for initialization
	void Start () {
		tot_ending.text = GV.max_endings.ToString ();
		/* each child of the panel is a page */
		last_page = transform.childCount - 1;
	}

	public override void NextPage(){
		if (moving) { return; }
		if (curr_page == last_page) { return; }
		
		// handle page movement
		curr_page ++;

		StartCoroutine (pan (-1));
	}
	
	public override void PrevPage(){
		if (moving) { return; }
		if (curr_page == 0) { return; }

		// handle page movement
		curr_page --;

		StartCoroutine (pan (1));
	}

	// panning animation
	IEnumerator pan (int dir){
		moving = true;

		// calculate pan parameters
		Vector3 orgpos = transform.position;
		Vector3 newpos = orgpos + new Vector3 (dir * 14.4f, 0.0f, 0.0f);

		// animate the pan
		for (int i=1; i<=10; i++) {
			transform.position = Vector3.Lerp (orgpos, newpos, i/10.0f);
			yield return new WaitForSeconds(0.01f);
		}

		moving = false;
	}

}
