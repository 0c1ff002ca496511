/*
 * Plays a one-shot Spine sprinkler animation on a panel and then calls the handler it was given. A
 * skip is allowed after 0.5 seconds and the effect ends by itself at 1.9 seconds. Both the skip
 * and the timer go through OnCompleteFx.
 */
using Spine.Unity;
using UnityEngine;

public class UI_Comp_FlowerFx : MonoBehaviour
{
    public delegate void delegate_ResultHandler();

    /// <summary>
    /// Each ShowWaterCanFx call replaces the handler, and OnCompleteFx calls it without a null
    /// check.
    /// </summary>
    delegate_ResultHandler m_ResultHandler;

    public SkeletonDataAsset NormalFxSDA;
    public SkeletonDataAsset CashItemFxSDA;

    public GameObject FxPanel;
    public SkeletonGraphic SprinklerSpine;

    bool isSkip = false;
    public void ShowWaterCanFx(int a_Type, delegate_ResultHandler a_ResultHandler)
    {
        m_ResultHandler = a_ResultHandler;

        // Type 1 uses the normal asset; any other value uses the cash item asset.
        SprinklerSpine.skeletonDataAsset = (a_Type == 1) ? NormalFxSDA : CashItemFxSDA;
        SprinklerSpine.initialSkinName = "default";
        SprinklerSpine.startingAnimation = "animation";
        SprinklerSpine.startingLoop = false;
        // The skeleton is rebuilt so the newly set asset, skin and animation take effect.
        SprinklerSpine.Initialize(true);
        FxPanel.SetActive(true);

        SoundSystem.PlaySE("SE_Fortune", false);

        Invoke("SkipEnaable", 0.5f);
        Invoke("OnCompleteFx", 1.9f);
    }


    void SkipEnaable()
    {
        CancelInvoke("SkipEnaable");
        isSkip = true;
    }

    public void OnClick_Skip()
    {
        if (isSkip)
        {
            OnCompleteFx();
        }
    }

    void OnCompleteFx()
    {
        // Cancelling the pending timer keeps a skip from running the handler a second time, and
        // clearing isSkip locks out skips until the next play enables them again.
        CancelInvoke("OnCompleteFx");
        isSkip = false;
        FxPanel.SetActive(false);
        m_ResultHandler();
    }

}
