/*
 * Builds the scrollable slot list for a normal store category from
 * MainStore.StoreItemList[NowCategory] and MainStore.StoreData, and passes a tapped slot's product
 * and icon back to MainStore.OnClick_Item. Each slot is named after its index in the category list
 * and keeps that index in DataIndex, which is how OnClick_Item finds both the product and the slot
 * again.
 */
using UnityEngine;
using UnityEngine.UI;
using OwlCodeExtensions;

public class UI_Comp_Store_Normal : MonoBehaviour
{
    public UI_Comp_Store MainStore;
    public GameObject ListPanel;
    public Transform ListContent;
    public GameObject Slot;
    public GameObject NoItem;

    ScrollRect ScrollPanel;

    void InitSlots()
    {
        ScrollPanel = ListPanel.GetComponent<ScrollRect>();

        // Clear Content Items
        for (int i = 0; i < ListContent.childCount; i++)
        {
            // Destroy is deferred to the end of the frame, so children stay in place and this
            // forward loop over childCount reaches every old slot.
            Destroy(ListContent.GetChild(i).gameObject);
        }
    }

    public void UpdateItemList()
    {
        InitSlots();

        // 구매 가능한 아이템이 없을 경우 하단에 안내 메시지를 보여줍니다.
        if (MainStore.StoreItemList[MainStore.NowCategory].Count == 0)
        {
            // An empty category shows the NoItem notice instead of the list.
            ListPanel.SetActive(false);
            NoItem.SetActive(true);
            return;
        }

        NoItem.SetActive(false);
        ListPanel.SetActive(true);

        for (int i = 0; i < MainStore.StoreItemList[MainStore.NowCategory].Count; i++)
        {
            // 상품 번호
            string ItemID = MainStore.StoreItemList[MainStore.NowCategory][i].display_title;

            // A product whose display_title has no entry in StoreData gets no slot, and a message
            // box is shown for each such product.
            if (MainStore.StoreData.ContainsKey(ItemID))
            {
                //  한번만 구매가능하며, 해당 타입의 구매 완료 했다면 ui를 표시하지 않는다.
                if (!MainStore.StoreItemList[MainStore.NowCategory][i].is_unlimited_buy && MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.StoreBuyList].IsEnable(MainStore.StoreItemList[MainStore.NowCategory][i].shop_product_id))
                {
                    // Single-purchase products already recorded in StoreBuyList are left out, so
                    // slot names can have gaps.
                    continue;
                }

                Transform Item = Instantiate(Slot).GetComponent<Transform>();
                Item.SetParent(ListContent);
                // The name is the product's index in the category list, not its place on screen,
                // e.g. if item 1 is skipped the second slot is named "2"; OnClick_Item looks slots
                // up by this name.
                Item.name = i.ToString();
                Item.localScale = Vector3.one;

                UI_Comp_Store_Slot ItemData = Item.GetComponent<UI_Comp_Store_Slot>();
                ItemData.NormalListPanel = this;
                ItemData.PointListPanel = null;
                ItemData.DataIndex = i;

                #region Fill in the data.

                // 해당 슬롯의 데이터 정보를 아이템 데이터의 각각 슬롯에 적용(지금 방식대로 하려면 Find, GetComponent 하나하나 등록해주어야 한다..)
                ItemData.StoreItemIcon.sprite = MainSystem.Instance.PublicIcon[MainStore.StoreData[ItemID]["icon"]];
                // 이미지의 색상
                ItemData.StoreItemIcon.color = Color.white;

                ItemData.StoreItemName.text = MainStore.StoreData[ItemID]["name"];                        // 상품이름

                ItemData.StoreItemText.text = MainStore.StoreData[ItemID]["description"];			        // 상품설명

                // The price text comes from the store string data, not from shop_cost_amount.
                ItemData.PriceValue.text = MainStore.StoreData[ItemID]["price"];
                //------------------------------------
                //상품금액
                if (MainStore.StoreItemList[MainStore.NowCategory][i].shop_cost_type == GlobalConsts.CurrencyTypes.REAL_MONEY)
                {
                    // Real-money products have no currency icon, so the price text is centred in
                    // its place.
                    ItemData.PriceIcon.gameObject.SetActive(false);
                    ItemData.PriceValue.alignment = TextAnchor.MiddleCenter;
                }
                else
                {
                    ItemData.PriceIcon.sprite = MainSystem.Instance.Get_SpriteCurrency(MainStore.StoreItemList[MainStore.NowCategory][i].shop_cost_type);
                }
                //------------------------------------
                //신규&할인 여부
                ItemData.NewIcon.SetActive((MainStore.StoreItemList[MainStore.NowCategory][i].display_dc == 1) ? true : false);
                // display_dc selects the badge: 1 shows New, 2 shows Sale, and any other value
                // shows neither.
                ItemData.SaleIcon.SetActive((MainStore.StoreItemList[MainStore.NowCategory][i].display_dc == 2) ? true : false);
                #endregion
            }
            else
            {
                // 스토어에서 사용할 스트링 DB의 값이 존재하지 않는다는 뜻이므로 예외처리가 필요합니다.
                UI_Public.m_MsgBox.ShowMsgBox("Found a missing Store String.".ToReplaceNewline());
            }
        }

        // 1 is the top of a ScrollRect's vertical range, so every rebuild starts scrolled to the
        // top.
        ScrollPanel.verticalNormalizedPosition = 1f;
    }

    public void OnClick_Item(int a_index)
    {
        // Buy state is checked again at tap time, since it may have changed after the list was
        // built.
        if (!MainStore.StoreItemList[MainStore.NowCategory][a_index].is_unlimited_buy && MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.StoreBuyList].IsEnable(MainStore.StoreItemList[MainStore.NowCategory][a_index].shop_product_id))
        {
            SoundSystem.PlaySE("SE_Alert");
            UI_Public.m_MsgBox.ShowMsgBox("This item is no longer available.");
            return;
        }

        // The slot is found by the index name set in UpdateItemList, and its icon is passed on for
        // the confirm dialog.
        MainStore.OnClick_Item(MainStore.StoreItemList[MainStore.NowCategory][a_index], ListContent.transform.Find(a_index.ToString()).GetComponent<UI_Comp_Store_Slot>().StoreItemIcon.sprite);
    }
}
