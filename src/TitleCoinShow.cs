using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class TitleCoinShow : MonoBehaviour
{
    public Text coinNumTv;
    // Start is called before the first frame update
    void Start()
    {
    }

    private void Update()
    {
        // Re-reads the coin total every frame, so the title never needs to be told about changes.
        coinNumTv.text = CoinNumControl.GetIns().getMyCoin().ToString();
    }
}
