/*
 * Tests drive each dialog through text commands sent with Run. After each command they check three
 * things: the panel line in View, the dialog object's active flag, and the calls printed to the
 * android writer. Start must come first. It rebuilds the scene and clears android, so each
 * comparison of android text covers only calls made after setup.
 */
using Xunit;

public class DialogTests : GameTest
{
    /// <summary>
    /// Each row holds a show command with its arguments, the matching close command, the expected
    /// panel line, and the exact calls the app receives across both steps. An empty string means no
    /// call was made.
    /// </summary>
    [Theory]
    [InlineData("showRedPackPlan", "closeRedPackPlan", "redPackPlan: ", "onEventUtil(show_chaihongbao_dialog, 展示拆红包弹窗)\n")]
    [InlineData("showGetCoin", "closeGetCoin", "get_coin: ", "")]
    [InlineData("showGetJiasu 2 5", "closeGetJiasu", "jiasu: +2 | 每天晚上0点重置视频次数(剩余5次)", "onEventUtil(show_free_get_accelerometer_dialog, 免费获得加速剂弹窗)\n")]
    [InlineData("showJieSuoDiKuai 5", "closeJieSuoDiKuai", "jiesuodikuai:  | seed5", "")]
    [InlineData("showCoinNotEnough", "closeCoinNotEnough", "coin_not_enough: ", "")]
    [InlineData("showCoinNotEnough", "closeCoinNotEnoughJump", "coin_not_enough: ", "onClickEveryDayWelfare()\n")]
    [InlineData("showUseSpeedWater 3", "closeUseSpeedWater", "use_speed_water: 已拥有 <color=#FF9128>3</color>", "")]
    [InlineData("showHomeWareDialog", "closeHomeWareDialog", "homeWare: ", "")]
    [InlineData("showOrderSuccess 2 7 1.5", "closeOrderSuccess", "order_success:  | 可兑换<color=#E85740>1.5</color> 元微信红包 | 已收获<color=#E85740>7</color> 个番茄 | fruit2", "")]
    [InlineData("showOrderFailDialog", "closeOrderFailDailog", "order_fail: ", "")]
    [InlineData("showGetSingoGoodsDialog 4 1 2", "closeGetSingoGoodsDailog", "getGoodsDialog: 恭喜获得种子 | +2 | seed4", "")]
    [InlineData("showGetSingoGoodsDialog 1 2 3", "closeGetSingoGoodsDailog", "getGoodsDialog: 恭喜获得加速剂 | +3 | jsj1", "")]
    [InlineData("showGetBox", "closeGetBox", "get_box: 每天晚上0点重置视频次数(剩余0次)", "onEventUtil(show_flyBox_dialog, 飞行宝箱弹窗)\n")]
    public void DialogShowsAndCloses(string show, string close, string panel, string calls)
    {
        Start();
        Run("dialog " + show);
        // The trailing newline makes this match only a complete panel line, not a prefix of a
        // longer one.
        Assert.Contains("dialog " + panel + "\n", View());
        Run("dialog " + close);
        // Without any "dialog " text, no panel line at all is left in the view after closing.
        Assert.DoesNotContain("dialog ", View());
        Assert.False(Find<DialogControl>("dialog").dialog.activeSelf);
        // This compares the calls from show and close together. For example,
        // closeCoinNotEnoughJump adds onClickEveryDayWelfare, while plain closeCoinNotEnough adds
        // nothing.
        Assert.Equal(calls, android.ToString());
    }

    [Fact]
    public void RedPackRewardPlaysSoundReportsAndRefreshesTitle()
    {
        Start();
        Run("dialog showOrderReceiveDialog 8");
        Assert.True(Find<MusicPlayerControl>("Music_Background").getRewardAudio.isPlaying);
        Assert.Contains("dialog orderReceiveDialog: 8<size=50>元</size> | 开心收下\n", View());
        Assert.Equal("onEventUtil(show_reward_redPack_0, 获得红包0)\ngetHomeInfo()\n", android.ToString());
        Run("dialog closeOrderReceiveDailog");
        Assert.DoesNotContain("dialog ", View());
        // EndsWith is used because android still holds the two calls from opening the dialog.
        Assert.EndsWith("getHomeInfo()\nonEventUtil(click_withdraw_redPack_0, 获得红包0级)\n", android.ToString());
    }

    [Fact]
    public void CloudSpeedUpUsedUpWaitNoGrowingPlotOrOpens()
    {
        // Each branch below is reached by changing one condition. First no count is left, then a
        // wait time is set, then no plot is growing, and finally every condition allows the dialog
        // to open.
        Start();
        Run("dialog showCloudSpeedDialog");
        Assert.Contains("toast 云朵加速已用完，明天再用吧~", View());
        Assert.True(Find<MusicPlayerControl>("Music_Background").btnAudio.isPlaying);

        Run("dialog CloudSpeedNum 3");
        Run("TitleView CloudSpeedTime 5");
        Run("dialog showCloudSpeedDialog");
        Assert.Contains("toast 稍等片刻，云朵马上就来~", View());

        Run("TitleView CloudSpeedTime 0");
        Run("dialog showCloudSpeedDialog");
        Assert.Contains("toast 没有土地可以加速，先去种植吧～", View());
        Assert.DoesNotContain("dialog ", View());

        // Index 2 is plot land3. Giving it a seed lets the planting click grow it instead of
        // opening the seed panel.
        Land(2).seedNum = 1;
        Run("land3 onClickPlantFruit");
        Run("dialog showCloudSpeedDialog");
        Assert.Contains("dialog cloud_speed: 每天晚上0点重置视频次数(剩余3次)\n", View());
        Assert.EndsWith("onEventUtil(show_cloud_speed_up_dialog, 云朵加速弹窗)\n", android.ToString());
        Run("dialog closeCloudSpeedDialog");
        Assert.DoesNotContain("dialog ", View());
    }

    [Fact]
    public void UnknownItemIdClosesItsDialog()
    {
        Start();
        // Item id 10 gives no panel line for either dialog.
        Run("dialog showGetSingoGoodsDialog 10 1 2");
        Assert.DoesNotContain("dialog ", View());
        Run("dialog showSeedNotEnough 10 5 10");
        Assert.DoesNotContain("dialog ", View());
    }
}
