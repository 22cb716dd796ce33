/*
 * Subscribes UpdateLand to EventManager.EventUpdateLand in Start and removes it in OnDestroy. The
 * handler only logs.
 */
using UnityEngine;
using UnityGameFramework.Runtime;
using DG.Tweening;
using GameFramework.Event;

public class LandType : MonoBehaviour
{
    private void Start()
    {
        EventManager.EventUpdateLand += UpdateLand;
    }

    private void OnDestroy()
    {
        EventManager.EventUpdateLand -= UpdateLand;
    }

    private void Update()
    {
    }
    public void UpdateLand()
    {
        Log.Info("更新土地样式");
    }
}
