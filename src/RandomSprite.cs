using UnityEngine;
using System.Collections;

public class RandomSprite : MonoBehaviour {

	/* object param */
	public string dir;
	public float rotateRate;
	
	/* runtime param */
	Sprite[] sprites;
	SpriteRenderer render;
	SpriteRenderer shadow;

	// Use this for initialization
	void Start () {
		render = GetComponent<SpriteRenderer>();
		shadow = this.transform.Find("Shadow").GetComponent<SpriteRenderer>();

		/* load all images from folder */
		sprites = Resources.LoadAll<Sprite>(dir);

		StartCoroutine (rotate ());
	}

	/* subroutine: cycle through the characters */
	IEnumerator rotate(){
		while (true) {
			render.sprite = sprites[Random.Range(0, sprites.Length)];
			shadow.sprite = render.sprite;
			yield return new WaitForSeconds (rotateRate);
		}
	}
}
