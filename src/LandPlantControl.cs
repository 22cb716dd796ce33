/*
 * Handles the sow button for one land plot. With a position set, it records the plot on
 * FarmControl and asks LandDataControl to plant. On success it refreshes the land list and plot
 * data; on failure it opens the seed-shortage dialog.
 */
using UnityEngine;

public class LandPlantControl : MonoBehaviour
{
    public int position = -1;
    private LandListEvent landEvent;
    private FarmControl landFarm;
    public LandDataControl mLandData;
    void Awake()
    {
        // Both references stay null when no object named Form_land is found.
        landEvent = GameObject.Find("Form_land")?.GetComponent<LandListEvent>();
        landFarm = GameObject.Find("Form_land")?.GetComponent<FarmControl>();
    }

    /**
     * 按钮点击播种
     */
    public void onClickPlantFruit()
    {
        if (position != -1)
        {
            landFarm.setOnclickLandId = position;
            if (mLandData.setPlantFruitData(position))
            {
                Debug.Log("种植水果成功");
                //更新动画
                landEvent.updateLandList(4, position);
                mLandData.updateMyLand();
            }
            else
            {
                Debug.Log("种植水果失败 种子不足");
                //种子不足
                GameObject dialog = GameObject.Find("dialog");
                // The dialog gets the plot number counted from one, the current entity's seed
                // price and a fixed 10.
                dialog.GetComponent<DialogControl>().showSeedNotEnough(position + 1 , mLandData.getMyLandEntity.seedPrice , 10);
            }
        }
    }
}
