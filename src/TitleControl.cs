using UnityEngine;

/// <summary>
/// The title bar on TitleView: what the app last told it about the cloud and the flying box.
/// </summary>
public class TitleControl : MonoBehaviour
{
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

    /**
     * 刷新首页信息
     */
    public void getHomeInfo()
    {
        GameObject.Find("GameManager").GetComponent<UnityToAndroid>().callActivity("getHomeInfo");
    }
}
