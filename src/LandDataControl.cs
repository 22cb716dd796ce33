using UnityEngine;

/// <summary>
/// The data side of one plot: reads its entry from LandListDataControl and changes it when the
/// plot is unlocked, planted or harvested.
/// </summary>
public class LandDataControl : MonoBehaviour
{
    public int position = -1;

    /// <summary>
    /// Null while the plot is unassigned.
    /// </summary>
    public LandEntity getMyLandEntity
    {
        get
        {
            if (position == -1)
            {
                return null;
            }
            return LandListDataControl.GetIns().getLandData(position);
        }
    }

    /**
     * 解锁土地 金币足够时扣除金币
     */
    public bool setLockLandData(int p)
    {
        LandEntity entity = LandListDataControl.GetIns().getLandData(p);
        if (CoinNumControl.GetIns().getMyCoin() >= entity.unlockPrice)
        {
            CoinNumControl.GetIns().addMyCoin(-entity.unlockPrice);
            entity.status = 1;
            return true;
        }
        return false;
    }

    /**
     * 种植 消耗一颗种子开始倒计时
     */
    public bool setPlantFruitData(int p)
    {
        LandEntity entity = LandListDataControl.GetIns().getLandData(p);
        if (entity.seedNum > 0)
        {
            entity.seedNum--;
            entity.status = 2;
            entity.countDownSecond = entity.second;
            return true;
        }
        return false;
    }

    /**
     * 收获 果实加一 获得金币
     */
    public bool setRewardFruitData(int p)
    {
        LandEntity entity = LandListDataControl.GetIns().getLandData(p);
        if (entity.status == 3)
        {
            entity.fruitNum++;
            CoinNumControl.GetIns().addMyCoin(entity.profit);
            entity.status = 1;
            Debug.Log("收获 ID" + entity.id + "金币+" + entity.profit);
            GameObject.Find("Form_land").GetComponent<LandListEvent>().updateLandList(3, p);
            updateMyLand();
            return true;
        }
        return false;
    }

    public void updateMyLand()
    {
        GetComponent<LandShowControl>().updateLand();
        EventManager.EventUpdateLand?.Invoke();
    }
}
