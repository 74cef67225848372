/*
 * Drives the scripts from the command line: it wakes and starts three scripts, requests a purchase
 * for each argument, then logs the coins left.
 */
using UnityEngine;

static class Program
{
    static void Main(string[] productIdentifiers)
    {
        Application.loadedLevelName = "Main Menu";
        MonoBehaviour[] scripts = { new MainScreen { coinsText = new TextMesh() }, new OpenIABTest(), new InAppController() };
        foreach (MonoBehaviour script in scripts)
        {
            script.Invoke("Awake", 0);
        }
        // Every Awake runs before any Start, as in Unity.
        foreach (MonoBehaviour script in scripts)
        {
            script.Invoke("Start", 0);
        }
        foreach (string productIdentifier in productIdentifiers)
        {
            InAppController.instance.PurchaseProduct(productIdentifier);
        }
        Debug.Log("Coins left: " + Game.noOfCoinsLeft);
    }
}
