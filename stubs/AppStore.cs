// Stand-in for the app store's in-app billing. There is no store here, so every purchase comes back
// unpaid; only a test's own call (internal, seen by the tests alone) sets it to paid.
using UnityEngine;

public static class AppStore
{
	internal static bool paid;

	public static bool Buy (string productId)
	{
		Debug.Log ("Store: " + productId + (paid ? " paid" : " not paid"));
		return paid;
	}
}
