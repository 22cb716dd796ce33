using UnityEngine;

/// <summary>
/// On the unlock-plot panel: shows the seed that unlocking the plot gives.
/// </summary>
public class UnLockShw : MonoBehaviour
{
    public GameObject unLockSeedSprite;

    /// <summary>
    /// landId is the 1-based plot id, which is also its seed's id.
    /// </summary>
    public void setSeedTypeData(int landId)
    {
        unLockSeedSprite.GetComponent<WareItem>().setSeedType(landId);
    }
}
