/*
 * Plays the touch effect where a finger first lands: touch 0's screen position is scaled into the
 * panel's size, and the effect gets a random extra rotation and restarts.
 */
using UnityEngine;
using Spine;
using Spine.Unity;

public class TouchFxManager : MonoBehaviour
{
    public SkeletonGraphic TouchSpin;

    RectTransform Panel_rt;
    float FixW;
    float FixH;

    void Awake()
    {
        Panel_rt = GetComponent<RectTransform> ();
    }

    void Update()
    {
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);

            if (touch.phase == TouchPhase.Began) {
                // Example: a panel 1080 wide on a 2160-pixel-wide screen gives FixW 0.5, so a
                // touch at x 800 is placed at 400.
                FixW = Panel_rt.sizeDelta.x / Screen.width;
                FixH = Panel_rt.sizeDelta.y / Screen.height;

                TouchSpin.transform.Rotate (new Vector3 (0, 0, UnityEngine.Random.Range(0, 360)));
                TouchSpin.transform.localPosition = new Vector3 (touch.position.x * FixW, touch.position.y * FixH, 0);
                TouchSpin.Initialize (true);
            }
        }
    }
}
