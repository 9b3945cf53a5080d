/*
 * Blinks the target sprite by flipping its alpha between 0 and 1 every 0.5 seconds. On the first
 * press it shows the login object and disables itself.
 */
using UnityEngine;

/// <summary>
/// 타이틀 화면 출력
/// </summary>
public class TouchTouch : MonoBehaviour {

    public UISprite target;
    public GameObject obj_Login;

    private float fTime;

    private void Start()
    {
        fTime = 0.0f;
    }

    private void Update()
    {
        fTime += Time.deltaTime;
        if (fTime >= 0.5f)
        {
            // Any alpha other than exactly 1 becomes 1, so a starting value of 0.5 turns into full
            // opacity.
            if(target.alpha == 1)
            {
                target.alpha = 0;
            }

            else
            {
                target.alpha = 1;
            }

            // The timer resets to 0 rather than subtracting 0.5, so any overshoot beyond 0.5
            // seconds is dropped.
            fTime = 0.0f;
        }
    }

    void OnPress(bool press)
    {
        if (press)
        {
            obj_Login.SetActive(true);
            this.gameObject.SetActive(false);
        }
    }
}
