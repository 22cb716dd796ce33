using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The countdown under a growing plot: shows the seconds left as hh:mm:ss and turns the plot ready
/// at 0.
/// </summary>
public class Fruit_Time : MonoBehaviour
{
    private Text timeTv;
    private LandEntity entity;
    private float countDown;

    void Awake()
    {
        timeTv = GetComponent<Text>();
    }

    /**
     * 开始倒计时
     */
    public void initTime(LandEntity en, bool isUpdate)
    {
        entity = en;
        if (isUpdate)
        {
            countDown = en.countDownSecond;
        }
        showTime();
    }

    void Update()
    {
        // Only a growing plot counts down.
        if (entity == null || entity.status != 2)
        {
            return;
        }
        countDown -= Time.deltaTime;
        if (countDown <= 0)
        {
            countDown = 0;
        }
        entity.countDownSecond = (int)countDown;
        showTime();
        if (countDown <= 0)
        {
            Debug.Log("成熟 ID" + entity.id);
            entity.status = 3;
            transform.parent.GetComponent<LandShowControl>().updateLand2(entity);
        }
    }

    private void showTime()
    {
        int s = entity.countDownSecond;
        timeTv.text = string.Format("{0:D2}:{1:D2}:{2:D2}", s / 3600, s % 3600 / 60, s % 60);
    }
}
