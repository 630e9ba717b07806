using UnityEngine;

public class DemoLanding : MonoBehaviour {

	// Use this for initialization
	void Start () {
		string t = "Thank you for playing the demo of\n\n";
		t += "Hyper Rift\n\n";
		t += "Please download the free full version\n";
		t += "from one of these app stores:";

		GetComponent<TextMesh> ().text = t;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
