/*
 * Holds global flags and coins; SaveGameSettings copies only the theme flag and coin count into
 * PlayerPrefs.
 */
using UnityEngine;

public class Game
{
    static public bool isReadyForAppStore = true;
    static public int isAllThemeUnlocked;
    static public int noOfCoinsLeft;

    static public void SaveGameSettings()
    {
        PlayerPrefs.SetInt("Is All Theme Unlocked", isAllThemeUnlocked);
        PlayerPrefs.SetInt("No Of Coins Left", noOfCoinsLeft);
    }
}
