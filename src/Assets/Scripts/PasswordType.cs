/*
 * Redeems typed promo codes through an immediate-mode GUI text field and an Enter button. Each
 * recognised code has its own PlayerPrefs counter, which is incremented on every entry of that
 * code. The reward is granted only when the counter first reaches 1, so each code pays out once
 * per saved preferences store. Rewards go to the GameConstan coin and gem totals, or in one case
 * set the Levels preference, and each payout plays the purchase sound.
 */
using System;
using UnityEngine;

public class PasswordType : MonoBehaviour
{
    /// <summary>
    /// Text bound to the field. The comparisons are exact, so the initial placeholder text matches
    /// no code and redeems nothing.
    /// </summary>
    public string stringToEdit = "Type here...";

    /// <summary>
    /// Unity can call OnGUI several times per frame for different events. GUI.Button returns true
    /// only for the event in which the click completes, so the redemption block runs once per
    /// press.
    /// </summary>
    void OnGUI()
    {
        // The field is centred horizontally by subtracting half its 380 width: with a 1920-wide
        // screen, x = 960 - 190 = 770. Input is capped at 35 characters.
        stringToEdit = GUI.TextField(new Rect(Screen.width / 2 - 190, Screen.height / 2, 380, 60),
            stringToEdit, 35);

        // The button starts at height/2 + 60, directly below the 60-tall field, and is centred by
        // half its 200 width.
        if (GUI.Button(new Rect(Screen.width / 2 - 100, Screen.height / 2 + 60, 200, 70), "Enter"))
        {
            Debug.Log(stringToEdit);

            // Matching is case-sensitive with no trimming, so a trailing space fails. Only one
            // branch can match a given string.
            if (stringToEdit == "Jamie_Doe8")
            {
                // GetInt returns 0 for a missing key, so the first redemption yields 1. The
                // counter is stored before the reward check, so repeat entries keep counting up
                // but never pay again.
                int promo_code = PlayerPrefs.GetInt("promo_code1") + 1;
                PlayerPrefs.SetInt("promo_code1", promo_code);
                if (promo_code == 1)
                {
                    GameConstan.AddCoin(50000);
                    GameConstan.AddGem(500);
                    SoundManager.instance.Sound_BuyIAP();
                }
            }

            // This code gives the same reward as the previous one but uses a separate key, so a
            // player can redeem both. The key numbers do not follow the order of the branches.
            if (stringToEdit == "Jamie_Doe18")
            {
                int promo_code = PlayerPrefs.GetInt("promo_code4") + 1;
                PlayerPrefs.SetInt("promo_code4", promo_code);
                if (promo_code == 1)
                {
                    GameConstan.AddCoin(50000);
                    GameConstan.AddGem(500);
                    SoundManager.instance.Sound_BuyIAP();
                }
            }

            // This and the next code each give 110000 coins and 1100 gems.
            if (stringToEdit == "28Jamie_Doe")
            {
                int promo_code = PlayerPrefs.GetInt("promo_code2") + 1;
                PlayerPrefs.SetInt("promo_code2", promo_code);
                if (promo_code == 1)
                {
                    GameConstan.AddCoin(110000);
                    GameConstan.AddGem(1100);
                    SoundManager.instance.Sound_BuyIAP();
                }
            }

            if (stringToEdit == "58Jamie_Doe")
            {
                int promo_code = PlayerPrefs.GetInt("promo_code7") + 1;
                PlayerPrefs.SetInt("promo_code7", promo_code);
                if (promo_code == 1)
                {
                    GameConstan.AddCoin(110000);
                    GameConstan.AddGem(1100);
                    SoundManager.instance.Sound_BuyIAP();
                }
            }

            // This and the next code give the largest reward in this file: 250000 coins and 2500
            // gems.
            if (stringToEdit == "25_Tobi")
            {
                int promo_code = PlayerPrefs.GetInt("promo_code3") + 1;
                PlayerPrefs.SetInt("promo_code3", promo_code);
                if (promo_code == 1)
                {
                    GameConstan.AddCoin(250000);
                    GameConstan.AddGem(2500);
                    SoundManager.instance.Sound_BuyIAP();
                }
            }

            if (stringToEdit == "Tobi_25")
            {
                int promo_code = PlayerPrefs.GetInt("promo_code8") + 1;
                PlayerPrefs.SetInt("promo_code8", promo_code);
                if (promo_code == 1)
                {
                    GameConstan.AddCoin(250000);
                    GameConstan.AddGem(2500);
                    SoundManager.instance.Sound_BuyIAP();
                }
            }


            // Coin-only reward. Gems are untouched.
            if (stringToEdit == "Pelka_10k")
            {
                int promo_code = PlayerPrefs.GetInt("promo_code5") + 1;
                PlayerPrefs.SetInt("promo_code5", promo_code);
                if (promo_code == 1)
                {
                    GameConstan.AddCoin(10000);
                    SoundManager.instance.Sound_BuyIAP();
                }
            }

            // Gem-only reward of 100.
            if (stringToEdit == "Belka_100")
            {
                int promo_code = PlayerPrefs.GetInt("promo_code6") + 1;
                PlayerPrefs.SetInt("promo_code6", promo_code);
                if (promo_code == 1)
                {
                    GameConstan.AddGem(100);
                    SoundManager.instance.Sound_BuyIAP();
                }
            }

            if (stringToEdit == "Pelky_10k")
            {
                int promo_code = PlayerPrefs.GetInt("promo_code9") + 1;
                PlayerPrefs.SetInt("promo_code9", promo_code);
                if (promo_code == 1)
                {
                    GameConstan.AddCoin(10000);
                    SoundManager.instance.Sound_BuyIAP();
                }
            }

            if (stringToEdit == "Belky_100")
            {
                int promo_code = PlayerPrefs.GetInt("promo_code10") + 1;
                PlayerPrefs.SetInt("promo_code10", promo_code);
                if (promo_code == 1)
                {
                    GameConstan.AddGem(100);
                    SoundManager.instance.Sound_BuyIAP();
                }
            }

            // This branch uses key promo_code16, the highest number in the file, although it is
            // not the last branch.
            if (stringToEdit == "Pelko_10k")
            {
                int promo_code = PlayerPrefs.GetInt("promo_code16") + 1;
                PlayerPrefs.SetInt("promo_code16", promo_code);
                if (promo_code == 1)
                {
                    GameConstan.AddCoin(10000);
                    SoundManager.instance.Sound_BuyIAP();
                }
            }

            // This and the next code grant 50 gems each, under separate keys.
            if (stringToEdit == "G_MrMeow_50")
            {
                int promo_code = PlayerPrefs.GetInt("promo_code11") + 1;
                PlayerPrefs.SetInt("promo_code11", promo_code);
                if (promo_code == 1)
                {
                    GameConstan.AddGem(50);
                    SoundManager.instance.Sound_BuyIAP();
                }
            }

            if (stringToEdit == "G_Boo_MrMeow_50")
            {
                int promo_code = PlayerPrefs.GetInt("promo_code12") + 1;
                PlayerPrefs.SetInt("promo_code12", promo_code);
                if (promo_code == 1)
                {
                    GameConstan.AddGem(50);
                    SoundManager.instance.Sound_BuyIAP();
                }
            }

            // This and the next code grant 5000 coins each, under separate keys.
            if (stringToEdit == "C_MrMeow_5k")
            {
                int promo_code = PlayerPrefs.GetInt("promo_code13") + 1;
                PlayerPrefs.SetInt("promo_code13", promo_code);
                if (promo_code == 1)
                {
                    GameConstan.AddCoin(5000);
                    SoundManager.instance.Sound_BuyIAP();
                }
            }

            if (stringToEdit == "C_Boo_MrMeow_5k")
            {
                int promo_code = PlayerPrefs.GetInt("promo_code14") + 1;
                PlayerPrefs.SetInt("promo_code14", promo_code);
                if (promo_code == 1)
                {
                    GameConstan.AddCoin(5000);
                    SoundManager.instance.Sound_BuyIAP();
                }
            }

            if (stringToEdit == "cacacameow")
            {
                int promo_code = PlayerPrefs.GetInt("promo_code15") + 1;
                PlayerPrefs.SetInt("promo_code15", promo_code);
                if (promo_code == 1)
                {
                    // This overwrites Levels with a fixed 270 instead of adding to it, so any
                    // stored value is replaced, even a higher one.
                    PlayerPrefs.SetInt("Levels", 270);
                    SoundManager.instance.Sound_BuyIAP();

                }
            }

        }
    }
}
