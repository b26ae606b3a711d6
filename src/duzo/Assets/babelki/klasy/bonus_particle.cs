/*
 * Tints the particle material with full red, green or blue for each set flag, at alpha 96.
 */
using UnityEngine;

public class bonus_particle : MonoBehaviour 
{
	public GameObject particle;

	public bool[] typ = new bool[3];

	void Start() 
	{
		particle.renderer.material.SetColor("_TintColor", new Color32((byte)(typ[0] ? 255 : 0), (byte)(typ[1] ? 255 : 0), (byte)(typ[2] ? 255 : 0), 96));
	}
}
