/*
 * Builds one seed slot per artist row of a single subtitle group and routes slot clicks back, by
 * index, to the handler given in InitData.
 */
using UnityEngine;
using System.Collections.Generic;



public class UI_Comp_InvenSeed_ContentGroup : MonoBehaviour
{
    public delegate void delegate_ResultHandler(Dictionary<string, string> arg_Data);

    delegate_ResultHandler m_ResultHandler;

    public GameObject GenSlot;

    List<Dictionary<string, string>> m_ArtistListData;

    /// <summary>
    /// Called once on a freshly instantiated group, since it adds slots without clearing existing
    /// children. Each slot's overlays depend on state: a mastered artist hides the blind, gray,
    /// white and price parts; an enabled seed shows progress; any other seed shows the gray cover,
    /// white icon and price.
    /// </summary>
    public void InitData(List<Dictionary<string,string>> a_ArtistListData, delegate_ResultHandler a_ResultHandler)
    {
        m_ResultHandler = a_ResultHandler;

        m_ArtistListData = a_ArtistListData;

        for (int i = 0; i < m_ArtistListData.Count; i++)
        {
            Transform slot = GameObject.Instantiate(GenSlot).GetComponent<Transform>();
            slot.SetParent(this.transform);
            slot.name = string.Format("{0}", i);
            slot.localScale = Vector3.one;

            UI_Comp_InvenSeed_Slot TempSlot = slot.GetComponent<UI_Comp_InvenSeed_Slot>();


            TempSlot.ContentPanel = this;
            // DataIndex equals the row's list index, and OnClick_Item uses it to look the row back
            // up.
            TempSlot.DataIndex = i;

            TempSlot.ItemBG.sprite = MainSystem.Instance.PublicIcon[m_ArtistListData[i]["back_icon"]];
            TempSlot.ItemIcon.sprite = MainSystem.Instance.ArtistIcon[m_ArtistListData[i]["icon"]];

            // The pot icon marks seeds already planted in some pot.
            TempSlot.IconPot.SetActive((MainSystem.Instance.GetPotSeedIDCount(m_ArtistListData[i]["seed_id"]) > 0) ? true : false);

            TempSlot.ItemGemName.text = string.Format("{0}", m_ArtistListData[i]["name"]);

            if (MainSystem.Instance.CheckArtistMaster(m_ArtistListData[i]["id"]))
            {
                TempSlot.ItemIcon.color = Color.white;

                TempSlot.Blind.SetActive(false);
                TempSlot.GraySlot.SetActive(false);
                TempSlot.IconWhite.SetActive(false);
                TempSlot.PriceSlot.SetActive(false);
            }
            else
            {
                if (MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Seed].IsEnable(m_ArtistListData[i]["seed_id"].ToInt()))
                {
                    TempSlot.IconLock.SetActive(false);

                    float rate = MainSystem.Instance.GetArtistProgressRate(m_ArtistListData[i]["id"]);
                    // The rate is floored to a whole percent; for example, 0.456 shows "45%" with
                    // a bar fill of 0.456.
                    TempSlot.RateText.text = string.Format("{0}%", Mathf.FloorToInt(rate * 100));
                    TempSlot.RateBar.fillAmount = rate;

                    TempSlot.GraySlot.SetActive(false);
                    TempSlot.IconWhite.SetActive(false);
                    TempSlot.PriceSlot.SetActive(false);
                }
                else
                {
                    TempSlot.RateUI.SetActive(false);

                    TempSlot.GraySlot.SetActive(true);
                    TempSlot.IconWhite.SetActive(true);

                    TempSlot.PriceIcon.sprite = MainSystem.Instance.Get_SpriteCurrency(MainSystem.Instance.Get_CurrencyType(m_ArtistListData[i]["price_type"]));
                    TempSlot.PriceText.text = m_ArtistListData[i]["price"];
                }
            }

            // The star appears only for mastered artists.
            TempSlot.IconStar.SetActive(MainSystem.Instance.CheckArtistMaster(m_ArtistListData[i]["id"]));
        }
    }

    /// <summary>
    /// Passes the stored artist row to the handler, which is the panel's OnClick_Item in ShowList.
    /// </summary>
    public void OnClick_Item(int a_index)
    {
        m_ResultHandler(m_ArtistListData[a_index]);
    }
}
