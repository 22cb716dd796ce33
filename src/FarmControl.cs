using UnityEngine;

/// <summary>
/// Sits on Form_land and remembers which plot was clicked last.
/// </summary>
public class FarmControl : MonoBehaviour
{
    private int onclickLandId;

    public int setOnclickLandId
    {
        get
        {
            return onclickLandId;
        }
        set
        {
            onclickLandId = value;
        }
    }
}
