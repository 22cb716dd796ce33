/*
 * On each enable, passes the dialog's UnLockLandId to UnLockShw, and any exception is only logged.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnLockGoods : MonoBehaviour
{
    void OnEnable()
    {
		try
		{
            GetComponent<UnLockShw>().setSeedTypeData(GameObject.Find("dialog").GetComponent<DialogControl>().UnLockLandId);
        }catch (System.Exception e)
		{
            Debug.Log("解锁地块弹窗Error" + e.Message);
		}

    }
}
