// Stand-in for the Google Play billing plug-in: no store is reached. It prints the product asked
// for and answers unpaid, always.
using UnityEngine;

public static class GoogleIAB
{
	public static void purchaseProduct (string sku)
	{
		Debug.Log ("GoogleIAB: purchase of " + sku + " asked; answered: unpaid");
	}
}
