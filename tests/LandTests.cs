/*
 * Tests the plot list and its on-screen plots. They cover default data versus a list saved from
 * the app, the displayed state and countdown of each plot, and the unlock, plant and harvest
 * actions. They also check the calls reported to the app and the coin title. Land(i) is
 * zero-based, while scene names run from land1, so Land(5) is land6.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LandTests : GameTest
{
    /// <summary>
    /// Holds a single entry, far shorter than the nine plots in the scene.
    /// </summary>
    private const string OneLand = "{\"landList\":[{\"id\":1,\"status\":1,\"seedNum\":2,\"acceleratorsNum\":3}]}";

    [Fact]
    public void PlotListIsTheDefaultUntilTheAppSendsOne()
    {
        Start();
        Assert.Equal(51, Land(3).profit);
        Assert.Equal(4, CoinNumControl.GetIns().getMyWaterBottle());

        LandListDataControl.GetIns().saveLandListJson(OneLand);
        Assert.Equal(2, Land(0).seedNum);
        // Some water is left, so the app's list adds none.
        Assert.Equal(4, CoinNumControl.GetIns().getMyWaterBottle());
    }

    [Fact]
    public void ShortAppPlotListIsSavedSeedsWaterOnceAndLeavesPlotsWithoutEntity()
    {
        // Saving before the scene starts sets water to 3. Saving after Start, as in the previous
        // test, leaves it at 4.
        Start(OneLand);
        Assert.True(saved);
        Assert.Equal(3, CoinNumControl.GetIns().getMyWaterBottle());
        Assert.Contains("land1 LockLandUnPlant", View());
        Assert.Contains("land2 UnLockLand", View());
    }

    [Fact]
    public void PlotShowsItsStateAndGrowingPlotBecomesReady()
    {
        Start();
        string view = View();
        Assert.Contains("land1 WaitLockLand", view);
        Assert.Contains("land2 UnLockLand", view);
        Assert.Contains("land3 LockLandUnPlant", view);
        Assert.Contains("land4 LockLandPlantReward", view);
        // The countdown is shown as hours, minutes and seconds.
        Assert.Contains("land6 LockLandPlant 02:59:31", view);

        // updateMyLand is called after the change so the display picks up the new countdown. Each
        // "wait 1" then advances one second: 2 becomes 1, and at 0 the status becomes 3.
        Land(5).countDownSecond = 2;
        Find<LandDataControl>("land6").updateMyLand();
        Run("wait 1");
        Assert.Contains("land6 LockLandPlant 00:00:01", View());
        Run("wait 1");
        Assert.Equal(3, Land(5).status);
        Assert.Contains("land6 LockLandPlantReward", View());
    }

    [Fact]
    public void UnlockSpendsCoinsSyncsAndShows()
    {
        Start();
        Assert.Contains("land2 UnLockLand 5", View());
        // The plot shows a price of 5, so 8 coins leave 3 after unlocking.
        CoinNumControl.GetIns().addMyCoin(8);
        Run("land2 onClickUnLockPlant");
        Assert.Equal(3, Coins());
        Assert.Equal(1, Land(1).status);
        // The arguments are the plot number and its new status.
        Assert.Equal("getUnlockLandNew(2, 1)\n", android.ToString());
        Assert.Contains("land2 LockLandUnPlant", View());
    }

    [Fact]
    public void UnlockWithoutEnoughCoinsOpensCoinShortfall()
    {
        Start();
        // With zero coins the status stays 0 and nothing reaches the app.
        Run("land2 onClickUnLockPlant");
        Assert.Equal(0, Land(1).status);
        Assert.Equal("", android.ToString());
        Assert.Contains("dialog coin_not_enough", View());
    }

    [Fact]
    public void PlantUsesSeedGrowsSyncsAndShows()
    {
        Start();
        Land(2).seedNum = 1;
        Run("land3 onClickPlantFruit");
        Assert.Equal(0, Land(2).seedNum);
        Assert.Equal(2, Land(2).status);
        // Planting sends the plot number with status 2, then getCard with the zero-based index.
        Assert.Equal("getUnlockLandNew(3, 2)\ngetCard(2)\n", android.ToString());
        Assert.Contains("land3 LockLandPlant 00:04:00", View());
    }

    [Fact]
    public void PlantWithoutSeedOpensSeedPanelAndSeedsEightAndNineTheSecond()
    {
        Start();
        Run("land3 onClickPlantFruit");
        Assert.Equal(1, Land(2).status);
        Assert.Contains("dialog seed_not_enough: 20 | 每天晚上0点重置视频次数(剩余10次) |  | seed3", View());
        Run("dialog closeSeedNotEnough");
        Assert.DoesNotContain("dialog ", View());

        // Plot land9 opens the second seed-panel variant instead of the first, and SeedVideoNum
        // ends at -1.
        Run("land9 onClickPlantFruit");
        Assert.Contains("dialog seed_not_enough2: 300 |  | seed9", View());
        Assert.DoesNotContain("dialog seed_not_enough:", View());
        Assert.Equal(-1, Find<DialogControl>("dialog").SeedVideoNum);
    }

    [Fact]
    public void HarvestAddsFruitAndCoinsSyncsAndShows()
    {
        Start();
        Run("land4 onClickRewardFruit");
        // The coins rise from 0 to 51, which is this plot's profit shown at startup.
        Assert.Equal(35, Land(3).fruitNum);
        Assert.Equal(51, Coins());
        Assert.True(Find<LandRewardControl>("land4").getFruit.activeSelf);
        Assert.Equal("getUnlockLandNew(4, 3)\ngetCard(3)\n", android.ToString());
        Assert.Equal("35", Find<OrderControl>("OrderView").fruitNumTv[3].text);
        Assert.Contains("land4 LockLandUnPlant", View());
        Assert.Contains("coins 51", View());
        // The reward, the order count text and a log entry are all updated by the same harvest.
        Assert.Contains("更新土地样式", log.ToString());
    }

    [Fact]
    public void HarvestOfPlotNotReadyChangesNothing()
    {
        Start();
        // Land3 is not ready to harvest, so the fruit count, coins, reward object and calls stay
        // as they were.
        Run("land3 onClickRewardFruit");
        Assert.Equal(38, Land(2).fruitNum);
        Assert.Equal(0, Coins());
        Assert.False(Find<LandRewardControl>("land3").getFruit.activeSelf);
        Assert.Equal("", android.ToString());
    }

    [Fact]
    public void AppSyncByAction()
    {
        Start();
        // Each line passes an action and index 4. Action -2 sends only getCard(4), and 1 sends
        // only getUnlockLandNew(5, 1). Actions 4 and 3 send getUnlockLandNew with statuses 2 and
        // 3, followed by getCard(4).
        Run("Form_land updateLandList -2 4");
        Run("Form_land updateLandList 1 4");
        Run("Form_land updateLandList 4 4");
        Run("Form_land updateLandList 3 4");
        Assert.Equal("getCard(4)\ngetUnlockLandNew(5, 1)\ngetUnlockLandNew(5, 2)\ngetCard(4)\ngetUnlockLandNew(5, 3)\ngetCard(4)\n", android.ToString());
        Assert.Equal("38", Find<OrderControl>("OrderView").fruitNumTv[4].text);
    }

    [Fact]
    public void CoinTitleFollowsCoins()
    {
        Start();
        CoinNumControl.GetIns().addMyCoin(12);
        // A frame has to run before the title shows the added coins.
        Player.Frame(0);
        Assert.Contains("coins 12", View());
    }

    [Fact]
    public void PlotEntitiesArePlacedAndLogged()
    {
        Start();
        Assert.Equal(new Vector3(110f, 110f, 0f), GameObject.Find("land2").transform.localPosition);
        // All nine plots get different local positions.
        Assert.Equal(9, Enumerable.Range(1, 9).Select(i => GameObject.Find("land" + i).transform.localPosition).Distinct().Count());
        Assert.Contains("土地初始化：2", log.ToString());
        Assert.Contains("土地显示：2", log.ToString());
    }
}
