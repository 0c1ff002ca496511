/*
 * Runs the randomized interior-item shop panel. On start it hides the surrounding garden, town and
 * collection UI, builds one purchase slot for each enabled category in the interior shop settings,
 * and fills the currency and inventory counters. A purchase click is routed by button type to one
 * of four payment paths. Each path draws rewards by weighted grade and then weighted item, sends
 * them through an ajax component added in Start, and passes the server reply to
 * ResultBuyInteriorItem. On success the main panel is scaled to zero while the result effect plays
 * and is restored through its callback; closing restores the hidden UI and destroys the shop.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using OwlCodeExtensions;
using OwlDataAssetComponent;
public class UI_Comp_InteriorShop : MonoBehaviour
{
    public GameObject MainPanel;
    public Transform ListCategory;
    public Transform ListContent;
    public GameObject ContentSlot;

    /// <summary>
    /// Filled in Start from the first three children of ListCategory. Index i matches settings slot
    /// number i + 1.
    /// </summary>
    public GameObject[] CategorytSlot = new GameObject[3];
    public Text[] CategoryText = new Text[3];

    public UI_Comp_InteriorShop_ResultFx ResultFxPanel;

    /// <summary>
    /// Holds only the slots whose use_slotN setting is true, so a list index differs from the slot
    /// number whenever an earlier slot is disabled.
    /// </summary>
    private List<UI_Comp_InteriorShop_Slot> ItemSlotList = new List<UI_Comp_InteriorShop_Slot>();

    private float OriginalPosY =0f;

    /// <summary>
    /// Index 0 holds the town artist layer scale and index 1 the sub-menu scale, captured by
    /// HideUI(true). HideUI(false) writes them back.
    /// </summary>
    private Vector3[] PreveTownLayerScale = new Vector3[2];

    public Transform InvenGrid;
    public GameObject PointShopButton;
    public UnityEngine.UI.Image PointShopIcon;

    private UI_Comp_Garden GardenPanel;
    private UI_Comp_Town TownPanel;
    private Scene_Collection SceneCollection;

    /// <summary>
    /// Entry i decides what child i of InvenGrid shows, so it needs at least as many entries as the
    /// grid has children.
    /// </summary>
    public InvenType[] InvenTypes = new InvenType[0];

    /// <summary>
    /// For the two non-currency values, ToString() gives the settings key that UpdateInvenUI looks
    /// up to get an item id.
    /// </summary>
    public enum InvenType
    {
        inven_coupon_id=0,
        point_item_id=1,
        ui_inven_cash=2,
        ui_inven_coin =3
    }
    // Use this for initialization
    void Start()
    {
        // Any of these lookups may return null, and HideUI checks each one before use.
        GardenPanel = UnityEngine.Object.FindObjectOfType<UI_Comp_Garden>();
        TownPanel = UnityEngine.Object.FindObjectOfType<UI_Comp_Town>();
        SceneCollection = UnityEngine.Object.FindObjectOfType<Scene_Collection>();

        HideUI(true);

        // The purchase paths fetch these components with GetComponent, so they must exist before
        // any click. They live on this object and are destroyed with it.
        this.gameObject.AddComponent<ajax_Item>();
        this.gameObject.AddComponent<ajax_IntervalRegen>();
        PointShopButton.SetActive(MainSystem.Instance.SettingDB["use_point_shop"].ToBoolean());

        // Settings keys use 1-based slot numbers, so iCount 0 reads use_slot1, name_slot1 and
        // image_ver_slot1.
        for (int iCount = 0; iCount < 3; iCount++)
        {
            CategorytSlot[iCount] = ListCategory.GetChild(iCount).gameObject;
            CategoryText[iCount] = CategorytSlot[iCount].GetComponentInChildren<Text>();

            int slotNumber = iCount + 1;
            bool isUse = MainSystem.Instance.InteriorShopSettingDB[string.Format("use_slot{0}", slotNumber)]["value"].ToBoolean();

            if (isUse)
            {
                CategoryText[iCount].text = MainSystem.Instance.InteriorShopSettingDB[string.Format("name_slot{0}", slotNumber)]["value"];

                var item = Instantiate(ContentSlot).GetComponent<Transform>();
                item.SetParent(ListContent);
                // SetParent keeps world scale by default, which changes localScale under a scaled
                // parent. Resetting it to one gives every slot the prefab's own size.
                item.localScale = Vector3.one;

                var comp_item = item.GetComponent<UI_Comp_InteriorShop_Slot>();
                // Gives the slot its 1-based number and a reference back to this panel.
                comp_item.SlotNubmer = slotNumber;
                comp_item.MainPanel = this;
                comp_item.LoadBannerImage(MainSystem.Instance.InteriorShopSettingDB[string.Format("image_ver_slot{0}", slotNumber)]["value"]);

                ItemSlotList.Add(comp_item);
            }
            else
            {
                CategorytSlot[iCount].SetActive(false);
            }
        }

        UpdateList();
    }

    /// <summary>
    /// The garden panel receives the flag in both directions. On hide, the town layers are scaled
    /// to zero and the collection panel is destroyed; on restore, the saved scales are written back
    /// and the collection panel is regenerated.
    /// </summary>
    private void HideUI(bool isHide)
    {
        if (GardenPanel != null)
            GardenPanel.HideGardenPanel(isHide);
        if (isHide)
        {
            if (TownPanel != null)
            {
                // The scales must be saved before zeroing; otherwise a later restore would write
                // zero back.
                PreveTownLayerScale[0] = TownPanel.ArtistLayer.localScale;
                PreveTownLayerScale[1] = TownPanel.TownSubMenuUI.localScale;
                TownPanel.ArtistLayer.localScale = Vector2.zero;
                TownPanel.TownSubMenuUI.localScale = Vector2.zero;
            }
         
            if(SceneCollection!=null)
            SceneCollection.DestroyPanel();

       
            UI_Main.MainUIScaleDown();
        }
        else
        {
            if (TownPanel != null)
            {
                TownPanel.ArtistLayer.localScale = PreveTownLayerScale[0];
                TownPanel.TownSubMenuUI.localScale = PreveTownLayerScale[1];
            }

            if (SceneCollection != null)
                SceneCollection.RegenPanel();

          
            UI_Main.MainUIScaleUp();
        }
    }
    /// <summary>
    /// Called from Start and after each successful purchase, so the slots and counters reflect the
    /// new state.
    /// </summary>
    private void UpdateList()
    {
        for (int iCount = 0; iCount < ItemSlotList.Count; iCount++)
        {
            ItemSlotList[iCount].Init();
        }

        UpdateInvenUI();
    }
    /// <summary>
    /// Each grid child must have Icon, Count and Name children. Cash and coin come from PlayerInfo
    /// with thousands separators, so 1234567 shows as 1,234,567. The other types map through
    /// settings to an inventory item id, and an id of 0 deactivates that child.
    /// </summary>
    public void UpdateInvenUI()
    {
        for (int iCount = 0; iCount < InvenGrid.childCount; iCount++)
        {
          
            var icon = InvenGrid.GetChild(iCount).Find("Icon").GetComponent<UnityEngine.UI.Image>();
            var count = InvenGrid.GetChild(iCount).Find("Count").GetComponent<UnityEngine.UI.Text>();
            var name = InvenGrid.GetChild(iCount).Find("Name").GetComponent<UnityEngine.UI.Text>();

            if (InvenTypes[iCount] == InvenType.ui_inven_cash)
            {
                icon.sprite = UI_Main.m_Top.spr_Star.sprite;
                count.text = string.Format("{0:#,##0}", MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Cash]);
                name.text = MainSystem.Instance.Get_ItemName(GlobalConsts.ItemTypes.CURRENCY, (int)GlobalConsts.CurrencyTypes.CASH);
            }
            else if (InvenTypes[iCount] == InvenType.ui_inven_coin)
            {
                icon.sprite = UI_Main.m_Top.spr_Coin.sprite;
                count.text = string.Format("{0:#,##0}", MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Coin]);
                name.text = MainSystem.Instance.Get_ItemName(GlobalConsts.ItemTypes.CURRENCY, (int)GlobalConsts.CurrencyTypes.COIN);
            }
            else
            {
                int itemid = MainSystem.Instance.InteriorShopSettingDB[InvenTypes[iCount].ToString()]["value"].ToInt();
                if (itemid == 0)
                {
                    InvenGrid.GetChild(iCount).gameObject.SetActive(false);
                }
                else
                {
                    icon.sprite = MainSystem.Instance.Get_ItemIcon(GlobalConsts.ItemTypes.INVENTORY, itemid);
                    count.text = MainSystem.Instance.Get_ItemCount(GlobalConsts.ItemTypes.INVENTORY, itemid).ToString();
                    name.text = MainSystem.Instance.Get_ItemName(GlobalConsts.ItemTypes.INVENTORY, itemid);
                }

                // The point item's icon is copied to the point shop button. When its id is 0, the
                // button keeps the sprite it already had.
                if(InvenTypes[iCount] == InvenType.point_item_id)
                {
                    PointShopIcon.sprite = icon.sprite;
                }
            }
        }
    }

    /// <summary>
    /// Only plays the touch sound and logs the button name.
    /// </summary>
    public void OnClick_Category(GameObject a_Button)
    {
        SoundSystem.PlaySE("SE_Touch");
        Debug.Log(a_Button.name);
    }

    public void OnClick_Close()
    {
        SoundSystem.PlaySE("SE_Touch");
        OnComplete_CloseWin();

    }
    /// <summary>
    /// Restores the hidden UI before destroying this object, so the town layers and collection
    /// panel come back.
    /// </summary>
    private void OnComplete_CloseWin()
    {
        HideUI(false);
        Destroy(this.gameObject);
    }

    /// <summary>
    /// Button types "0" to "3" select the cooldown, coupon, one-time price and multi-draw paths.
    /// Any other string does nothing.
    /// </summary>
    public void OnClick_Item(int a_SlotNumber, string ButtonType)
    {
        switch (ButtonType)
        {
            case "0":
                BuyItem_Cooltime(a_SlotNumber);
                break;
            case "1":
                BuyItem_UseCoupon(a_SlotNumber);
                break;
            case "2":
                BuyItem_OneTime(a_SlotNumber);
                break;
            case "3":
                BuyItem_RangeTime(a_SlotNumber);
                break;
        }

    }


    /// <summary>
    /// Draws a_ItemCount rewards in two stages: a grade is picked by its weight from settings, then
    /// an item is picked among that grade's rows by each row's own prob. It returns null when the
    /// slot has no interior_prob table, and every caller treats null as an error that closes the
    /// shop.
    /// </summary>
    private List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> GetInteriorItemRandom(int a_SlotNumber, int a_ItemCount, bool isUseBonus)
    {
        List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> list = new List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData>();

        // The loops read rows by index 0 to Count - 1, so the table's keys must run contiguously
        // from 0.
        Dictionary<int, Dictionary<string,string>> Interior_Prob_DB = OwlDataAssetManager.Instance.FindData("interior_prob", "slot", a_SlotNumber.ToString());

        if (Interior_Prob_DB == null)
            return null;

        List<Dictionary<string, string>> GradeProbList = new List<Dictionary<string, string>>();

        //Grade 별 확률 List...
        List<string> is_DuplicateGradeList = new List<string>();

        for (int iCount = 0; iCount < Interior_Prob_DB.Count; iCount++)
        {

            // Many rows can share a grade. The weight list needs one entry per grade, and that
            // weight comes from the setting slotN_prob_grade_G rather than from the rows.
            if (is_DuplicateGradeList.Contains(Interior_Prob_DB[iCount]["grade"]) == false)
            {
                is_DuplicateGradeList.Add(Interior_Prob_DB[iCount]["grade"]);

                Dictionary<string, string> prob_dict_temp = new Dictionary<string, string>();
                prob_dict_temp.Add("grade", Interior_Prob_DB[iCount]["grade"]);  // Grade...
                prob_dict_temp.Add("prob", MainSystem.Instance.InteriorShopSettingDB[string.Format("slot{0}_prob_grade_{1}", a_SlotNumber, Interior_Prob_DB[iCount]["grade"])]["value"]);  //확률 Value...
                GradeProbList.Add(prob_dict_temp);
            }
        }

        for (int iItem = 0; iItem < a_ItemCount; iItem++)
        {

            //Grade값을 Randomly  Selct...
            var select_grade = MainSystem.Instance.Get_ProbValue(GradeProbList, "grade", "prob");


            // Select Grade의 리스트 생성...
            List<Dictionary<string, string>> iProbList = new List<Dictionary<string, string>>();

            for (int iCount = 0; iCount < Interior_Prob_DB.Count; iCount++)
            {
                if (Interior_Prob_DB[iCount]["grade"] == select_grade)
                {
                    iProbList.Add(Interior_Prob_DB[iCount]);
                }

            }

            var itemid_string = MainSystem.Instance.Get_ProbValue(iProbList, "item_id", "prob");
            // Each draw adds its own entry with count 1, so the same item can appear more than
            // once.
            list.Add(new SM_Share.ClientServerPacket.ShareFormat.CountableItemData(GlobalConsts.ItemTypes.INVENTORY, itemid_string.ToInt(),1));
            
        }

        //누적 MAX 보상 추가..
        if (isUseBonus)
        {
            // The bonus count equals the number of draws; for example, ten draws add one
            // point-item entry with count 10. It is appended last, and the result panel reads the
            // point item from the last index.
            list.Add(new SM_Share.ClientServerPacket.ShareFormat.CountableItemData(GlobalConsts.ItemTypes.INVENTORY, MainSystem.Instance.InteriorShopSettingDB["point_item_id"]["value"].ToInt(), a_ItemCount));
        }

        return list;
    }


    /// <summary>
    /// This path is free while the RANDOM_INTERIOR_ITEM interval counter is above zero, and it
    /// draws one item with no bonus. Otherwise it shows the time left until the stored cooldown,
    /// truncated to whole seconds, so 90.7 seconds becomes 90.
    /// </summary>
    private void BuyItem_Cooltime(int a_SlotNumber)
    {
        if (MainSystem.Instance.IntervalState[GlobalConsts.IntervalRegenTypes.RANDOM_INTERIOR_ITEM].CurrentCount > 0)
        {
            //리젠타임 차감...
            var list = GetInteriorItemRandom(a_SlotNumber, 1, false);

            if(list==null)
            {
                SoundSystem.PlaySE(ClientConsts.SE.SE_Alert.ToString());
                UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[200], null, false);
                OnComplete_CloseWin();
                return;
            }

            UI_Public.Loading(true);
            GetComponent<ajax_IntervalRegen>().GetItemWithRegen(GlobalConsts.IntervalRegenTypes.RANDOM_INTERIOR_ITEM, list, ResultBuyInteriorItem);
        }
        else
        {
            // The remaining time is computed from the local clock.
            var t = MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.InteriorItem] - System.DateTime.Now;

            SoundSystem.PlaySE(ClientConsts.SE.SE_Alert.ToString());
            UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[161], MainSystem.Instance.Get_TimeToStringTrim((int)t.TotalSeconds)), null, false);
        }

    }
    /// <summary>
    /// The coupon item id and the required count both come from per-slot settings. With enough
    /// coupons, one item plus the bonus is drawn and GetItem receives the coupon id and count.
    /// </summary>
    private void BuyItem_UseCoupon(int a_SlotNumber)
    {
        int CouponItemId = MainSystem.Instance.InteriorShopSettingDB[string.Format("use_coupon_slot{0}",a_SlotNumber)]["value"].ToInt();
        int CouponCount = MainSystem.Instance.InteriorShopSettingDB[string.Format("use_coupon_count_slot{0}", a_SlotNumber)]["value"].ToInt();

        int haveCoupon = MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Items].GetItemCount(CouponItemId);

        if (haveCoupon >= CouponCount)
        {
            //아이템 생성 및 차감...
            var list = GetInteriorItemRandom(a_SlotNumber, 1, true);

            if (list == null)
            {
                SoundSystem.PlaySE(ClientConsts.SE.SE_Alert.ToString());
                UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[200], null, false);
                OnComplete_CloseWin();
                return;
            }


            UI_Public.Loading(true);
            GetComponent<ajax_Item>().GetItem(CouponItemId, CouponCount, list, ResultBuyInteriorItem);
        }
        else
        {
            // The coupon's display name is looked up in ItemDB first, then InteriorItemDB, and
            // stays empty if neither contains it.
            string itemId = CouponItemId.ToString();

            string itemName = string.Empty;
            if (MainSystem.Instance.ItemDB.ContainsKey(itemId))
            {
                itemName = MainSystem.Instance.ItemDB[itemId]["name"];
            }
            else if (MainSystem.Instance.InteriorItemDB.ContainsKey(itemId))
            {
                itemName = MainSystem.Instance.InteriorItemDB[itemId]["name"];
            }

            //슬롯 티켓이 부족합니다...
            UI_Public.m_MsgBox.ShowMsgBox(SimpleJosa.Korean.ReplaceJosa(string.Format(MainSystem.Instance.StringDB[171],itemName)), null, false);
            SoundSystem.PlaySE(ClientConsts.SE.SE_Alert.ToString());
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[103], null, false);
        }
    }

    /// <summary>
    /// The price type setting is compared with the coin and star reward names. Star means cash, and
    /// any other value keeps the default of coin. Nothing is drawn unless Check_Cost passes.
    /// </summary>
    private void BuyItem_OneTime(int a_SlotNumber)
    {
        int Price = MainSystem.Instance.InteriorShopSettingDB[string.Format("price_value_slot{0}", a_SlotNumber)]["value"].ToInt();
        var cost_type = GlobalConsts.CurrencyTypes.COIN;
        if (MainSystem.Instance.InteriorShopSettingDB[string.Format("price_type_slot{0}", a_SlotNumber)]["value"]== ClientConsts.Reward.coin.ToString())
        {
            cost_type = GlobalConsts.CurrencyTypes.COIN;
        }
        else if (MainSystem.Instance.InteriorShopSettingDB[string.Format("price_type_slot{0}", a_SlotNumber)]["value"] == ClientConsts.Reward.star.ToString())
        {
            cost_type = GlobalConsts.CurrencyTypes.CASH;
        }


        if (MainSystem.Instance.Check_Cost(GlobalConsts.ItemTypes.CURRENCY, (int)cost_type, Price))
        {
            //아이템 생성 및 대금 지불...
            var list = GetInteriorItemRandom(a_SlotNumber, 1, true);

            if (list == null)
            {
                SoundSystem.PlaySE(ClientConsts.SE.SE_Alert.ToString());
                UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[200], null, false);
                OnComplete_CloseWin();
                return;
            }

            UI_Public.Loading(true);
            GetComponent<ajax_Item>().GetItem(cost_type, Price, list, ResultBuyInteriorItem);
        }
  
    }
    /// <summary>
    /// The multi-draw path always charges cash. The number of draws comes from range_count_slotN,
    /// and the bonus point count equals it.
    /// </summary>
    private void BuyItem_RangeTime(int a_SlotNumber)
    {
        int Price = MainSystem.Instance.InteriorShopSettingDB[string.Format("range_price_value_slot{0}", a_SlotNumber)]["value"].ToInt();

        if (MainSystem.Instance.Check_Cost(GlobalConsts.ItemTypes.CURRENCY, (int)GlobalConsts.CurrencyTypes.CASH, Price))
        {
            //아이템 생성 및 대금 지불...
            int count = MainSystem.Instance.InteriorShopSettingDB[string.Format("range_count_slot{0}", a_SlotNumber)]["value"].ToInt();
            var list = GetInteriorItemRandom(a_SlotNumber, count, true);

            if (list == null)
            {
                SoundSystem.PlaySE(ClientConsts.SE.SE_Alert.ToString());
                UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[200], null, false);
                OnComplete_CloseWin();
                return;
            }

            UI_Public.Loading(true);
            GetComponent<ajax_Item>().GetItem(Price, list, ResultBuyInteriorItem);
        }



       
    }

    /// <summary>
    /// The loading overlay is cleared on both branches. Success refreshes the slots and the
    /// free-count indicators on the top and bottom bars, then hides the main panel while the effect
    /// plays. Failure alerts and closes the shop.
    /// </summary>
    void ResultBuyInteriorItem(bool result, List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> result_list)
    {
        UI_Public.Loading(false);
        if (result)
        {
            UpdateList();
            UI_Main.m_Top.ButtonInteriorShop.CheckInteriorShopFreeCount();
            UI_Main.m_Bottom.InteriorShop.GetComponent<UI_Util_CooltimeCheck>().CheckInteriorShopFreeCount();
            MainPanel.transform.localScale = Vector2.zero;
            ResultFxPanel.ShowResultFX(result_list,OnCompleteResultFx);
        }
        else
        {
            SoundSystem.PlaySE(ClientConsts.SE.SE_Alert.ToString());
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201],null,false);
            OnComplete_CloseWin();
        }

    }

    /// <summary>
    /// Passed to ShowResultFX, which calls it once the reveal sequence finishes, bringing the shop
    /// panel back.
    /// </summary>
    private void OnCompleteResultFx()
    {
        MainPanel.transform.localScale = Vector2.one;
    }


    public void OnClick_PointShopOpen()
    {
        SoundSystem.PlaySE("SE_Touch");
        UI_Game.OpenStore(ClientConsts.StoreType.POINT_SHOP);
    }
    /// <summary>
    /// Opens the probability info for the interior shop with this slot's number.
    /// </summary>
    public void OnClick_ProbInfo(int a_SlotNumber)
    {
        SoundSystem.PlaySE("SE_Touch");
        UI_Game.OpenProbInfo(ClientConsts.ProbInfoType.InteriorShop, a_SlotNumber);
    }
}
