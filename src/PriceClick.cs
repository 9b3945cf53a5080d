/*
 * While the button is held, repeatedly steps a price label up or down, with larger steps the
 * longer it is held, and keeps the value between 10 and 9990.
 */
using UnityEngine;
using System.Collections;

public class PriceClick : MonoBehaviour {
    public int nPriceUnit;
    public bool bIncrease;      // true : +, false : -
    public UILabel label;
    
    bool bTouch = false;
    int nSpeed = 0;

    void OnClick() { }
    
    void OnPress(bool pressed) {
        if(pressed) {
            bTouch = true;
            nSpeed = 0;
            // Stopping earlier loops first keeps only one stepping loop running for this button.
            StopAllCoroutines();
            StartCoroutine(crdUpdateLabel());
        }
        else bTouch = false;
    }
    
    IEnumerator crdUpdateLabel() {
        while(bTouch) {
            int nPrice = int.Parse(label.text);
            int nTemp = 0;

            // The first step happens at once on press and the rest follow every 0.1 s: steps 0-9
            // use nPriceUnit, 10-29 ten times it, and later ones a hundred times it, so with unit
            // 10 from 100 the first ten steps reach 200.
            if(nSpeed < 10) nTemp = nPriceUnit;
            else if(nSpeed < 30) nTemp = nPriceUnit * 10;
            else nTemp = nPriceUnit * 100;

            if(bIncrease) nPrice += nTemp;
            else nPrice -= nTemp;

            if(nPrice <= 10) nPrice = 10;
			else if(nPrice >= 9990) nPrice = 9990;

            label.text = nPrice.ToString();
            nSpeed++;

            yield return new WaitForSeconds(0.1f);
        }
    }
}
