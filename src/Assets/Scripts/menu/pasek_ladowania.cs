/*
 * Draws a two-part progress bar. One part grows with the fill value and the other shrinks. Both
 * texture scale and offset are set so each part shows only its own slice of the texture.
 */
using UnityEngine;

public class pasek_ladowania : MonoBehaviour {

	public GameObject pelny;
	public GameObject pusty;
	
	public void aktualizuj(float wypelnienie){
		// Remaps 0..1 to 0.025..0.975 so neither part ever reaches zero width. For example, 0
		// gives 0.025, 1 gives 0.975 and 0.5 stays 0.5.
		wypelnienie = wypelnienie * 0.95f + 0.025f;
		// With a fill of 0.5, the full part sits at x = 0.5 with scale 0.5 and the empty part at x
		// = -0.5 with scale 0.5. The two parts meet without overlapping.
		pelny.transform.localPosition = new Vector3(1-wypelnienie, 0, 0);
		pusty.transform.localPosition = new Vector3(-wypelnienie, 0, 0);
		pelny.renderer.material.mainTextureOffset 	= new Vector2(0, 0);
		pusty.renderer.material.mainTextureOffset 	= new Vector2(wypelnienie, 0);
		pelny.renderer.material.mainTextureScale 	= new Vector2(wypelnienie, 1);
		pusty.renderer.material.mainTextureScale 	= new Vector2(1-wypelnienie, 1);
		pelny.transform.localScale 					= new Vector3(wypelnienie, 1, 1);
		pusty.transform.localScale 					= new Vector3(1-wypelnienie, 1, 1);
	}
}
