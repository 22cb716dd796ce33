/*
 * Handles the unlock button for one plot and shows its unlock price. A successful unlock through
 * LandDataControl refreshes the land list and plot data; a refusal opens the coin-shortage dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class LandUnLockControl : MonoBehaviour
{
    public int position = -1;
    public  Text unLockPriceTv;
    private LandListEvent landEvent;
    private FarmControl landFarm;
    public LandDataControl mLandData;
    void Awake()
    {
        landEvent = GameObject.Find("Form_land")?.GetComponent<LandListEvent>();
        landFarm = GameObject.Find("Form_land")?.GetComponent<FarmControl>();
    }

    /**
     * 土地解锁价格
     */
    private void Start()
    {
        // The price label is filled once, and only if position was assigned before Start runs.
        if (position != -1)
        {
            unLockPriceTv.text = mLandData.getMyLandEntity.unlockPrice.ToString();
        }
    }


    public void onClickUnLockPlant()
    {
        if (position != -1)
        {
            // The plot is recorded as last clicked before the unlock attempt, so it is set even
            // when the unlock fails.
            landFarm.setOnclickLandId = position;
            if (mLandData.setLockLandData(position))
            {
                Debug.Log("解锁成功");
                landEvent.updateLandList(1 ,position);
                mLandData.updateMyLand();
               
            }
            else
            {
                Debug.Log("解锁失败 弹出金币不足弹窗");
                GameObject dialog = GameObject.Find("dialog");
                dialog.GetComponent<DialogControl>().showCoinNotEnough();
            }
        }
    }
}
