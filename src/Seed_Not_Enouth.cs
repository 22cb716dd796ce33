/*
 * Fills the seed-shortage dialog from DialogControl once per enable: the price, the remaining
 * video count and the seed icon. If setting the icon throws, it logs the error and closes the
 * dialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class Seed_Not_Enouth : MonoBehaviour
{
    public Text videoBuySeedPriceTv;
    public Text videoBuySeedNumTv;
    public GameObject seedNoSprite;
    /// <summary>
    /// This flag makes the refresh run in the first Update after each OnEnable instead of every
    /// frame.
    /// </summary>
    private bool isShowDialogSuccess;
    private void OnEnable()
    {
        isShowDialogSuccess = true;
    }

    void Update()
    {
        if (isShowDialogSuccess)
        {
            videoBuySeedPriceTv.text = GameObject.Find("dialog").GetComponent<DialogControl>().SeedBuyPrice.ToString();

            if (videoBuySeedNumTv != null)
            {
                // A negative video count clears the label; zero or more is shown inside the reset
                // notice.
                if (GameObject.Find("dialog").GetComponent<DialogControl>().SeedVideoNum >= 0)
                {
                    videoBuySeedNumTv.text = "每天晚上0点重置视频次数(剩余" + GameObject.Find("dialog").GetComponent<DialogControl>().SeedVideoNum + "次)";
                }
                else
                {
                    videoBuySeedNumTv.text = "";
                }
            }
            try
            {
                seedNoSprite.GetComponent<WareItem>().setSeedType(GameObject.Find("dialog").GetComponent<DialogControl>().SeedId);
            }
            catch (System.Exception e)
            {
                Debug.Log("种子不足弹窗Error" + e.Message);
                GameObject.Find("dialog").GetComponent<DialogControl>().closeSeedNotEnough();
            }
            // The flag is cleared even after the dialog was closed, so a retry needs the object
            // enabled again.
            isShowDialogSuccess = false;
        }

    }
}
