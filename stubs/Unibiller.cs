// Stand-in for the Unibill billing plugin. There is no store here, so it answers unpaid: a purchase
// completes nothing. Only a test's own call can set answersPaid, which the tests assembly alone sees.
using System;
using UnityEngine;

public static class Unibiller
{
    internal static bool answersPaid;

    public static event Action<PurchaseEvent> onPurchaseCompleteEvent;

    public static void Initialise() { }

    public static void initiatePurchase(string productId)
    {
        if (!answersPaid)
        {
            Debug.Log("Billing: no store here, " + productId + " was not bought");
            return;
        }
        onPurchaseCompleteEvent?.Invoke(new PurchaseEvent { PurchasedItem = new PurchasableItem { Id = productId, name = productId } });
    }
}

public class PurchaseEvent
{
    public PurchasableItem PurchasedItem;
}

public class PurchasableItem
{
    public string Id;
    public string name;
}
