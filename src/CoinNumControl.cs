using UnityEngine;

/// <summary>
/// The player's coins and speed-up water bottles, kept in PlayerPrefs.
/// </summary>
public class CoinNumControl
{
    private string MY_COIN = "MyCoin";
    private string MY_WATER_BOTTLE = "MyWaterBottle";

    private static CoinNumControl instance;

    public static CoinNumControl GetIns()
    {
        if (null == instance)
        {
            instance = new CoinNumControl();
        }
        return instance;
    }

    public int getMyCoin()
    {
        return PlayerPrefs.GetInt(MY_COIN, 0);
    }

    /// <summary>
    /// A negative num spends coins.
    /// </summary>
    public void addMyCoin(int num)
    {
        PlayerPrefs.SetInt(MY_COIN, getMyCoin() + num);
    }

    public int getMyWaterBottle()
    {
        return PlayerPrefs.GetInt(MY_WATER_BOTTLE, 0);
    }

    public void addMyWaterBottle(int num)
    {
        PlayerPrefs.SetInt(MY_WATER_BOTTLE, getMyWaterBottle() + num);
    }
}
