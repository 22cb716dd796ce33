/*
 * Receives land actions and forwards each to the Android activity as a land id and type. For some
 * actions it also asks GameManager's UnityToAndroid for a card or updates OrderView's
 * OrderControl.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LandListEvent : MonoBehaviour
{

    AndroidJavaObject mainActivity;
    private void Awake()
    {
        
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // Fetched once here so that every syncServiceData call can use it.
        mainActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        
    }
    public void onClickTest()
    {

    }
    /// <summary>
    /// Action -2 only requests a card, and any action other than -2, 1, 3 and 4 does nothing.
    /// Actions 1, 4 and 3 sync with types 1, 2 and 3 after adding one to id, while getCard and
    /// editHomeList receive id unchanged.
    /// </summary>
    public void updateLandList(int action, int id)
    {

        if (action == -2)
        {
            GameObject.Find("GameManager").GetComponent<UnityToAndroid>().getCard(id);
        }
        switch (action)
        {
            case 1:
                syncServiceData(id+1, 1);
                break;
            case 4:
                syncServiceData(id+1, 2);
                GameObject.Find("GameManager").GetComponent<UnityToAndroid>().getCard(id);

                break;
            case 3:
                syncServiceData(id+1, 3);

               
                GameObject.Find("GameManager").GetComponent<UnityToAndroid>().getCard(id);
                GameObject.Find("OrderView").GetComponent<OrderControl>().editHomeList(id);
                break;
        }



    }
    /// <summary>
    /// Waits one frame, then sends updateLand to this object and its children; no receiver is
    /// required to handle it.
    /// </summary>
    IEnumerator updateLandList2(int id, int type)
    {
        yield return null;
        transform.BroadcastMessage("updateLand" ,SendMessageOptions.DontRequireReceiver);
        
       


    }


    private void syncServiceData(int id,int type)
    {
        // A failing Java call, or a null mainActivity, is logged and swallowed so the caller keeps
        // running.
        try
        {
            Debug.Log("同步解锁地块/种植种子/收获果实ID" + id + "TYPE"+type);
            mainActivity.Call("getUnlockLandNew", id, type);
        }
        catch (System.Exception e)
        {
            Debug.Log("getUnlockLand ERROR" + e.Message);
        }



    }




}
