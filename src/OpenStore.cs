/*
 * Opens a developer web page when the attached collider is clicked. Start fills a two-by-three URL
 * table. Row 0 is for the developer value garnevio and row 1 is for any other value, with one
 * column per GV.appstore case, and OnMouseDown chooses the cell.
 */
using UnityEngine;

public class OpenStore : MonoBehaviour {

	/* object param */
	public string developer;

	/* local param */
	string[,] url;

	// Use this for initialization
	void Start () {
		url = new string [2,3];
		url [0, 0] = url [0, 1] = url [0, 2] = "http://studio-one.example";
		url [1, 0] = url [1, 1] = url [1, 2] = "http://studio-two.example";
	}

	void OnMouseDown(){
		if (developer == "garnevio") { 
			if (GV.appstore == GV.STORE.none) {
				Application.OpenURL(url[0,0]);
			} else if (GV.appstore == GV.STORE.google) {
				Application.OpenURL(url[0,1]);
			} else if (GV.appstore == GV.STORE.amazon) {
				Application.OpenURL(url[0,2]);
			} else {
				// For any other store value, the integer Random.Range(0,2) excludes 2, so this
				// picks column 0 or 1 at random.
				Application.OpenURL(url[0, Random.Range(0,2)]);
			}

		} else { 
			if (GV.appstore == GV.STORE.none) {
				Application.OpenURL(url[1,0]);
			} else if (GV.appstore == GV.STORE.google) {
				Application.OpenURL(url[1,1]);
			} else if (GV.appstore == GV.STORE.amazon) {
				Application.OpenURL(url[1,2]);
			} else {
				Application.OpenURL(url[1, Random.Range(0,2)]);
			}
		}
	}
}
