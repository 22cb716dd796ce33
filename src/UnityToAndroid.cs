using UnityEngine;

/// <summary>
/// Sits on GameManager and passes the game's calls on to the Android activity. Java call failures
/// are logged and swallowed, as in LandListEvent.
/// </summary>
public class UnityToAndroid : MonoBehaviour
{
    AndroidJavaObject mainActivity;
    private void Awake()
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        mainActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
    }

    public void getCard(int id)
    {
        callActivity("getCard", id);
    }

    public void onEventUtil(string eventId, string eventName)
    {
        callActivity("onEventUtil", eventId, eventName);
    }

    //每日福利
    public void onClickEveryDayWelfare()
    {
        callActivity("onClickEveryDayWelfare");
    }

    //提现
    public void onClickWithDraw(int type)
    {
        callActivity("onClickWithDraw", type);
    }

    public void callActivity(string methodName, params object[] args)
    {
        try
        {
            mainActivity.Call(methodName, args);
        }
        catch (System.Exception e)
        {
            Debug.Log(methodName + " ERROR" + e.Message);
        }
    }
}
