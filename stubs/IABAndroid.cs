// Zastępnik wtyczki płatności Google Play (IABAndroid, stand-in): tu nie ma sklepu, więc płatności
// nie są obsługiwane i każdy zakup się nie udaje; tylko wywołanie testu może przepuścić jeden zakup.
using System;

public static class IABAndroid {
	static bool zakup_przepuszczony;

	public static void init(string publicKey) { }

	public static void startCheckBillingAvailableRequest() { IABAndroidManager.zglos_obsluge(false); }

	public static void purchaseProduct(string productId) {
		bool udany = zakup_przepuszczony;
		zakup_przepuszczony = false;
		IABAndroidManager.zglos_zakup(productId, udany);
	}

	public static void stopBillingService() { }

	// Tylko dla testu: następny zakup się uda
	public static void przepusc_zakup() { zakup_przepuszczony = true; }
}

public static class IABAndroidManager {
	public static event Action<bool> billingSupportedEvent;
	public static event Action<string> purchaseSucceededEvent;
	public static event Action<string> purchaseFailedEvent;

	internal static void zglos_obsluge(bool obsluga) {
		if (billingSupportedEvent != null) billingSupportedEvent(obsluga);
	}

	internal static void zglos_zakup(string produkt, bool udany) {
		Action<string> zdarzenie = udany ? purchaseSucceededEvent : purchaseFailedEvent;
		if (zdarzenie != null) zdarzenie(produkt);
	}
}
