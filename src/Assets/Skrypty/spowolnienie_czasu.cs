/*
 * Half-speed slow-motion with a time budget: akumuluj adds 3 seconds plus the bonus_czas level and
 * starts it, and Update spends the budget and returns to normal speed at zero. Because deltaTime
 * is scaled, 3 budget seconds last about 6 real seconds, and spowolnij with no budget ends on the
 * next frame.
 */
using UnityEngine;

public class spowolnienie_czasu : MonoBehaviour {
	private float pozostalo;
	public bool aktywny;
	
	public void akumuluj() {
		pozostalo += PlayerPrefs.GetInt("bonus_czas", 0) + 3;
			
		if(aktywny == false) {
			spowolnij();
		}
	}
	
	private void Update() {
		if(aktywny) {
			if(pozostalo > 0) {
				pozostalo -= Time.deltaTime;
			} else {
				przyspiesz();
				pozostalo = 0;
			}
		}
	}
	
	public void spowolnij() {
		Time.timeScale = 0.5f;
		Physics.solverIterationCount = 6;
		aktywny = true;
	}
					
	public void przyspiesz() {
		Time.timeScale = 1f;
		Physics.solverIterationCount = 3;
		aktywny = false;
	}
}
