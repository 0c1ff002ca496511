/*
 * Shows one pot's effect after a delay and reports back. ShowFx runs a LeanTween value tween
 * lasting DelayTime whose completion activates the object and plays HarvestAudioClip.
 * OnCompleteAnimation calls the handler and hides the object, and OnDisable cancels the tween and
 * clears the per-run fields.
 */
using UnityEngine;
using UnityEngine.UI;

using Spine.Unity;
using ClientConsts;

public class fx_ArtistSlot : MonoBehaviour
{
    public delegate void delegate_ResultHandler();
    delegate_ResultHandler m_ResultHandler;

    public SkeletonGraphic SkelsArtists;
    public GameObject NewIcon;
    public Image GemIcon;
    public float DelayTime;
    public AudioClip HarvestAudioClip;
    LTDescr Ltd;

    public void ShowFx(delegate_ResultHandler a_ResultHandler)
    {
        m_ResultHandler = a_ResultHandler;

        Ltd = LeanTween.value(0, 1, DelayTime).setOnComplete(EnableFxArtist);
    }

    void EnableFxArtist()
    {
        gameObject.SetActive(true);

        if (HarvestAudioClip != null) {
            SoundSystem.PlayHarvest(HarvestAudioClip);
        }
    }

    void OnDisable()
    {
        if (Ltd != null) {
            LeanTween.cancel(Ltd.uniqueId);
        }
        Ltd = null;
        HarvestAudioClip = null;
        DelayTime = 0f;
    }

    void OnCompleteAnimation()
    {
        // The handler is called without a null check, so ShowFx must have run first.
        m_ResultHandler();
        gameObject.SetActive(false);
    }
}
