using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The order list on OrderView: one fruit count a plot.
/// </summary>
public class OrderControl : MonoBehaviour
{
    public Text[] fruitNumTv;

    /// <summary>
    /// id is the 0-based plot slot.
    /// </summary>
    public void editHomeList(int id)
    {
        fruitNumTv[id].text = LandListDataControl.GetIns().getLandData(id).fruitNum.ToString();
    }
}
