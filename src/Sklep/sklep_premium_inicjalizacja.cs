/*
 * Connects the shop to IABAndroid billing. Start subscribes to the IABAndroidManager events,
 * initializes with a key and requests an availability check. zakup starts a purchase and records
 * its product id, and the handlers credit coins or show a message. OnDestroy unsubscribes and
 * stops the service, so the static events no longer call into this destroyed object.
 */
using UnityEngine;

public class sklep_premium_inicjalizacja : MonoBehaviour {
	public GameObject komunikat_powodzenie;
	public GameObject komunikat_problem;
	private bool platnosc_obslugiwana;
	private string kupowany_produkt = string.Empty;

	void Start() {
		przypisz_zdarzenia();
		string key = "YOUR_GOOGLE_PLAY_LICENSE_KEY";
		
		IABAndroid.init(key);
		IABAndroid.startCheckBillingAvailableRequest();
	}
	
	void OnDestroy() {
		IABAndroidManager.billingSupportedEvent -= billingSupportedEvent;
		IABAndroidManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		IABAndroidManager.purchaseFailedEvent -= purchaseFailedEvent;
		IABAndroid.stopBillingService();
	}
	
	// Przypisanie zdazrzen
	void przypisz_zdarzenia() {
		IABAndroidManager.billingSupportedEvent += billingSupportedEvent;
		IABAndroidManager.purchaseSucceededEvent += purchaseSucceededEvent;
		IABAndroidManager.purchaseFailedEvent += purchaseFailedEvent;
	}
	
	// Wywolanie zakupu
	public void zakup(int wartosc) {
		// Product ids take the form coins_<amount>, for example coins_500, and the success handler
		// parses the amount back out of the id.
		kupowany_produkt = "coins_"+wartosc;
		IABAndroid.purchaseProduct(kupowany_produkt);
	}
	
	// Lista zdarzen
	void billingSupportedEvent(bool obsluga) {
		platnosc_obslugiwana = obsluga;
		if (!obsluga) {
			Instantiate(komunikat_problem);
		}
	}
	
	void purchaseSucceededEvent(string produktId) {
		// Only the product this object last requested is credited; any other id is ignored.
		if (kupowany_produkt == produktId) {
			// The id is split on '_' and its second part parsed, so coins_500 adds 500.
			PlayerPrefs.SetInt("waluta", PlayerPrefs.GetInt("waluta", 0)+int.Parse(produktId.Split("_"[0])[1]));
			
			osiagniecie_zarzadzaj osiagniecia_zarzadca = new osiagniecie_zarzadzaj();
			// Setting progress to 1 activates the premium achievement, which osiagniecie_zarzadzaj
			// does only once.
			osiagniecia_zarzadca.zmien_postep("premium", 1);
			gameObject.AddComponent("osiagniecie_skarbonka");

			// All tagged entries refresh, so their affordability reflects the new balance.
			GameObject[] przyciski = GameObject.FindGameObjectsWithTag("aktualizacja");				
			foreach (GameObject przycisk in przyciski) {
				przycisk.SendMessage("aktualizuj");
			}
			Instantiate(komunikat_powodzenie);
		}
	}
	
	void purchaseFailedEvent(string productId) {
		// A failure only shows the problem message; kupowany_produkt keeps its value.
		Instantiate(komunikat_problem);
	}
}
