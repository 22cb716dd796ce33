/*
 * Shows and hides the game's popup panels. Most show methods turn on the shared backdrop `dialog`
 * plus one panel and fill its texts, and the matching close method turns both off. Several show
 * methods also send an event name and label through UnityToAndroid.onEventUtil on the
 * "GameManager" object. The cloud speed-up is not shown directly: showCloudSpeedDialog asks the
 * Android activity through checkCloud, and the panel opens only when the answer reaches
 * onGetCheckCloudListResult. Awake opens and closes a few panels once, with placeholder arguments,
 * before the player sees anything.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 弹窗控制组件
/// </summary>
public class DialogControl : MonoBehaviour, GameListenerHelper.IDialogListener
{
    /// <summary>
    /// Shared backdrop used by every panel except homeWare. Any close method turns it off, so
    /// closing one panel also hides the backdrop behind any other panel that is still active.
    /// </summary>
    public GameObject dialog;
    public GameObject get_coin; //金币不足
    public GameObject jiasu; //加速弹窗
    public GameObject jiesuodikuai; //解锁地块
    public GameObject coin_not_enough; //加速剂不足
    public GameObject use_speed_water; //使用加速剂
    public GameObject cloud_speed; //云朵加速
    public GameObject homeWare; //仓库-物品详情
    public GameObject seed_not_enough; //种子不足
    public GameObject seed_not_enough2; //种子不足
    public GameObject order_success; //兑换成功
    public GameObject order_fail; //兑换失败
    public GameObject getGoodsDialog; //获得物品
    public GameObject orderReceiveDialog; //领取红包
    public GameObject redPackPlan; //拆红包
    public GameObject goodsSprit;
    public GameObject goodsUnlockSprit; //解锁物品图片
    public GameObject seedNoSprite;

    public Text cloudSpeedNumTv;
    public Text videoBuySeedPriceTv;
    public Text videoBuySeedNumTv;
    public Text jiasujiNumTv;
    public Text jiasuNumTv; //看视频加速剂的次数
    public Text getGoodsTitle;
    public Text orderRedPackMoneyTv; //红包余额
    public Text orderRedPackMoneyBtnTv; //红包余额
    public GameObject get_box;
    public Text boxnum;
    public Text jiasuGetNumtv;
    public Text jiasuGetNumBtntv;
    public GameObject ordergoods;
    public Text shouhuotv;
    public Text duihuantv;
    /// <summary>
    /// Set from outside through CloudSpeedNum and only read in this class. showCloudSpeedDialog
    /// proceeds only while it is above zero.
    /// </summary>
    private int cloudSpeedNum;  //云朵加速剩余次数

    //加速剂次数
    private int jiasujiNum;

    //种子ID
    private int seedId;
    /// <summary>
    /// Holds -1 for seed ids 8 and 9. For other ids it holds the num passed to showSeedNotEnough.
    /// </summary>
    private int seedVideoNum; //种子不足，看视频赠送次数
    private int seedBuyPrice;

    /// <summary>
    /// This property and those below read and write their fields as they are, with no range checks.
    /// </summary>
    public int CloudSpeedNum
    {
        get
        {
            return cloudSpeedNum;
        }
        set
        {
            cloudSpeedNum = value;
        }
    }
    public int getJiasujiNum
    {
        get
        {
            return jiasujiNum;
        }
        set
        {
            jiasujiNum = value;
        }
    }
    public int SeedId
    {
        get
        {
            return seedId;
        }
        set
        {
            seedId = value;
        }
    }

    public int SeedVideoNum
    {
        get
        {
            return seedVideoNum;
        }
        set
        {
            seedVideoNum = value;
        }
    }

    public int SeedBuyPrice
    {
        get
        {
            return seedBuyPrice;
        }
        set
        {
            seedBuyPrice = value;
        }
    }

    //解锁地块
    private int unLockLandId;

    public int UnLockLandId
    {
        get
        {
            return unLockLandId;
        }
        set
        {
            unLockLandId = value;
        }
    }

    /// <summary>
    /// OnGUI can run several times per frame and rewrites this text on every call, so a new
    /// CloudSpeedNum shows up at once. The other count texts are written only when their panel
    /// opens.
    /// </summary>
    void OnGUI()
    {
        cloudSpeedNumTv.text = "每天晚上0点重置视频次数(剩余" + cloudSpeedNum + "次)";
    }

    AndroidJavaObject mainActivity;
    public Button seedBtnReceive;
    public Text orderSuccessTitle;
    /// <summary>
    /// Keeps the current Android activity for the later checkCloud call.
    /// </summary>
    void Awake()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        mainActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
        // Passing -1 as num or money suppresses the events and the reward sound.
        // showSeedNotEnough(1,…) takes the non-8/9 branch. unLockLandId stays 1 until the next
        // showJieSuoDiKuai. The close of the red-pack dialog still sends its click event.
        showSeedNotEnough(1, 1, -1);
        closeSeedNotEnough();

        showJieSuoDiKuai(1);
        closeJieSuoDiKuai();
        showOrderReceiveDialog(-1);
        closeOrderReceiveDailog();
    }

    //展示拆红包
    public void showRedPackPlan()
    {
        dialog.SetActive(true);
        redPackPlan.SetActive(true);

        // GameObject.Find searches the scene by name on every call. A missing "GameManager" object
        // or a missing UnityToAndroid component ends in a null reference here.
        UnityToAndroid script = GameObject.Find("GameManager").GetComponent<UnityToAndroid>();
        script.onEventUtil("show_chaihongbao_dialog", "展示拆红包弹窗");
    }

    //关闭拆红包
    public void closeRedPackPlan()
    {
        dialog.SetActive(false);
        redPackPlan.SetActive(false);
    }

    //金币不足
    public void showGetCoin()
    {
        dialog.SetActive(true);
        get_coin.SetActive(true);
    }

    public void closeGetCoin()
    {
        dialog.SetActive(false);
        get_coin.SetActive(false);
    }


    //免费获得加速剂
    public void showGetJiasu(int getnum, int num)
    {
        // Stores the remaining video count, not the amount gained. For showGetJiasu(5, 3) the
        // panel shows "+5" with 3 left, and jiasujiNum becomes 3.
        jiasujiNum = num;
        dialog.SetActive(true);
        jiasu.SetActive(true);
        jiasuGetNumtv.text = "+" + getnum;
        jiasuNumTv.text = "每天晚上0点重置视频次数(剩余" + num + "次)";
        UnityToAndroid script = GameObject.Find("GameManager").GetComponent<UnityToAndroid>();
        script.onEventUtil("show_free_get_accelerometer_dialog", "免费获得加速剂弹窗");
    }

    public void closeGetJiasu()
    {
        dialog.SetActive(false);
        jiasu.SetActive(false);
    }

    //解锁地块弹窗

    public void showJieSuoDiKuai(int id)
    {
        unLockLandId = id;
        dialog.SetActive(true);
        jiesuodikuai.SetActive(true);
    }


    public void closeJieSuoDiKuai()
    {
        dialog.SetActive(false);
        jiesuodikuai.SetActive(false);
    }

    //加速剂不足
    public void showCoinNotEnough()
    {
        dialog.SetActive(true);
        coin_not_enough.SetActive(true);
      
    }

    public void closeCoinNotEnough()
    {
        dialog.SetActive(false);
        coin_not_enough.SetActive(false);
    }

    /// <summary>
    /// Closes like closeCoinNotEnough, then hands control to UnityToAndroid.onClickEveryDayWelfare.
    /// </summary>
    public void closeCoinNotEnoughJump()
    {
        dialog.SetActive(false);
        coin_not_enough.SetActive(false);
        UnityToAndroid script = GameObject.Find("GameManager").GetComponent<UnityToAndroid>();
        script.onClickEveryDayWelfare();
    }
    //种子不足
    public void showSeedNotEnough(int id, int buyPrice, int num)
    {
        seedId = id;
        seedBuyPrice = buyPrice;

        dialog.SetActive(true);
        // Ids 8 and 9 use the second panel with the receive button hidden, and their video count
        // is forced to -1. For showSeedNotEnough(8, 100, 2), seedVideoNum becomes -1, yet the
        // event is still sent because num is 2.
        if (id == 8 || id == 9)
        {
            seedVideoNum = -1;
            seedBtnReceive.gameObject.SetActive(false);
            seed_not_enough2.SetActive(true);
        }
        else
        {
            seedVideoNum = num;
            seedBtnReceive.gameObject.SetActive(true);
            seed_not_enough.SetActive(true);
        }

        // Only num decides whether the event goes out; the id does not.
        if (num != -1)
        {
            UnityToAndroid script = GameObject.Find("GameManager").GetComponent<UnityToAndroid>();
            script.onEventUtil("show_Insufficient_seeds_dialog", "没有种子弹窗");
        }

    }

    public void closeSeedNotEnough()
    {
        dialog.SetActive(false);
        // Both variants are turned off because the caller does not say which one is open.
        seed_not_enough.SetActive(false);
        seed_not_enough2.SetActive(false);
    }

    //使用加速剂
    public void showUseSpeedWater(int num)
    {
        dialog.SetActive(true);
        use_speed_water.SetActive(true);
        jiasujiNumTv.text = "已拥有 <color=#FF9128>" + num + "</color>";
    }

    public void closeUseSpeedWater()
    {
        dialog.SetActive(false);
        use_speed_water.SetActive(false);
    }

    //云朵加速
    public void showCloudSpeedDialog()
    {
        // The button sound plays before any check, even when the call ends in a toast.
        GameObject.Find("Music_Background").GetComponent<MusicPlayerControl>().playBtnAudio();
        int time = GameObject.Find("TitleView").GetComponent<TitleControl>().CloudSpeedTime;
        Debug.Log(cloudSpeedNum + "cloudSpeedNum" + time + "time");
        // Both uses left and an elapsed TitleControl.CloudSpeedTime are required. If both fail,
        // the used-up toast wins: count 0 with time 30 shows the used-up message.
        if (cloudSpeedNum > 0 && time <= 0)
        {
            //显示云朵加速
            if (mainActivity != null)
            {
                try
                {
                    // The panel is not opened here. The activity reports back through the listener
                    // wrapping this object, to onGetCheckCloudListResult or onError.
                    mainActivity.Call("checkCloud", new GameListenerHelper.ICallBackListener(this));
                }
                catch (System.Exception e)
                {
                    // A failed call and a missing activity both end in the same toast that onError
                    // shows.
                    onError("CloudError");
                    Debug.Log("checkCloud ERROR" + e.Message);
                }
            }
            else
            {
                onError("CloudError");
            }
        }
        else
        {
            if (cloudSpeedNum <= 0)
            {
                GameObject.FindGameObjectWithTag("toast").GetComponent<ToastManager>().CreatToast("云朵加速已用完，明天再用吧~");
            }
            else if (time > 0)
            {
                GameObject.FindGameObjectWithTag("toast").GetComponent<ToastManager>().CreatToast("稍等片刻，云朵马上就来~");
            }
        }
    }
    public void closeCloudSpeedDialog()
    {
        dialog.SetActive(false);
        cloud_speed.SetActive(false);
    }

    //仓库-物品详情
    public void showHomeWareDialog()
    {
        // This panel opens without the shared backdrop, and its close leaves the backdrop as it
        // is.
        homeWare.SetActive(true);
    }
    public void closeHomeWareDialog()
    {
        homeWare.SetActive(false);
    }

    //兑换成功
    public void showOrderSuccess(int id, int ownNum, string cashStr)
    {
        dialog.SetActive(true);
        order_success.SetActive(true);
        // The icon comes from setFruitType(id). The text names the crop for ids 1–9. Any other id,
        // including 0, falls to the default, which uses the same wording as id 1.
        ordergoods.GetComponent<WareItem>().setFruitType(id);
        shouhuotv.text = "可兑换<color=#E85740>" + cashStr + "</color> 元微信红包";
      
        switch (id)
        {
            case 1:
                duihuantv.text = "已收获<color=#E85740>" + ownNum + "</color> 个白菜";
                break;
            case 2:
                duihuantv.text = "已收获<color=#E85740>" + ownNum + "</color> 个番茄";
                break;
            case 3:
                duihuantv.text = "已收获<color=#E85740>" + ownNum + "</color> 个南瓜";
                break;
            case 4:
                duihuantv.text = "已收获<color=#E85740>" + ownNum + "</color> 个萝卜";
                break;
            case 5:
                duihuantv.text = "已收获<color=#E85740>" + ownNum + "</color> 个玉米";
                break;
            case 6:
                duihuantv.text = "已收获<color=#E85740>" + ownNum + "</color> 个茄子";
                break;
            case 7:
                duihuantv.text = "已收获<color=#E85740>" + ownNum + "</color> 个西瓜";
                break;
            case 8:
                duihuantv.text = "已收获<color=#E85740>" + ownNum + "</color> 个葡萄";
                break;
            case 9:
                duihuantv.text = "已收获<color=#E85740>" + ownNum + "</color> 个草莓";
                break;
            default:
                duihuantv.text = "已收获<color=#E85740>" + ownNum + "</color> 个白菜";
                break;
        }
    }

    public void closeOrderSuccess()
    {
        dialog.SetActive(false);
        order_success.SetActive(false);
    }

    public void showOrderFailDialog()
    {
        dialog.SetActive(true);
        order_fail.SetActive(true);
    }
    public void closeOrderFailDailog()
    {
        dialog.SetActive(false);
        order_fail.SetActive(false);
    }

    int tempOrderLevel;
    //领取红包
    public void showOrderReceiveDialog(int money)
    {
        // -1 means no real amount: the reward sound, the stored receiveMoney and the event are all
        // skipped, and 0 is displayed. showOrderReceiveDialog(3) instead plays the sound, stores 3
        // and shows "3" followed by a unit rendered at size 50.
        if (money != -1)
        {
            GameObject.Find("Music_Background").GetComponent<MusicPlayerControl>().playgetRewardAudio();
            receiveMoney = money;
            UnityToAndroid script = GameObject.Find("GameManager").GetComponent<UnityToAndroid>();
            script.onEventUtil("show_reward_redPack_" + tempOrderLevel, "获得红包" + tempOrderLevel);
        }

        dialog.SetActive(true);
        orderReceiveDialog.SetActive(true);
        if (money == -1)
        {
            money = 0;
        }
        orderRedPackMoneyTv.text = money + "<size=50>元</size>";
        // The button label depends on tempOrderLevel, and closeOrderReceiveDailog uses the same
        // check to decide on the withdraw call.
        if (tempOrderLevel == 1)
        {
            orderRedPackMoneyBtnTv.text = "前往提现";
        }
        else
        {
            orderRedPackMoneyBtnTv.text = "开心收下";
        }
        // Runs on every show, including Awake's -1 call.
        GameObject.Find("TitleView").GetComponent<TitleControl>().getHomeInfo();

    }
    int receiveMoney;
    public void closeOrderReceiveDailog()
    {
        dialog.SetActive(false);
        orderReceiveDialog.SetActive(false);
        UnityToAndroid script = GameObject.Find("GameManager").GetComponent<UnityToAndroid>();
        // The click event is sent on every close, whatever the level; only level 1 goes on to
        // onClickWithDraw(1).
        script.onEventUtil("click_withdraw_redPack_" + tempOrderLevel, "获得红包" + tempOrderLevel + "级");
        if (tempOrderLevel == 1)
        {
            script.onClickWithDraw(1);
        }
    }

    //获取物品弹窗
    public void showGetSingoGoodsDialog(int id, int type, int num)
    {
        dialog.SetActive(true);
        getGoodsDialog.SetActive(true);
        // Any exception from the WareItem calls is logged and the panel is closed again, so a
        // half-filled panel does not stay open.
        try
        {
            // Type 1 means seeds; any other type is treated as an accelerator.
            if (type == 1)
            {
                getGoodsTitle.text = "恭喜获得种子";
                goodsSprit.GetComponent<WareItem>().setSeedType(id);
            }
            else
            {
                getGoodsTitle.text = "恭喜获得加速剂";
                goodsSprit.GetComponent<WareItem>().setJsjType(id);
            }
            goodsSprit.GetComponent<WareItem>().setGoodsNum("+" + num);
        }
        catch (System.Exception e)
        {
            Debug.Log("获取物品弹窗Error" + e.Message);
            closeGetSingoGoodsDailog();
        }
    }

    public void closeGetSingoGoodsDailog()
    {
        dialog.SetActive(false);
        getGoodsDialog.SetActive(false);
    }

    //免费获得飞行宝箱
    public void showGetBox()
    {
        dialog.SetActive(true);
        get_box.SetActive(true);
        // The remaining box count is read once, at show time, from TitleControl.getBoxNum.
        int boxNum = GameObject.Find("TitleView").GetComponent<TitleControl>().getBoxNum;
        boxnum.text = "每天晚上0点重置视频次数(剩余" + boxNum + "次)";

        UnityToAndroid script = GameObject.Find("GameManager").GetComponent<UnityToAndroid>();
        script.onEventUtil("show_flyBox_dialog", "飞行宝箱弹窗");
    }
    public void closeGetBox()
    {
        dialog.SetActive(false);
        get_box.SetActive(false);
    }



    public void onGetCheckCloudListResult(GuideEntity bean)
    {
        // Status 0 opens the cloud panel and sends its event. Any other status shows the no-land
        // toast.
        if (bean.status == 0)
        {
            dialog.SetActive(true);
            cloud_speed.SetActive(true);
            UnityToAndroid script = GameObject.Find("GameManager").GetComponent<UnityToAndroid>();
            script.onEventUtil("show_cloud_speed_up_dialog", "云朵加速弹窗");
        }
        else
        {
            GameObject.FindGameObjectWithTag("toast").GetComponent<ToastManager>().CreatToast("没有土地可以加速，先去种植吧～");
        }
    }
    /// <summary>
    /// The message is ignored. Every error shows the same toast as a non-zero status.
    /// </summary>
    public void onError(string message)
    {
        GameObject.FindGameObjectWithTag("toast").GetComponent<ToastManager>().CreatToast("没有土地可以加速，先去种植吧～");
    }

}
