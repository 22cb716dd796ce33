using UnityEngine;

/// <summary>
/// The title bar on TitleView: what the app last told it about the cloud and the flying box.
/// </summary>
public class TitleControl : MonoBehaviour
{
    AndroidJavaObject mainActivity;
    private int cloudSpeedTime; //下一朵云的秒数
    private int boxNum; //飞行宝箱剩余视频次数

    public int CloudSpeedTime
    {
        get
        {
            return cloudSpeedTime;
        }
        set
        {
            cloudSpeedTime = value;
        }
    }

    public int getBoxNum
    {
        get
        {
            return boxNum;
        }
        set
        {
            boxNum = value;
        }
    }

    private void Awake()
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        mainActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
    }

    /**
     * 刷新首页信息
     */
    public void getHomeInfo()
    {
        try
        {
            mainActivity.Call("getHomeInfo");
        }
        catch (System.Exception e)
        {
            Debug.Log("getHomeInfo ERROR" + e.Message);
        }
    }
}
