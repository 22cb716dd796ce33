using System;

/// <summary>
/// One plot as the plot list's JSON gives it. status: 0 locked, 1 unlocked and empty, 2 growing,
/// 3 ready to harvest, 4 waiting to unlock.
/// </summary>
[Serializable]
public class LandEntity
{
    public int id;
    public string name;
    public int unlockPrice;
    public int seedPrice;
    public int profit;
    public int second;
    public int countDownSecond;
    public int status;
    public int seedNum;
    public int fruitNum;
    public int acceleratorsNum;
}
