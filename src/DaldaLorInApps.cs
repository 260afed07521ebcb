/// <summary>
/// The store's products. The first product id is the remove-ads purchase, then the four coin
/// packs in the order that the store screen shows them.
/// </summary>
public class DaldaLorInApps
{
		public static readonly DaldaLorInApps Instance = new DaldaLorInApps ();
		public string[] allSkus = {
				"com.example.fruitheroes.noads",
				"com.example.fruitheroes.coinpack1",
				"com.example.fruitheroes.coinpack2",
				"com.example.fruitheroes.coinpack3",
				"com.example.fruitheroes.coinpack4"
		};
}
