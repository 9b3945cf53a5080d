/*
 * Draws shop data into one of six fixed item slots chosen by a one-based order number.
 */
using UnityEngine;

public class ShopMake : MonoBehaviour {
    public GameObject item1;
    public GameObject item2;
    public GameObject item3;
    public GameObject item4;
    public GameObject item5;
    public GameObject item6;
    ShopViewInfo view;

    /// <summary>
    /// nOrder 1 to 6 picks item1 to item6, and the chosen view receives the info before draw is
    /// called.
    /// </summary>
    public void drawShop(int nOrder, ShopInfo info) {
        if(nOrder == 1) view = item1.GetComponent<ShopViewInfo>();
        else if(nOrder == 2) view = item2.GetComponent<ShopViewInfo>();
        else if(nOrder == 3) view = item3.GetComponent<ShopViewInfo>();
        else if(nOrder == 4) view = item4.GetComponent<ShopViewInfo>();
        else if(nOrder == 5) view = item5.GetComponent<ShopViewInfo>();
        else if(nOrder == 6) view = item6.GetComponent<ShopViewInfo>();
        view._info = info;
        view.draw();
    }
}
