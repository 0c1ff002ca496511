/*
 * Animates the experience and coin icons from their local origin to TargetExp and TargetCoin over
 * 0.6 seconds, then shrinks each to zero scale on arrival. Start loads both sprites from
 * MainSystem.PublicIcon, and each icon keeps its own tween handle, so both can run at once.
 */
using UnityEngine;
using UnityEngine.UI;

using OwlDataAssetComponent;
using ClientConsts;

public class fx_Value : MonoBehaviour
{
    public GameObject TargetExp;
    public Image IconExp;
    Vector3 TargetExpPos;
    LTDescr LTid_EXP;

    public GameObject TargetCoin;
    public Image IconCoin;
    Vector3 TargetCoinPos;
    LTDescr LTid_Coin;

    void Start () {
        IconExp.sprite = MainSystem.Instance.PublicIcon["icon_EXP"];
        IconCoin.sprite = MainSystem.Instance.PublicIcon["icon_Coin"];
    }

    public void ShowExp(int a_exp)
    {
        // Position and scale are reset on each call so a repeat starts from the origin at full
        // size.
        IconExp.transform.localPosition = Vector2.zero;
        IconExp.transform.localScale = Vector2.one;

        LTid_EXP = LeanTween.move(IconExp.gameObject, TargetExp.transform, 0.6f).setEaseInOutQuad().setOnComplete(OnCompleteEXP);
    }

    void OnCompleteEXP()
    {
        IconExp.transform.localScale = Vector2.zero;
        LeanTween.cancel (LTid_EXP.uniqueId);
    }

    public void ShowCoin(Vector3 a_start, int a_coin)
    {
        IconCoin.transform.localPosition = Vector2.zero;
        IconCoin.transform.localScale = Vector2.one;

        LTid_Coin = LeanTween.move(IconCoin.gameObject, TargetCoin.transform, 0.6f).setEaseInOutQuad().setOnComplete(OnCompleteCoin);
    }

    void OnCompleteCoin()
    {
        IconCoin.transform.localScale = Vector2.zero;
        LeanTween.cancel (LTid_Coin.uniqueId);
    }
}
