/*
 * Fills one subtitle group of the artist list with one slot per artist record and handles the
 * clicks those slots pass back by index. InitData keeps the list it is given, so OnClick_Slot can
 * find the same record from a slot's DataIndex.
 */
using UnityEngine;
using System.Collections.Generic;

using ClientConsts;
using OwlCodeExtensions;


public class UI_Comp_CollectionArtist_ContentGroup : MonoBehaviour
{
    public GameObject GenSlot;

    private List<Dictionary<string, string>> m_ListData;

    /// <summary>
    /// Each slot gets one of three looks. Mastered or AllContent shows the plain icon; an item
    /// count above zero shows the progress bar; otherwise the slot is grayed and its rate UI
    /// hidden. The star follows only the master check, even under AllContent.
    /// </summary>
    public void InitData(List<Dictionary<string, string>> a_ArtistListData)
    {
        this.m_ListData = a_ArtistListData;
        for (int i = 0; i < this.m_ListData.Count; i++)
        {
            Transform TempTr = Instantiate(this.GenSlot).GetComponent<Transform>();

            TempTr.SetParent(this.transform);

            TempTr.name = string.Format("{0}", i);
            TempTr.localScale = Vector3.one;

            UI_Comp_CollectionArtist_Slot TempSlot = TempTr.GetComponent<UI_Comp_CollectionArtist_Slot>();

            TempSlot.ContentPanel = this;
            TempSlot.DataIndex = i;

            TempSlot.ItemBG.sprite = MainSystem.Instance.PublicIcon[this.m_ListData[i]["back_icon"]];
            TempSlot.ItemIcon.sprite = MainSystem.Instance.ArtistIcon[m_ListData[i]["icon"]];

            TempSlot.ItemName.text = m_ListData[i]["name"];

            if (MainSystem.Instance.CheckArtistMaster(m_ListData[i]["id"]) ||  MainSystem.Instance.AllContent)
            {
                TempSlot.ItemIcon.color = Color.white;
                TempSlot.ItemIconBlind.SetActive(false);
                TempSlot.GraySlot.SetActive(false);
                TempSlot.IconWhite.SetActive(false);
            }
            else if (MainSystem.Instance.DataList_SlotType[GameData.Artist].GetItemCount(m_ListData[i]["id"].ToInt()) > 0)
            {
                TempSlot.IconLock.SetActive(false);

                float rate = MainSystem.Instance.GetArtistProgressRate(this.m_ListData[i]["id"]);

                // The percentage is rounded down, so a rate of 0.456 shows "45%" while the bar
                // fills to 0.456.
                TempSlot.RateText.text = string.Format("{0}%", Mathf.FloorToInt(rate * 100));
                TempSlot.RateBar.fillAmount = rate;
                TempSlot.GraySlot.SetActive(false);
                TempSlot.IconWhite.SetActive(false);
            }
            else
            {
                TempSlot.RateUI.SetActive(false);
                TempSlot.GraySlot.SetActive(true);
                TempSlot.IconWhite.SetActive(true);
            }

            TempSlot.IconStar.SetActive(MainSystem.Instance.CheckArtistMaster(m_ListData[i]["id"]));
        }
    }

    /// <summary>
    /// a_index is the slot's position in m_ListData as set in InitData. The artist info opens only
    /// for an item count above zero or under AllContent; otherwise the alert sound and a StringDB
    /// message are shown.
    /// </summary>
    public void OnClick_Slot(int a_index)
    {
        if ( MainSystem.Instance.DataList_SlotType[GameData.Artist].GetItemCount(m_ListData[a_index]["id"].ToInt()) > 0
            || MainSystem.Instance.AllContent)
        {
            SoundSystem.PlaySE("SE_Touch");
            UI_Game.OpenArtistInfo(ArtistInfoType.ArtistInfo, m_ListData[a_index]["id"]);
        }
        else
        {
            SoundSystem.PlaySE("SE_Alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[267]);
        }
    }
}
