using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An item's icon and count. The sprites are indexed by 1-based item id, so an unknown id throws.
/// </summary>
public class WareItem : MonoBehaviour
{
    public Image goodsImage;
    public Text goodsNumTv;
    public Sprite[] seedSprites;
    public Sprite[] fruitSprites;
    public Sprite[] jsjSprites; //加速剂

    public void setSeedType(int id)
    {
        goodsImage.sprite = seedSprites[id - 1];
    }

    public void setFruitType(int id)
    {
        goodsImage.sprite = fruitSprites[id - 1];
    }

    public void setJsjType(int id)
    {
        goodsImage.sprite = jsjSprites[id - 1];
    }

    public void setGoodsNum(string num)
    {
        goodsNumTv.text = num;
    }
}
