/*
 * xUnit tests of a round's scoring rules, built on the helpers czerwony, nowy and czekaj from
 * runda. Each test runs one host frame with Gospodarz.klatka, passes bubbles to Program.lacz, and
 * then checks the score and coin displays, the bomb counter or the state of the bubbles.
 */
using UnityEngine;
using Xunit;

// Zadanie 1: runda i jej zasady
public class gra_testy : runda {
	[Fact]
	public void ciag_trzech_czerwonych_daje_punkty_i_monety() {
		// The host calls Start only inside klatka, so this frame lets the scripts start before the
		// chain is linked.
		Gospodarz.klatka();
		babelek[] ciag = { czerwony(0), czerwony(1), czerwony(2) };
		Program.lacz(ciag);
		Assert.Equal(150, gen.wyswietlacz_punkty.wartosc);
		Assert.Equal(3, gen.wyswietlacz_waluta.wartosc);
		czekaj(1);
		// After a second the linked bubbles compare equal to null, which is how destroyed objects
		// compare under the host's == operator.
		Assert.All(ciag, b => Assert.True(b == null));
		Assert.Equal(new[] { 0, 5, 1 }, gen.wyswietlacz_punkty.tablica.ConvertAll(c => c.wartosc));
	}

	[Fact]
	public void ciag_myszka_bez_ekranu_dotykowego() {
		// With no touch screen, Input.touchCount stays 0, so the chain has to arrive through mouse
		// input.
		Gospodarz.ekran_dotykowy = false;
		Gospodarz.klatka();
		Program.lacz(czerwony(0), czerwony(1), czerwony(2));
		Assert.Equal(150, gen.wyswietlacz_punkty.wartosc);
	}

	[Fact]
	public void ciag_dwoch_nic_nie_daje() {
		Gospodarz.klatka();
		babelek[] ciag = { czerwony(0), czerwony(1) };
		Program.lacz(ciag);
		czekaj(1);
		Assert.Equal(0, gen.wyswietlacz_punkty.wartosc);
		Assert.All(ciag, b => Assert.True(b != null && b.aktywny));
	}

	[Fact]
	public void mieszany_babelek_traci_barwe_ciagu() {
		Gospodarz.klatka();
		babelek zolty = nowy(true, true, false, 1);
		Program.lacz(czerwony(0), zolty, czerwony(2));
		czekaj(1);
		Assert.Equal(200, gen.wyswietlacz_punkty.wartosc);
		Assert.True(zolty != null);
		Assert.Equal(new[] { false, true, false }, zolty.typ);
	}

	[Fact]
	public void combo_podnosi_mnoznik() {
		Gospodarz.klatka();
		Program.lacz(czerwony(0), czerwony(1), czerwony(2), czerwony(3), czerwony(4), czerwony(5));
		Assert.Equal(300, gen.wyswietlacz_punkty.wartosc);
		czekaj(0.5f);
		Program.lacz(czerwony(0), czerwony(1), czerwony(2));
		// 165 is 150 × 1.1: a second chain half a second after the first scores more than a lone
		// three-bubble chain.
		Assert.Equal(300 + 165, gen.wyswietlacz_punkty.wartosc);
	}

	[Fact]
	public void bonus_waluty_dodaje_25_monet() {
		Gospodarz.klatka();
		babelek bonus = nowy(true, true, false, 1);
		bonus.bonus = true;
		Program.lacz(czerwony(0), bonus, czerwony(2));
		Assert.Equal(1 + 2 + 1 + 25, gen.wyswietlacz_waluta.wartosc);
	}

	[Fact]
	public void bomby_zapalaja_licznik_a_czwarta_konczy_runde() {
		Gospodarz.klatka();
		for (int i = 1; i <= 3; i++) {
			Program.lacz(nowy(false, false, false, i));
			Assert.Equal(1f, gen.bomba_licznik.bomby[i - 1].renderer.material.color.a);
		}
		Assert.Null(Object.FindObjectOfType(typeof(menu_odrodzenie)));
		Program.lacz(nowy(false, false, false, 4));
		Assert.NotNull(Object.FindObjectOfType(typeof(menu_odrodzenie)));
	}

	[Fact]
	public void dodatek_mnoznik_podwaja_monety_a_instant_waluta_daje_250() {
		PlayerPrefs.SetInt("dodatek_mnoznik", 1);
		PlayerPrefs.SetInt("instant_waluta", 1);
		Gospodarz.klatka();
		Assert.Equal(250, gen.wyswietlacz_waluta.wartosc);
		Program.lacz(czerwony(0), czerwony(1), czerwony(2));
		// 256 is the 250 granted at start plus the 3 coins of a three-red chain (see the first
		// test), doubled to 6.
		Assert.Equal(256, gen.wyswietlacz_waluta.wartosc);
	}
}
