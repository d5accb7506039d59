// Stand-in for the app store's in-app billing (Google Play Billing / App Store): no store here, so every
// purchase answers unpaid (the buyer did not pay: no transaction, no receipt). The answer comes at once.
namespace Billing
{
	public static class Store
	{
		public delegate void PurchaseCallback(bool paid, string transactionId, string receipt);

		public static void Purchase(string productId, string payload, PurchaseCallback callback)
		{
			callback(false, null, null);
		}
	}
}
