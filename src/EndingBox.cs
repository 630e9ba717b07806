using UnityEngine;
using UnityEngine.UI;

public class EndingBox : MonoBehaviour {

	/* object param */
	public int end_id;
	
	/* visual param */
	public Sprite good_end;
	public Sprite bad_end;
	public Text label;

	/* local param */
	SpriteRenderer ren;

	// Use this for initialization
	void Start () {
		ren = GetComponent<SpriteRenderer> ();

		/* set appropriate sprite */
		if (end_id % 2 == 1) { ren.sprite = good_end; }
		else { ren.sprite = bad_end; }
		
		/* set appropriate color */
		if(GV.achieved [end_id] == 1) { 

			/* achieved this ending */
			label.text = ((char)('A' + end_id)).ToString();

		} else { 

			/* not achieved this ending */
			ren.color = new Color(ren.color.r, ren.color.g, ren.color.b, 0.25f);

			label.text = string.Empty;

		}
	}

}
