/*
 * Runs the in-game store window. OpenStore attaches the IAPManager and ajax_Store components,
 * fills the currency bar, then loads furniture icons, store strings and the server product list
 * through a chain of callbacks. That chain ends in OnComplete_StoreConnect, which draws the chosen
 * category. Products are grouped by display category into StoreItemList, which the normal and
 * point panels read together with NowCategory, StoreData, PointShopData and InteriorIconDeco. A
 * purchase goes either through a confirm dialog and a server call for in-game currency, or through
 * IAPManager for market products, and the handled purchase paths end by calling
 * OnComplete_StoreConnect again to redraw.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using OwlCodeExtensions;

public class UI_Comp_Store : MonoBehaviour
{
    /// <summary>
    /// Kinds of slot in the top currency bar; the three item names double as SettingDB keys in
    /// UpdateTopUIInvenData, so renaming them changes which setting is read.
    /// </summary>
    public enum InvenType
    {
        ui_inven_item_id_1 = 0,
        ui_inven_item_id_2 = 1,
        ui_inven_item_id_3 = 2,
        ui_inven_cash = 3,
        ui_inven_coin = 4,
    }

    //----------------------------------------------
    #region Public Variables
    //----------------------------------------------
    public GameObject MainPanel;
    public UI_Comp_Store_Normal NormalPanel;
    public UI_Comp_Store_Point PointPanel;

    /// <summary>
    /// Index of the category being shown; it is both a key into StoreItemList and the index of the
    /// highlighted child in CategoryMenu, so both must follow the same order.
    /// </summary>
    public int NowCategory;
    public GameObject CategoryMenu;
    /// <summary>
    /// Filled in OpenStore with the "Check" child of each CategoryMenu child, in child order.
    /// </summary>
    GameObject[] CategoryCheck;

    public GameObject CautionText;
    /// <summary>
    /// Entry i decides what the i-th child of InvenGrid shows; children beyond its length are
    /// hidden.
    /// </summary>
    public InvenType[] InvenTypes = new InvenType[0];
    public Transform InvenGrid;

    public GameObject PointShopButton;
    #endregion

    //----------------------------------------------
    #region Private Variables
    //----------------------------------------------
    bool isInit;
    /// <summary>
    /// Set when the store is opened for SPECIAL_EVENT and consumed once in OnComplete_StoreConnect.
    /// </summary>
    bool isAutoEventPageShow;

    // 가구 아이템 아이콘 어셋번들
    AssetBundle IconDecoAssetBundle;
    #endregion

    //----------------------------------------------
    #region Cache data
    //----------------------------------------------
    public Dictionary<int, List<StoreDataList>> StoreItemList = new Dictionary<int, List<StoreDataList>>();
    // 결제 처리 인앱 매니저
    public IAPManager InAppManager;

    /// <summary>
    /// Store strings keyed by a product's display_title, each a map read for fields such as name,
    /// icon, description and price.
    /// </summary>
    public Dictionary<string, Dictionary<string, string>> StoreData = new Dictionary<string, Dictionary<string, string>>();
    // 포인트 상점 아이템(가구)
    public Dictionary<int, Dictionary<string, string>> PointShopData = new Dictionary<int, Dictionary<string, string>>();

    // 가구 아이템 아이콘 이미지
    public Dictionary<string, Sprite> InteriorIconDeco = new Dictionary<string, Sprite>();

    // 구매한 스토어 아이템의 정보
    private StoreDataList Set_StoreData;
    #endregion

    //----------------------------------------------
    #region Magic Method
    //----------------------------------------------
    private void OnDestroy()
    {
        // note : 가구 아이템 아이콘 어셋번들을 언로드합니다.
        if(IconDecoAssetBundle != null)
        {
            // Unload(true) also destroys the assets loaded from the bundle, so sprites in
            // InteriorIconDeco stop being usable; when the dictionary was borrowed from the
            // collection window this field stays null and nothing is unloaded.
            IconDecoAssetBundle.Unload(true);
            IconDecoAssetBundle = null;
        }
    }
    #endregion

    public void OpenStore(ClientConsts.StoreType a_InitCategoryType)
    {
        NowCategory = (int)a_InitCategoryType;

        // NOTE: Auto show event page when user entering the store.
        isAutoEventPageShow = false;
        // The event page is not opened directly: the store starts on the flower category, and
        // OnComplete_StoreConnect switches to the event category only if it still has an unbought
        // product.
        if (a_InitCategoryType == ClientConsts.StoreType.SPECIAL_EVENT)
        {
            isAutoEventPageShow = true;
            NowCategory = (int)ClientConsts.StoreType.STORE_FLOWER;
        }

        // The loading overlay stays up through the whole load chain and is hidden in
        // OnComplete_StoreConnect or when loading fails.
        UI_Public.Loading(true);

        // Regist Script
        gameObject.AddComponent<IAPManager>();
        gameObject.AddComponent<ajax_Store>();
        // The component is fetched right after being added because CompleteLoadList and
        // OnClick_Item call it.
        InAppManager = GetComponent<IAPManager>();

        // InAven Update
        UpdateTopUIInvenData();

        // Get Category Check Object
        CategoryCheck = new GameObject[CategoryMenu.transform.childCount];

        for (int i = 0; i < CategoryMenu.transform.childCount; i++)
        {
            // Find returns null when a child has no "Check" object, which makes this line throw,
            // so every category button needs one.
            CategoryCheck[i] = CategoryMenu.transform.GetChild(i).Find("Check").gameObject;
        }

        // 포인트 상점 버튼
        PointShopButton.SetActive(MainSystem.Instance.SettingDB["use_point_shop"].ToBoolean());

        // 포인트 상점 아이템 목록을 가져온다.
        PointShopData = OwlDataAssetComponent.OwlDataAssetManager.Instance.FindData("point_shop", "show", "1");

        // 아이콘 이미지 로드
        UI_Comp_CollectionFurniture CompCollectionFurnitureUI = FindObjectOfType<UI_Comp_CollectionFurniture>();
        // Icons come from a bundle only when no UI_Comp_CollectionFurniture exists; otherwise its
        // loaded dictionary is shared, and in both branches GetStoreList starts only once icons
        // are ready.
        if(CompCollectionFurnitureUI == null)
        {
            Public_Control.m_AssetBundle.GetSingleAssetBundle("icon_interior_item.unity3d", CompleteInteriorItemIconAssetBundle);
        }
        else
        {
            InteriorIconDeco = CompCollectionFurnitureUI.InteriorIconDeco;

            //상점 데이터 가져오기
            GetStoreList();
        }
    }

    // note : 어셋번들에 로드가 완료된 경우 로드된 어셋번들을 참조합니다.
    private void CompleteInteriorItemIconAssetBundle(AssetBundle tmp_AssetBundle)
    {
        IconDecoAssetBundle = tmp_AssetBundle;

        Sprite[] interiorAssets = tmp_AssetBundle.LoadAllAssets<Sprite>();
        InteriorIconDeco.Clear();
        for (int i = 0; i < interiorAssets.Length; i++)
        {
            // Names are uppercased so lookups such as "I_" plus an uppercased image name in the
            // point panel match regardless of case; when two sprites share an uppercased name only
            // the first is kept.
            string iconTextureName = interiorAssets[i].name.ToUpper();

            if (!InteriorIconDeco.ContainsKey(iconTextureName))
            {
                InteriorIconDeco.Add(iconTextureName, interiorAssets[i]);
            }
        }

        // 상점 데이터 가져오기
        GetStoreList();
    }

    /// TopUI에 재화 정보 갱신 처리. 자주 사용할 가능성이 있으므로 메소드로 별도로 빼놓기
    /// 이 항목은 상점 상단 재화 정보 갱신 이외의 용도로 사용하지 않도록 합니다.
    
    public void UpdateTopUIInvenData()
    {
        // 상점에서 사용하는 인벤토리 칸 만큼 돌면서 처리를 하는데 식물박사의 경우 다이아, 골드칸 다.
        for (int i = 0; i < InvenGrid.childCount; i++)
        {
            if (i < InvenTypes.Length)
            {
                // 인벤 타입이 있을때 아이콘, 개수, 이름 세가지만 바꿔주면 됨.
                Image InvenIcon = InvenGrid.GetChild(i).Find("Icon").GetComponent<Image>();
                Text InvenCount = InvenGrid.GetChild(i).Find("Count").GetComponent<Text>();
                Text InvenName = InvenGrid.GetChild(i).Find("Name").GetComponent<Text>();

                switch (InvenTypes[i])
                {
                    // 다이아
                    case InvenType.ui_inven_cash:
                        InvenIcon.sprite = UI_Main.m_Top.spr_Star.sprite;
                        // Counts get thousands separators, e.g. 1234567 becomes "1,234,567" and 0
                        // stays "0".
                        InvenCount.text = string.Format("{0:#,##0}", MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Cash]);
                        InvenName.text = MainSystem.Instance.Get_ItemName(GlobalConsts.ItemTypes.CURRENCY, 2);
                        break;
                    // 골드
                    case InvenType.ui_inven_coin:
                        InvenIcon.sprite = UI_Main.m_Top.spr_Coin.sprite;
                        InvenCount.text = string.Format("{0:#,##0}", MainSystem.Instance.PlayerInfo[ClientConsts.PlayerInfo.Coin]);
                        InvenName.text = MainSystem.Instance.Get_ItemName(GlobalConsts.ItemTypes.CURRENCY, 1);
                        break;
                    // 아이템 1, 2, 3
                    default:
                        // The enum name itself is the SettingDB key, e.g. ui_inven_item_id_2 reads
                        // the setting "ui_inven_item_id_2"; a value of 0 marks the slot unused,
                        // and a slot hidden here is never reactivated by this method.
                        int ItemCode = MainSystem.Instance.SettingDB[InvenTypes[i].ToString()].ToInt();
                        // 0 일 때 비활성화 처리
                        if(ItemCode == 0)
                        {
                            InvenGrid.GetChild(i).gameObject.SetActive(false);
                        }
                        else
                        {
                            InvenIcon.sprite = MainSystem.Instance.Get_ItemIcon(GlobalConsts.ItemTypes.INVENTORY, ItemCode);
                            InvenCount.text = MainSystem.Instance.Get_ItemCount(GlobalConsts.ItemTypes.INVENTORY, ItemCode).ToString();
                            InvenName.text = MainSystem.Instance.Get_ItemName(GlobalConsts.ItemTypes.INVENTORY, ItemCode);
                        }
                        break;
                }
            }
            else
            {
                // 비활성화 처리
                InvenGrid.GetChild(i).gameObject.SetActive(false);
            }
           
        }
    }

    /// <summary>
    /// Splits the server products into four lists by display_category 0 to 3 and stores them under
    /// those same keys; products with any other category are dropped. The isInit guard matters
    /// because Dictionary.Add throws on an existing key, so later calls keep the first lists.
    /// </summary>
    void InitStoreData(List<StoreDataList> ResultList)
    {
        if (!isInit)
        {
            List<StoreDataList> HartList = new List<StoreDataList>();
            List<StoreDataList> CashList = new List<StoreDataList>();
            List<StoreDataList> CoinList = new List<StoreDataList>();
            List<StoreDataList> PointShopList = new List<StoreDataList>();

            for (int i = 0; i < ResultList.Count; i++)
            {
                if (ResultList[i].display_category == 0)
                {
                    HartList.Add(ResultList[i]);
                }
                else if (ResultList[i].display_category == 1)
                {
                    CashList.Add(ResultList[i]);
                }
                else if (ResultList[i].display_category == 2)
                {
                    CoinList.Add(ResultList[i]);
                }
                else if (ResultList[i].display_category == 3)
                {
                    PointShopList.Add(ResultList[i]);
                }
            }

            StoreItemList.Add(0, HartList);
            StoreItemList.Add(1, CashList);
            StoreItemList.Add(2, CoinList);
            StoreItemList.Add(3, PointShopList);

            isInit = true;
        }
    }

    /// <summary>
    /// Highlights the Check marker whose child index equals NowCategory, and shows the caution text
    /// only for categories 0 and 1.
    /// </summary>
    void UpdateCategory()
    {
        for (int i = 0; i < CategoryCheck.Length; i++)
        {
            if (NowCategory == i)
            {
                CategoryCheck[i].SetActive(true);
            }
            else
            {
                CategoryCheck[i].SetActive(false);
            }
        }

        if (NowCategory == 0 || NowCategory == 1)
        {
            CautionText.SetActive(true);
        }
        else
        {
            CautionText.SetActive(false);
        }
    }

    #region AJAX data read
    /// <summary>
    /// First step of the load chain: string data, then the server product list, then the IAP
    /// connection.
    /// </summary>
    void GetStoreList()
    {
        // note : 상점 관련 문자열 데이터를 가져옵니다.
        Public_Control.m_HttpDataLoader.GetStoreStringData(CompleteStoreStringData);
    }

    void CompleteStoreStringData(Dictionary<string, Dictionary<string, string>> ResultData)
    {
        // A null result is handled as a failed load, which shows the error message and closes the
        // store.
        if (ResultData == null)
        {
            CompleteLoadList(false, null);
            return;
        }

        StoreData = ResultData;

        /// db data 읽기 완료시 상점정보를 서버측에서 부터 읽어옴
        GetComponent<ajax_Store>().GetStoreList(CompleteLoadList);
    }

    //----------------------------------------------
    /// <summary>
    /// 초기화 완료시 스토어데이터 불러오기, 이후 IAP 스토어 커넥팅 (스토어 => 앱스토어/구글스토어/원스토어 등)
    /// </summary>
    void CompleteLoadList(bool Result, List<StoreDataList> ResultStoreData)
    {
        if (Result)
        {
            InitStoreData(ResultStoreData);
            // The IAP connection receives the full product list, and its callback decides whether
            // the store stays open.
            InAppManager.Connect(ResultStoreData, OnComplete_StoreConnect);
        }
        else
        {
            UI_Public.Loading(false);
            SoundSystem.PlaySE("SE_Alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
            OnClick_Close();
        }
    }

    //----------------------------------------------
    /// <summary>
    /// IAP 스토어 커넥팅 완료시 후처리 (IAP 스토어 커넥팅 : 결제가능)
    /// </summary>
    void OnComplete_StoreConnect(bool result)
    {
        // This method also serves as the refresh after purchases through ShowBuyItemMessage, so
        // each call hides loading, redraws the currency bar and rebuilds the list.
        UI_Public.Loading(false);

        if (!result)
        {
            OnClick_Close();
            return;
        }

        UpdateTopUIInvenData();

        // NOTE: Auto show event page when user entering the store.
        if (isAutoEventPageShow)
        {
            // StoreItemList is indexed by SPECIAL_EVENT's value here, so that value must be one of
            // the keys 0 to 3 set in InitStoreData. The category switches as soon as any event
            // product is missing from StoreBuyList; if all are bought the store stays on flowers.
            for (int i = 0; i < StoreItemList[(int)ClientConsts.StoreType.SPECIAL_EVENT].Count; i++)
            {
                bool isAnySaleProduct = false;
                if (!MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.StoreBuyList].IsEnable(StoreItemList[(int)ClientConsts.StoreType.SPECIAL_EVENT][i].shop_product_id))
                {
                    isAnySaleProduct = true;
                }

                if (isAnySaleProduct)
                {
                    NowCategory = (int)ClientConsts.StoreType.SPECIAL_EVENT;
                }
            }

            // Cleared so later refreshes after purchases keep the category the user is on.
            isAutoEventPageShow = false;
        }

        UpdateListPanel();
        SoundSystem.PlaySE("SE_WindowOpen");
    }
    #endregion

    void UpdateListPanel()
    {
        // The other panel's list is hidden before the chosen panel rebuilds and activates its own.
        if (NowCategory == (int)ClientConsts.StoreType.POINT_SHOP)
        {
            NormalPanel.ListPanel.SetActive(false);
            PointPanel.UpdateItemList();
        }
        else
        {
            PointPanel.ListPanel.SetActive(false);
            NormalPanel.UpdateItemList();
        }

        UpdateCategory();
    }

    public void OnClick_Close()
    {
        SoundSystem.PlaySE("SE_Touch");
        // Destroy takes effect at the end of the frame, so the lines below still run.
        Destroy(gameObject);

        UI_Comp_FlowerReduce CompFlower_Reduce = FindObjectOfType<UI_Comp_FlowerReduce>();

        if (CompFlower_Reduce != null)
        {
            CompFlower_Reduce.ShowFlowerReduce();
        }
    }

    public void OnClick_Category(int storeType)
    {
        // Tapping the current category does nothing: no sound plays and the list is not rebuilt.
        if (NowCategory == storeType)
        {
            return;
        }

        SoundSystem.PlaySE("SE_Touch");

        NowCategory = storeType;
        UpdateListPanel();
    }



    //Item Buy System

    /// 아이템 구매 Process
    /// 스토어String데이터 아이템 번호
    /// 스토어 이미지
    public void OnClick_Item(StoreDataList a_StoreData, Sprite a_ItemSprite)
    {
        // NOTE: Start loading to show after confirm message of lua ver. to response quickly when buying result message.
        UI_Public.Loading(true);

        // Kept in a field because the confirm dialog answers later through Confirm_BuyNormalItem.
        Set_StoreData = a_StoreData;

        // A market id of "-" marks a product paid with in-game currency; anything else goes
        // through the IAP market.
        if (Set_StoreData.market_iap_id == "-")
        {
            // The cost type is passed as the currency item id; when the cost check fails only the
            // loading overlay is removed here.
            if (MainSystem.Instance.Check_Cost(GlobalConsts.ItemTypes.CURRENCY, (int)Set_StoreData.shop_cost_type, Set_StoreData.shop_cost_amount, true))
            {
                // The dialog text formats StringDB[122] with the product name from StoreData,
                // keyed by display_title.
                UI_Public.m_Confirm.ShowConfirmWithSprite(string.Format(MainSystem.Instance.StringDB[122], StoreData[a_StoreData.display_title]["name"]), MainSystem.Instance.StringDB[541], a_ItemSprite, 1.5f, Confirm_BuyNormalItem);
            }
            else
            {
                UI_Public.Loading(false);
            }
        }
        else
        {
            // A market id already in RestoreList is consumed instead of being bought again.
            if (!InAppManager.RestoreList.ContainsKey(Set_StoreData.market_iap_id))
            {
                InAppManager.Purchase(Set_StoreData, OnComplete_StorePurchase);
            }
            else
            {
                InAppManager.Consume(Set_StoreData, OnComplete_StorePurchase);
            }
        }
    }

    //---------------------------------------------------

    /// <summary>
    /// 구매 완료시 후처리
    /// </summary>
    void OnComplete_StorePurchase(bool result)
    {
        // The result is not inspected: either outcome hides loading and redraws the store through
        // ShowBuyItemMessage.
        UI_Public.Loading(false);
        ShowBuyItemMessage();
    }

    /// <summary>
    /// 구매 확인 대화상자에서 예를 표시할 경우 구매 진행.(일반금액구문)
    /// </summary>
    void Confirm_BuyNormalItem(ClientConsts.Confirm Result)
    {
        // Cancel must hide the overlay that OnClick_Item showed, since no server call will do it.
        if (Result == ClientConsts.Confirm.Cancel)
        {
            UI_Public.Loading(false);
            return;
        }

        // note : 스토어의 아이템을 일반 재화로 구매를 시도합니다.
        GetComponent<ajax_Store>().StoreBuyWithNormal(OnCompleteBuyItem, Set_StoreData);
    }

    /// <summary>
    /// 구매 완료시 후처리
    /// </summary>
    void OnCompleteBuyItem(bool result)
    {
        if (result)
        {
            SoundSystem.PlaySE("SE_Good");
            // On success the overlay stays up until the message box is closed, when
            // ShowBuyItemMessage redraws the store and hides it.
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[234], ShowBuyItemMessage);
        }
        else
        {
            UI_Public.Loading(false);
            SoundSystem.PlaySE("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[237]);
        }
    }

    /// <summary>
    /// 구매 완료 대화상자 표시시 상점 데이터 갱신
    /// </summary>
    void ShowBuyItemMessage()
    {
        // Reuses the post-connect path with a success flag to refresh the currency bar and the
        // item list.
        OnComplete_StoreConnect(true);
    }
}
