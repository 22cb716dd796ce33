using UnityEngine;
using UnityGameFramework.Runtime;
using DG.Tweening;
using GameFramework.Event;

public class LandType : MonoBehaviour
{
    private void Start()
    {
        // Subscribed with no matching unsubscribe in this class.
        EventManager.EventUpdateLand += UpdateLand;
    }

    private void Update()
    {
    }
    public void UpdateLand()
    {
        Log.Info("更新土地样式");
    }
}
