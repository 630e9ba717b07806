using UnityEngine;

/* a panel of pages that pans one page at a time */
public abstract class PanelControl : MonoBehaviour {

	/* true while a page is panning */
	protected bool moving;

	public abstract void NextPage ();

	public abstract void PrevPage ();
}
