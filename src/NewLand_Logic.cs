/*
 * Framework entity logic for a land plot. Most lifecycle overrides only forward to the base class.
 * OnInit places the plot at a fixed local position chosen by the framework entity id, and OnInit
 * and OnShow both log the LandEntity supplied as user data.
 */
using UnityEngine;
using UnityGameFramework.Runtime;
using DG.Tweening;
using GameFramework.Event;

public class NewLand_Logic : EntityLogic
{
    protected override void InternalSetVisible(bool visible)
    {
        base.InternalSetVisible(visible);
    }
    protected override void OnAttached(EntityLogic childEntity, Transform parentTransform, object userData)
    {
        base.OnAttached(childEntity, parentTransform, userData);
    }
    protected override void OnAttachTo(EntityLogic parentEntity, Transform parentTransform, object userData)
    {
        base.OnAttachTo(parentEntity, parentTransform, userData);
    }
    protected override void OnDetached(EntityLogic childEntity, object userData)
    {
        base.OnDetached(childEntity, userData);
    }
    protected override void OnDetachFrom(EntityLogic parentEntity, object userData)
    {
        base.OnDetachFrom(parentEntity, userData);
    }
    protected override void OnHide(bool isShutdown, object userData)
    {
        base.OnHide(isShutdown, userData);
    }
    protected override void OnInit(object userData)
    {
        base.OnInit(userData);
        // User data must be a LandEntity; with any other type the cast yields null and the log
        // line fails on landEntity.id.
        LandEntity landEntity = userData as LandEntity;
        Log.Info("土地初始化：" + landEntity.id);
        // Placement uses the framework Entity.Id, not landEntity.id. Ids 0 to 8 sit in three
        // columns at x 0, 110 and 220. For example, id 4 goes to (110, 210) and id 6 to (220,
        // 100). Any other id keeps its current position.
        switch (Entity.Id)
        {
            case 0:
                transform.localPosition = new Vector3(0f, 100f, 0f);
                break;
            case 1:
                transform.localPosition = new Vector3(110f, 110f, 0f);
                break;
            case 2:
                transform.localPosition = new Vector3(0f, 210f, 0f);
                break;
            case 3:
                transform.localPosition = new Vector3(0f, 310f, 0f);
                break;
            case 4:
                transform.localPosition = new Vector3(110f, 210f, 0f);
                break;
            case 5:
                transform.localPosition = new Vector3(110f, 310f, 0f);
                break;
            case 6:
                transform.localPosition = new Vector3(220f, 100f, 0f);
                break;
            case 7:
                transform.localPosition = new Vector3(220f, 210f, 0f);
                break;
            case 8:
                transform.localPosition = new Vector3(220f, 310f, 0f);
                break;
        }
    }
    protected override void OnRecycle()
    {
        base.OnRecycle();
    }
    protected override void OnShow(object userData)
    {
        base.OnShow(userData);
        // The same LandEntity requirement as in OnInit applies to the show user data.
        LandEntity landEntity = userData as LandEntity;
        Log.Info("土地显示：" + landEntity.id);
    }
    protected override void OnUpdate(float elapseSeconds, float realElapseSeconds)
    {
        base.OnUpdate(elapseSeconds, realElapseSeconds);
    }
}
