/*
 * Builds a reward list popup for one concert. The first slot shows the experience value from
 * ConcertDB. Then each entry from GetConcertRewardList whose show flag is "1" gets its own slot,
 * with the icon chosen by reward type. Costume collections show the artist icon with a dress-type
 * badge. Illustrations show their icon once unlocked, or an owned-over-required counter while
 * locked. Everything else shows a plain item icon. After the list is built the panel slides in,
 * and closing slides it back and destroys the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using OwlCodeExtensions;
using System.Collections.Generic;

public class UI_Comp_RewardPreview : MonoBehaviour
{
    public GameObject MainPanel;
    public GameObject Slot_RewardItem;
    public Transform RewardListGrid;

    private float OriginalPosY;

    public void ShowRewardPreview(string a_ConcertID )
    {
        Transform t_transform;        
        UI_Comp_Public_Slot tSlot;
		// Slots are added under RewardListGrid in creation order, so the experience slot comes
		// first. localScale is reset after SetParent so the new parent does not leave the slot
		// rescaled.
		t_transform = Instantiate(Slot_RewardItem).GetComponent<Transform>();
        t_transform.SetParent(RewardListGrid);
        t_transform.localScale = Vector3.one;
        tSlot = t_transform.GetComponent<UI_Comp_Public_Slot>();

        tSlot.MainIcon.color = Color.white;
        tSlot.MainIcon.sprite = MainSystem.Instance.PublicIcon["icon_EXP"];
        // The experience slot hides the sub icon, the sub text and both bonus markers.
        tSlot.SubIcon.gameObject.SetActive( false );
        tSlot.SubText.gameObject.SetActive(false);
        tSlot.MainObject.SetActive(false);
        tSlot.SubObject.SetActive(false);

        tSlot.MainText.text = string.Format(MainSystem.Instance.StringDB[1409], MainSystem.Instance.ConcertDB[a_ConcertID]["exp"]);

        List<Dictionary<string, string>> t_RewardData = MainSystem.Instance.GetConcertRewardList(a_ConcertID, 1.0F, true);

        // Entries whose show value is anything other than "1" get no slot at all.
        for ( int i = 0; i < t_RewardData.Count; i++)
        {
            // 마스터 보너스 보여지는 보상만 노출
            if (t_RewardData[i]["show"] == "1")
            {
                t_transform = Instantiate(Slot_RewardItem).GetComponent<Transform>();
                t_transform.SetParent(RewardListGrid);
                t_transform.localScale = Vector3.one;
                tSlot = t_transform.GetComponent<UI_Comp_Public_Slot>();

                GlobalConsts.ItemTypes tRewardType = MainSystem.Instance.Get_ItemTypeStringToKey(t_RewardData[i]["reward_type"]);

                if (tRewardType == GlobalConsts.ItemTypes.TALK_COLLECTION)
                {
                    tSlot.MainIcon.color = Color.white;
                    // Costume rewards look up reward_id in CostumeDB. The main icon is the
                    // MANDRAKE_NORMAL icon for that costume's artist_id. The badge is
                    // icon_dress_{type} from PublicIcon, so a costume of type 2 uses icon_dress_2.
                    tSlot.MainIcon.sprite = MainSystem.Instance.Get_ItemIcon(GlobalConsts.ItemTypes.MANDRAKE_NORMAL, MainSystem.Instance.CostumeDB[t_RewardData[i]["reward_id"]]["artist_id"].ToInt());
                    tSlot.SubIcon.sprite = MainSystem.Instance.PublicIcon[string.Format("icon_dress_{0}", MainSystem.Instance.CostumeDB[t_RewardData[i]["reward_id"]]["type"])];
                    tSlot.SubIcon.gameObject.SetActive(true);
                    tSlot.SubText.gameObject.SetActive(false);
                }
                else if (tRewardType == GlobalConsts.ItemTypes.ILLUST)
                {
                    tSlot.SubIcon.gameObject.SetActive(false);

                    // 해금 여부
                    if (MainSystem.Instance.IsUnlockIllust(t_RewardData[i]["reward_id"]))
                    {
                        tSlot.MainIcon.sprite = MainSystem.Instance.Get_ItemIcon(tRewardType, t_RewardData[i]["reward_id"].ToInt());
                        tSlot.SubText.gameObject.SetActive(false);
                    }
                    else
                    {
                        // A locked illustration shows owned over required, for example 3/10. The
                        // owned count comes from the Illust item count and the required count from
                        // IllustDB unlock_count.
                        int tOwnCount = MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Illust].GetItemCount(t_RewardData[i]["reward_id"].ToInt());
                        int tUnlockCountAll = MainSystem.Instance.IllustDB[t_RewardData[i]["reward_id"]]["unlock_count"].ToInt();
                        tSlot.SubText.text = string.Format("{0}/{1}", tOwnCount, tUnlockCountAll);
                        tSlot.MainIcon.sprite = MainSystem.Instance.IllustIcon["i_none"];
                    }
                }
                else
                {
                    tSlot.MainIcon.color = Color.white;
                    tSlot.MainIcon.sprite = MainSystem.Instance.Get_ItemIcon(tRewardType, t_RewardData[i]["reward_id"].ToInt());
                    tSlot.SubIcon.gameObject.SetActive(false);
                    tSlot.SubText.gameObject.SetActive(false);
                }

                // The master_reward and full_party_reward flags toggle the two marker objects
                // independently of the reward type.
                tSlot.MainObject.SetActive(t_RewardData[i]["master_reward"].ToBoolean());
                tSlot.SubObject.SetActive(t_RewardData[i]["full_party_reward"].ToBoolean());

                // The name text comes from Get_ItemName with the reward count.
                tSlot.MainText.text = MainSystem.Instance.Get_ItemName(tRewardType, t_RewardData[i]["reward_id"].ToInt(), t_RewardData[i]["reward_count"].ToInt() );
            }
        }

        // Saved before the slide-in so OnClick_Close can return the panel to this position.
        OriginalPosY = MainPanel.transform.localPosition.y;

        SoundSystem.PlaySE("SE_WindowOpen");
        LeanTween.moveLocalY(MainPanel, -15f, 0.3f).setEase(LeanTweenType.easeInOutQuad);
    }

	public void OnClick_Close()
    {
        SoundSystem.PlaySE("SE_Touch");

        LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEase(LeanTweenType.easeInOutQuad).setOnComplete(OnComplete_CloseWin);
    }
    /// <summary>
    /// Runs only after the close tween has finished.
    /// </summary>
    void OnComplete_CloseWin()
    {
        Destroy(this.gameObject);
    }
}
