/*
 * Spends the saved FullScore on a weapon. Owning a weapon means the string "On" is stored under
 * its name key, and the price button stays visible only while that key holds any other value.
 */
using UnityEngine;

public class BuyWeapon : MonoBehaviour {

    public int Price;

    public string WeaponName;

    public GameObject PriceBtn;

    private int CurrentScore;

    void Start()
    {
        CurrentScore = PlayerPrefs.GetInt("FullScore");

        if(PlayerPrefs.GetString(WeaponName)=="On")
        {
            PriceBtn.SetActive(false);
        }
        else
        {
            PriceBtn.SetActive(true);
        }
        
        
        
    }

    public void Buy()
    {
        CurrentScore = PlayerPrefs.GetInt("FullScore");

        // A score equal to the price is enough: FullScore 500 with Price 500 leaves 0. Below the
        // price, nothing is written.
        if (CurrentScore >= Price)
        {
            PlayerPrefs.SetString(WeaponName,"On");

            int FinalPrice = CurrentScore - Price;


            PlayerPrefs.SetInt("FullScore", FinalPrice);
            

            PriceBtn.SetActive(false);
        }
    }

}
