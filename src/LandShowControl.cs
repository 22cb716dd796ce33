/*
 * Shows one of five plot panels according to the land entity's status and hides the rest. The
 * status comes either from the sibling LandDataControl or from an entity passed in. Panels are
 * toggled through their CanvasGroup rather than activated or deactivated, and the growth timer is
 * initialised only for the planted state.
 */
using UnityEngine;
using UnityEngine.UI;


public class LandShowControl : MonoBehaviour
{
    public GameObject UnLockLand;
    public GameObject WaitLockLand;
    public GameObject LockLandPlant;
    public GameObject LockLandPlantReward;
    public GameObject LockLandUnPlant;
    /// <summary>
    /// This is a scratch reference overwritten by every showLand and dissmissLand call, so it holds
    /// no lasting state.
    /// </summary>
    private CanvasGroup m_CanvasGroup;
    private Fruit_Time time;
    private LandDataControl mLandData;
    private LandEntity entity;
    // Start is called before the first frame update
    void Start()
    {
        // The timer may be absent, and landType checks for null before using it.
        time = GetComponentInChildren<Fruit_Time>();
        mLandData = GetComponent<LandDataControl>();
        updateLand();
    }

    public void updateLand()
    {
        entity = mLandData.getMyLandEntity;
        if (entity != null)
        {
            Debug.Log("1农作物ID " + entity.id + " 农作物名字 " + entity.name + " 农作物状态 " + entity.status);
            landType( entity.status, entity ,true);
        }
        else
        {
            // A missing entity goes through the default branch with status -1, which shows the
            // unlocked-land panel.
            landType(-1, null, false);
        }
       
    }

    /// <summary>
    /// This variant takes the entity from the caller instead of reading LandDataControl, so the two
    /// can disagree.
    /// </summary>
    public void updateLand2(LandEntity bean)
    {
        entity = bean;
        if (entity != null)
        {
            Debug.Log("2农作物ID " + entity.id + " 农作物名字 " + entity.name + " 农作物状态 " + entity.status);
            landType(entity.status, entity, true);
        }
        else
        {
            landType(-1, null, false);
        }
    }


    /// <summary>
    /// The status mapping is: 0 shows UnLockLand, 1 shows LockLandUnPlant, 2 shows LockLandPlant, 3
    /// shows LockLandPlantReward and 4 shows WaitLockLand. Any other value falls back to
    /// UnLockLand. Each case shows one panel and hides the other four.
    /// </summary>
    public void landType(int type , LandEntity en , bool isUpdate)
    {
        switch (type)
        {
            case 0:
                showLand(UnLockLand);
                dissmissLand(WaitLockLand);
                dissmissLand(LockLandPlant);
                dissmissLand(LockLandUnPlant);
                dissmissLand(LockLandPlantReward);
                break;

            case 1:
                showLand(LockLandUnPlant);
                dissmissLand(WaitLockLand);
                dissmissLand(LockLandPlant);
                dissmissLand(UnLockLand);
                dissmissLand(LockLandPlantReward);
                break;

            case 2:
                showLand(LockLandPlant);
                dissmissLand(LockLandPlantReward);
                dissmissLand(WaitLockLand);
                dissmissLand(UnLockLand);
                dissmissLand(LockLandUnPlant);
                // Only status 2 reaches the timer, and both updateLand paths pass a non-null
                // entity here.
                if (time != null)
                    time.initTime(en,isUpdate);
                break;

            case 3:
                showLand(LockLandPlantReward);
                dissmissLand(LockLandPlant);
                dissmissLand(WaitLockLand);
                dissmissLand(UnLockLand);
                dissmissLand(LockLandUnPlant);
                break;

            case 4:
                showLand(WaitLockLand);
                dissmissLand(UnLockLand);
                dissmissLand(LockLandPlant);
                dissmissLand(LockLandUnPlant);
                dissmissLand(LockLandPlantReward);
                break;

            default:
                Debug.Log("没有地块数据");
                showLand(UnLockLand);
                dissmissLand(WaitLockLand);
                dissmissLand(LockLandPlant);
                dissmissLand(LockLandUnPlant);
                dissmissLand(LockLandPlantReward);
                break;
        }
          
    }
    /**
       * 显示地块
       */
    private void showLand(GameObject obj)
    {
        // Every panel must carry a CanvasGroup. Alpha, interactable and blocksRaycasts together
        // make it visible and clickable.
        m_CanvasGroup = obj.GetComponent<CanvasGroup>();
        m_CanvasGroup.alpha = 1;
        m_CanvasGroup.interactable = true;
        m_CanvasGroup.blocksRaycasts = true;
    }


    /**
     * 消失地块
     */
    private void dissmissLand(GameObject obj)
    {
        // A hidden panel stays active, so its scripts keep running while it is invisible and
        // ignores input.
        m_CanvasGroup = obj.GetComponent<CanvasGroup>();
        m_CanvasGroup.alpha = 0;
        m_CanvasGroup.interactable = false;
        m_CanvasGroup.blocksRaycasts = false;
    }
}
