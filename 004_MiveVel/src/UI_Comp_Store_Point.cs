/*
 * Builds the point-shop list from MainStore.PointShopData and buys one reward at a time. Each
 * entry names a reward item, the inventory item paid with (point_id) and the amount (point_count).
 * A tap checks the cost and shows a confirm dialog, then ajax_Item.GetItem spends the points for
 * one unit of the reward; the chosen entry is kept in m_BuyIndex between these steps. Rewards are
 * looked up first in the furniture DB and then in the item DB, with furniture icons taken from
 * MainStore.InteriorIconDeco.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using OwlCodeExtensions;

public class UI_Comp_Store_Point : MonoBehaviour
{
    public UI_Comp_Store MainStore;
    public GameObject ListPanel;
    public Transform ListContent;
    public GameObject Slot;
    public GameObject NoItem;

    ScrollRect ScrollPanel;

    /// <summary>
    /// Index into PointShopData of the entry being bought, set on tap and read by the confirm
    /// callback.
    /// </summary>
    int m_BuyIndex;

    void InitSlots()
    {
        ScrollPanel = ListPanel.GetComponent<ScrollRect>();

        // Clear Content Items
        for (int i = 0; i < ListContent.childCount; i++)
        {
            // Destroy is deferred, so the children stay in place while this loop runs.
            Destroy(ListContent.GetChild(i).gameObject);
        }
    }

    public void UpdateItemList()
    {
        Debug.Log("UpdatePointShopList");
        InitSlots();

        // Only a null PointShopData shows NoItem; an empty one shows an empty list.
        if(MainStore.PointShopData == null)
        {
            ListPanel.SetActive(false);
            NoItem.SetActive(true);
            return;
        }

        NoItem.SetActive(false);
        ListPanel.SetActive(true);

        // Entries are read as PointShopData[i], so this relies on the keys running from 0 to
        // Count-1.
        for (int i = 0; i < MainStore.PointShopData.Count; i++)
        {
            // 해당 포인트 상점 목록을 가져옵니다.
            Dictionary<string,string> PointShopCommonData = null;
            Sprite PointShopItemSprite = null;

            #region Fill in the data.
            // 가구 아이템일 경우 가구 DB에 등록되어 있는지 확인합니다.
            if(MainSystem.Instance.InteriorItemDB.ContainsKey(MainStore.PointShopData[i]["reward_id"]))
            {
                PointShopCommonData = MainSystem.Instance.InteriorItemDB[MainStore.PointShopData[i]["reward_id"]];

                // 가구 아이템 아이콘을 읽어옵니다.
                string IconDecoFileName = string.Format("I_{0}", PointShopCommonData["image"].ToUpper());
                // The key is "I_" plus the uppercased image field, e.g. image "chair01" gives
                // "I_CHAIR01", matching the uppercased sprite names stored by the main store.
                PointShopItemSprite = MainStore.InteriorIconDeco[IconDecoFileName];
            }
            // 식물박사일 경우 아이템 DB에 등록되어 있는지 확인합니다.
            else if(MainSystem.Instance.ItemDB.ContainsKey(MainStore.PointShopData[i]["reward_id"]))
            {
                // Rewards from the item DB use the shared PublicIcon set instead.
                PointShopCommonData = MainSystem.Instance.ItemDB[MainStore.PointShopData[i]["reward_id"]];
                PointShopItemSprite = MainSystem.Instance.PublicIcon[PointShopCommonData["icon"]];
            }
            #endregion

            // 가구, 식물박사 아이템 DB중 하나라도 되는 경우 포인트 상점을 표시 합니다.
            // DB에 없을 경우 무시하는 처리를 해줍니다.
            if (PointShopCommonData != null)
            {
                // A reward found in neither DB gets no slot, while later slots still take their
                // own indices as names.
                Transform Item = Instantiate(Slot).GetComponent<Transform>();
                Item.SetParent(ListContent);
                Item.name = i.ToString();
                Item.localScale = Vector3.one;

                UI_Comp_Store_Slot ItemData = Item.GetComponent<UI_Comp_Store_Slot>();
                ItemData.NormalListPanel = null;
                ItemData.PointListPanel = this;
                ItemData.DataIndex = i;

                ItemData.StoreItemIcon.sprite = PointShopItemSprite;
                // 이미지의 색상
                ItemData.StoreItemIcon.color = Color.white;
                // SetNativeSize shows each icon at its own pixel size, whatever the size of the
                // previous sprite.
                ItemData.StoreItemIcon.SetNativeSize();

                ItemData.StoreItemName.text = PointShopCommonData["name"];                        // 상품이름

                // The price icon is the point item's own icon, and the count is shown as stored.
                ItemData.PriceIcon.sprite = MainSystem.Instance.Get_ItemIcon(GlobalConsts.ItemTypes.INVENTORY, MainStore.PointShopData[i]["point_id"].ToInt());
                ItemData.PriceValue.text = MainStore.PointShopData[i]["point_count"];

                // 신규, 할인 아이템 여부
                ItemData.NewIcon.SetActive((MainStore.PointShopData[i]["new"] == "1") ? true : false);
                // An entry is marked New when its new field is "1" and Sale when its sale field is
                // "2".
                ItemData.SaleIcon.SetActive((MainStore.PointShopData[i]["sale"] == "2") ? true : false);
            }
        }

        ScrollPanel.verticalNormalizedPosition = 1f;
    }

    public void OnClick_Item(int a_index)
    {
        // Saved before the check so ConfirmBuyShopItem knows which entry was confirmed.
        m_BuyIndex = a_index;

        // 구매 가능한 포인트 인지 체크
        if(!MainSystem.Instance.Check_Cost(GlobalConsts.ItemTypes.INVENTORY, MainStore.PointShopData[m_BuyIndex]["point_id"].ToInt(), MainStore.PointShopData[m_BuyIndex]["point_count"].ToInt(), false))
        {
            // When points fall short, the message names the point item, looked up in the item DB
            // first and then the furniture DB, and the name stays empty if neither has it.
            SoundSystem.PlaySE("SE_Alert");
            string PointCurrencyName = string.Empty;
            // 포인트 상점 아이템이 가구인지 식물박사인지 확인합니다.
            if(MainSystem.Instance.ItemDB.ContainsKey(MainStore.PointShopData[m_BuyIndex]["point_id"]))
            {
                PointCurrencyName = MainSystem.Instance.ItemDB[MainStore.PointShopData[m_BuyIndex]["point_id"]]["name"];
            }
            else if(MainSystem.Instance.InteriorItemDB.ContainsKey(MainStore.PointShopData[m_BuyIndex]["point_id"]))
            {
                PointCurrencyName = MainSystem.Instance.InteriorItemDB[MainStore.PointShopData[m_BuyIndex]["point_id"]]["name"];
            }

            // ReplaceJosa adjusts the Korean particles in the formatted text to suit the inserted
            // name.
            UI_Public.m_MsgBox.ShowMsgBox(SimpleJosa.Korean.ReplaceJosa(string.Format(MainSystem.Instance.StringDB[171], PointCurrencyName)));
            return;
        }

        //구매 질문창 출력, 데이터는 아이템 이름, 스토어 이미지
        UI_Comp_Store_Slot TmpSlot = ListContent.transform.Find(a_index.ToString()).GetComponent<UI_Comp_Store_Slot>();
        SoundSystem.PlaySE("SE_Touch");
        // Name and icon come from the slot rather than the DB, so the dialog matches what the list
        // shows.
        UI_Public.m_Confirm.ShowConfirmWithSprite(string.Format(MainSystem.Instance.StringDB[122], TmpSlot.StoreItemName.text), MainSystem.Instance.StringDB[541], TmpSlot.StoreItemIcon.sprite, 1.5f, ConfirmBuyShopItem);
    }

    void ConfirmBuyShopItem(ClientConsts.Confirm result)
    {
        // 구매를 원하지 않은경우 아무것도 하지 않습니다.
        if (result == ClientConsts.Confirm.Cancel)
        {
            // Cancel needs no cleanup because the loading overlay is only shown after
            // confirmation.
            return;
        }

        // 포인트 상점 구매를 하기 위한 화폐 아이템의 아이템을 서버에서 불러옵니다.
        UI_Public.Loading(true);
        List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> Data = new List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData>();
        // One unit of the reward item is requested, and the point item id and count are passed as
        // what is spent.
        Data.Add(new SM_Share.ClientServerPacket.ShareFormat.CountableItemData(GlobalConsts.ItemTypes.INVENTORY, MainStore.PointShopData[m_BuyIndex]["reward_id"].ToInt(), 1));
        // The ajax_Item component must be on this same GameObject.
        GetComponent<ajax_Item>().GetItem(MainStore.PointShopData[m_BuyIndex]["point_id"].ToInt(), MainStore.PointShopData[m_BuyIndex]["point_count"].ToInt(), Data, ResultBuyPointShopItem);
    }

    // 아이템 사용 완료 처리
    void ResultBuyPointShopItem(bool result, List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> ResultData)
    {
        // Loading is hidden before the result is checked, so both branches leave the overlay
        // closed.
        UI_Public.Loading(false);

        if (!result)
        {
            SoundSystem.PlaySE("SE_Alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]); //서버 오류
            return;
        }

        SoundSystem.PlaySE("SE_Success");

        string RewardIconName = string.Empty;
        Sprite RewardIconSprite = null;

        // 보상 아이템이 가구인 경우 이미지 처리 분리 
        if(MainSystem.Instance.IsInteriorItem((ResultData[0].ItemId).ToString()))
        {
            // Only the first returned item is used for the popup, and the same furniture-or-item
            // split as the list decides where its icon and name come from.
            string InteriorIconTexture = string.Format("I_{0}", MainSystem.Instance.InteriorItemDB[(ResultData[0].ItemId).ToString()]["image"].ToUpper());
            RewardIconSprite = MainStore.InteriorIconDeco[InteriorIconTexture];
            RewardIconName = MainSystem.Instance.InteriorItemDB[(ResultData[0].ItemId).ToString()]["name"];
        }
        else
        {
            RewardIconSprite = MainSystem.Instance.PublicIcon[MainSystem.Instance.ItemDB[(ResultData[0].ItemId).ToString()]["icon"]];
            RewardIconName = MainSystem.Instance.ItemDB[(ResultData[0].ItemId).ToString()]["name"];
        }

        UI_Game.OpenShowImage(string.Format(MainSystem.Instance.StringDB[279], RewardIconName), RewardIconSprite, 1.5f);

        // 상점 금액 갱신
        MainStore.UpdateTopUIInvenData();

        // 가구 상점 갱신
        UI_Comp_InteriorShop CompInteriorShop = FindObjectOfType<UI_Comp_InteriorShop>();
        // The furniture shop window, when open, also refreshes its inventory counts; the point
        // list itself is not rebuilt.
        if (CompInteriorShop != null)
        {
            CompInteriorShop.UpdateInvenUI();
        }
    }

}
