// Stand-in for the store's billing script: it answers every purchase unpaid.
using UnityEngine;

public class OpenIABTest : MonoBehaviour
{
    internal static OpenIABTest instance;

    void Awake()
    {
        instance = this;
    }

    public void PurchaseProduct(string productIdentifier)
    {
        InAppController.instance.OnPurchaseFailed("not paid: " + productIdentifier);
    }
}
