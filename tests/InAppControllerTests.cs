/*
 * Tests InAppController's grants of coins and themes through the statics it shares with Game,
 * PlayerPrefs and the screens. xUnit runs the constructor before each test, which resets the level
 * name and coins, but PlayerPrefs entries carry over.
 */
using UnityEngine;
using Xunit;
using static InAppController;

public class InAppControllerTests
{
    MainScreen mainScreen = new MainScreen { coinsText = new TextMesh() };
    InAppController controller = new InAppController();

    public InAppControllerTests()
    {
        Application.loadedLevelName = "Main Menu";
        Game.noOfCoinsLeft = 0;
        mainScreen.Invoke("Awake", 0);
        controller.Invoke("Awake", 0);
    }

    [Fact]
    public void StartRestoresHasDoneIap()
    {
        PlayerPrefs.SetInt("Has Done IAP", 1);
        // Cleared first so only Start can bring the saved 1 back.
        hasDoneIap = 0;
        controller.Invoke("Start", 0);
        Assert.Equal(1, hasDoneIap);
    }

    [Fact]
    public void TestingBuildGrantsCoinPack()
    {
        // The controller is woken while isReadyForAppStore is false, then the flag is restored for
        // later tests; the grant below is expected from that Awake-time mode.
        Game.isReadyForAppStore = false;
        controller = new InAppController();
        controller.Invoke("Awake", 0);
        Game.isReadyForAppStore = true;
        PlayerPrefs.SetInt("Has Done IAP", 0);
        controller.PurchaseProduct(coinPack2IAPIdentifier);
        // 30000 relies on the constructor zeroing the coins.
        Assert.Equal("30000", mainScreen.coinsText.text);
        Assert.Equal(30000, PlayerPrefs.GetInt("No Of Coins Left", 0));
        Assert.Equal(1, PlayerPrefs.GetInt("Has Done IAP", 0));
    }

    [Fact]
    public void EachPackGrantsItsCoins()
    {
        string[] packs = { coinPack1IAPIdentifier, coinPack3IAPIdentifier, coinPack4IAPIdentifier, coinPack5IAPIdentifier, specialPack1 };
        int[] coins = { 10000, 80000, 250000, 550000, 0 };
        for (int i = 0; i < packs.Length; i++)
        {
            // Reset each round so each grant is checked on its own, not summed.
            Game.noOfCoinsLeft = 0;
            controller.OnPurchaseSuccessful(packs[i], "", 1);
            Assert.Equal(coins[i], Game.noOfCoinsLeft);
        }
    }

    [Fact]
    public void UnlockAllThemesIsSaved()
    {
        Game.isAllThemeUnlocked = 0;
        controller.OnPurchaseSuccessful(unlockAllThemeIdentifier, "", 1);
        Assert.Equal(1, PlayerPrefs.GetInt("Is All Theme Unlocked", 0));
    }

    [Fact]
    public void OtherLevelShowsCoinsOnGuiManager()
    {
        GUIManager guiManager = new GUIManager { coinsText = new TextMesh() };
        guiManager.Invoke("Awake", 0);
        // A level other than Main Menu is expected to update GUIManager and leave mainScreen's
        // text null.
        Application.loadedLevelName = "Slots";
        controller.OnPurchaseSuccessful(coinPack1IAPIdentifier, "", 1);
        Assert.Equal("10000", guiManager.coinsText.text);
        Assert.Null(mainScreen.coinsText.text);
    }

    [Fact]
    public void StoreBuildGrantsNothing()
    {
        // With OpenIABTest awake, the purchase is expected to reach its PurchaseProduct, which
        // reports failure, so coins stay 0.
        new OpenIABTest().Invoke("Awake", 0);
        controller.PurchaseProduct(coinPack5IAPIdentifier);
        Assert.Equal(0, Game.noOfCoinsLeft);
    }
}
