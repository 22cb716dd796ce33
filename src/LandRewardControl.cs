/*
 * Handles the harvest button for one plot and keeps a local fruit count. It seeds the count from
 * the land entity at Start and increments it after each successful harvest reported by
 * LandDataControl.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LandRewardControl : MonoBehaviour
{
    public int position = -1;
    public GameObject getFruit;
    public LandDataControl mLandData;
    private int fruitNum;
    private FarmControl landFarm;
    private void Awake()
    {
        landFarm = GameObject.Find("Form_land")?.GetComponent<FarmControl>();
    }

    /**
     * 开始的时候更新果树数量
     */
    private void Start()
    {
        updateFruitNum();
    }

    /**
     *  获取果树数量
     */
    public int getFruitNum
    {
        get
        {
            return fruitNum;
        }
    }
    /**
     *  更新果树数量
     */
    public void updateFruitNum()
    {
        if (position != -1)
        {
            // The count is read only when a position was assigned; otherwise it keeps its previous
            // value, which starts at 0.
            fruitNum = mLandData.getMyLandEntity.fruitNum;
        }
    }

    /**
     * 按钮收获点击
     */
    public void onClickRewardFruit()
    {
        if (position != -1)
        {
            landFarm.setOnclickLandId = position;
            if (mLandData.setRewardFruitData(position))
            {
                // The count is bumped locally instead of re-read, so it can differ from
                // entity.fruitNum until updateFruitNum runs again.
                fruitNum++;
                Debug.Log("收获水果成功 ID" + position  + "数量:" + fruitNum);
                getFruit.SetActive(true);
                //收获
            }
            else
            {
                Debug.Log("收获水果失败");
            }
        }
    }
}
