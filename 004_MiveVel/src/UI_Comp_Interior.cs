/*
 * Shows an inventory window of town and interior decorations, grouped under category buttons.
 * ShowInteriorInven reads three data tables and then loads two icon asset bundles one after the
 * other; only when the second arrives does it build the category buttons (once) and fill the item
 * list. Category buttons and item slots call back into OnClick_Category and OnClick_Item, which
 * lead to a purchase confirmation, a preview mode, a sell-or-install choice, or a server request
 * that changes the town, and each result refreshes the list through ShowList. BuyIndex carries the
 * chosen row across these asynchronous callbacks. Closing slides the panel back, unloads both
 * bundles and destroys the object.
 */
using UnityEngine;
using System.Collections.Generic;
using OwlCodeExtensions;
using UnityEngine.UI;
using OwlDataAssetComponent;


/// <summary>
/// Attached to the window object. Slots it creates hold a reference back to it in MainPanel, and
/// they report clicks by the row index in m_ListData, so that list must not change between building
/// the slots and handling a click.
/// </summary>
public class UI_Comp_Interior : MonoBehaviour {
    /// <summary>
    /// Chooses which tables feed the categories. OnlyTownItems uses interior_set and interior,
    /// OnlyInteriorItems uses interior_item, and AllItems uses all three.
    /// </summary>
    public enum IntenType : int {
        OnlyTownItems,
        OnlyInteriorItems,
        AllItems
    }

    public GameObject BackGroundPanel;
    public GameObject MainPanel;
    public ScrollRect ScrollPanel;
    public GameObject PreviewModeCloseButton;

    public Transform ListContent;
    public GameObject ContentSlot;
    /// <summary>
    /// Fetched in ShowInteriorInven; ShowList changes its cellSize depending on whether the list
    /// holds Deco rows.
    /// </summary>
    private GridLayoutGroup ListContentLayout;
    /// <summary>
    /// Recorded from MainPanel on every ShowList, just before the slide to -15; OnClick_Close
    /// tweens back to this value.
    /// </summary>
    private float OriginalPosY;

    public Transform CategoryContent;
    public GameObject CategorySlot;

    /// <summary>
    /// While true, OnClick_Close leaves the preview instead of closing the window.
    /// </summary>
    private bool IsPrevMode = false;
    /// <summary>
    /// Together with LoadCategory, selects what InitData lists. The type picks the table and
    /// column, and the string is matched against each button's CategoryIndex in SetCategory.
    /// </summary>
    private ClientConsts.InteriorCategory LoadCategoryType;
    private string LoadCategory;
    /// <summary>
    /// Guards InitCategory so the buttons are instantiated only once per window, even though
    /// ShowList runs many times.
    /// </summary>
    private bool isInitGroup;
    UI_Comp_Interior_Category[] CSlot;     // 카테고리

    private AssetBundle IconAssetBundle;
    private AssetBundle IconDecoAssetBundle;
    /// <summary>
    /// Keyed by the upper-cased sprite name. Callers upper-case their lookup names too, so matching
    /// ignores case. On duplicate names the first sprite loaded is kept.
    /// </summary>
    private Dictionary<string, Sprite> InteriorIcon = new Dictionary<string, Sprite>();
    private Dictionary<string, Sprite> InteriorIconDeco = new Dictionary<string, Sprite>();

    /// <summary>
    /// Rows are looked up by int keys from 0 to Count-1 in the loops below.
    /// </summary>
    private Dictionary<int, Dictionary<string, string>> InteriorSetDB;
    private Dictionary<int, Dictionary<string, string>> InteriorDB;
    private Dictionary<int, Dictionary<string, string>> InteriorItemDB;
    private List<Dictionary<string, string>> m_ListData;
    /// <summary>
    /// Holds the town's current background, foreground and floor values. InteriorItemSlot marks a
    /// row as in use when its id appears here.
    /// </summary>
    private List<string> SelectImageFiles = new List<string>();

    private UI_Comp_Town TownScene;
    private UI_Comp_TownPrevMode TownPrevMode;
    private UI_Comp_TownEditor TownEditor;
    /// <summary>
    /// Row index in m_ListData chosen for buying, selling, installing or previewing; it is read
    /// later by callbacks that arrive after dialogs or server replies.
    /// </summary>
    private int BuyIndex;

    private IntenType LoadItemType;

    /// <summary>
    /// Hides the preview close button, finds the town scene once, and copies its three current
    /// image values so in-use marks can be drawn.
    /// </summary>
    void Awake() {
        PreviewModeCloseButton.SetActive(false);
        if(TownScene == null) {
            // Assumes a UI_Comp_Town exists in the scene; its sibling components supply the
            // preview and editor used later.
            TownScene = FindObjectOfType<UI_Comp_Town>();

            SelectImageFiles.Add(TownScene.TownBackgroundFile);
            SelectImageFiles.Add(TownScene.TownForegroundFile);
            SelectImageFiles.Add(TownScene.TownFloorFile);

            TownPrevMode = TownScene.GetComponent<UI_Comp_TownPrevMode>();
            TownEditor = TownScene.GetComponent<UI_Comp_TownEditor>();
        }
        // Added here so every later GetComponent<ajax_Town>() call on this object finds it.
        this.gameObject.AddComponent<ajax_Town>();
    }

    /// <summary>
    /// Entry point. It stores the filter, caches the tables and layout, then starts the
    /// asynchronous bundle chain that ends in InitCategory and ShowList.
    /// </summary>
    public void ShowInteriorInven(IntenType a_Type) {
        LoadItemType = a_Type;

        InteriorSetDB = OwlDataAssetManager.Instance.FindData("interior_set");
        InteriorDB = OwlDataAssetManager.Instance.FindData("interior");
        InteriorItemDB = OwlDataAssetManager.Instance.FindData("interior_item");
        ListContentLayout = ListContent.GetComponent<GridLayoutGroup>();

        // The list cannot be drawn until both icon bundles have arrived, so the work continues in
        // the completion callbacks.
        Public_Control.m_AssetBundle.GetSingleAssetBundle("icon_interior.unity3d", CompleteInteriorAssetBundle);
    }

    /// <summary>
    /// Fills InteriorIcon from every sprite in the bundle and keeps the bundle so UnloadAsset can
    /// release it on close.
    /// </summary>
    private void CompleteInteriorAssetBundle(AssetBundle tmp_AssetBundle) {
        IconAssetBundle = tmp_AssetBundle;

        Sprite[] _UISprites = tmp_AssetBundle.LoadAllAssets<Sprite>();
        InteriorIcon.Clear();
        for (int i = 0; i < _UISprites.Length; i++) {
            string key = _UISprites[i].name.ToUpper();
            if (!InteriorIcon.ContainsKey(key)) {
                InteriorIcon.Add(key, _UISprites[i]);
            }
        }

        // Requested only after the first bundle has loaded, so both sprite dictionaries are filled
        // before InitCategory and ShowList run.
        Public_Control.m_AssetBundle.GetSingleAssetBundle("icon_interior_item.unity3d", CompleteInteriorItemIconAssetBundle);
    }

    private void CompleteInteriorItemIconAssetBundle(AssetBundle tmp_AssetBundle) {
        IconDecoAssetBundle = tmp_AssetBundle;

        Sprite[] _UISprites = tmp_AssetBundle.LoadAllAssets<Sprite>();
        InteriorIconDeco.Clear();
        for (int i = 0; i < _UISprites.Length; i++) {
            string key = _UISprites[i].name.ToUpper();
            if (!InteriorIconDeco.ContainsKey(key)) {
                InteriorIconDeco.Add(key, _UISprites[i]);
            }
        }

        // InitCategory must run first: it sets LoadCategoryType and LoadCategory, which ShowList
        // reads through SetCategory and InitData.
        InitCategory();
        this.ShowList();
    }

    /// <summary>
    /// Collects the distinct category strings into four lists and counts rows per category in
    /// G_index. It then creates one button per category, in the order set, special, normal, deco,
    /// and selects the first one.
    /// </summary>
    private void InitCategory() {
        if (!isInitGroup) {
            // Maps each category string to the number shown in parentheses on its button.
            // Categories from different tables share this map, so equal strings add to one count.
            var G_index = new Dictionary<string, int>();

            var SetItems = new List<string>();
            var DecoItems = new List<string>();
            var Specials = new List<string>();
            var Normals = new List<string>();

            if (LoadItemType == IntenType.AllItems || LoadItemType == IntenType.OnlyTownItems) {
                if (InteriorSetDB != null) {
                    for (int i = 0; i < InteriorSetDB.Count; i++) {
                        // A category of "-" means the row belongs to no category and gets no
                        // button.
                        if (InteriorSetDB[i]["category"] != "-") {
                            if (!SetItems.Contains(InteriorSetDB[i]["category"])) {
                                SetItems.Add(InteriorSetDB[i]["category"]);
                                // A set category is added with 0 the first time it is seen. It
                                // then counts only the sets that have at least one interior row;
                                // for example, three sets in category "A", two of them with
                                // interior rows, show "(2)".
                                G_index[InteriorSetDB[i]["category"]] = 0;
                            }

                            if (OwlDataAssetManager.Instance.FindDataCount("interior", "set_id", InteriorSetDB[i]["id"]) > 0) {
                                if (!G_index.ContainsKey(InteriorSetDB[i]["category"])) {
                                    G_index.Add(InteriorSetDB[i]["category"], 1);
                                } else {
                                    G_index[InteriorSetDB[i]["category"]]++;
                                }
                            }
                        }
                    }
                }

                for (int i = 0; i < InteriorDB.Count; i++) {
                    // Only visible rows that are not part of a set. A row is counted once under
                    // its event_category and once under its category, so one row can raise two
                    // buttons' counts.
                    if (InteriorDB[i]["show"] == "1" && InteriorDB[i]["set_id"] == "0") {
                        if (InteriorDB[i]["event_category"] != "-") {
                            if (!Specials.Contains(InteriorDB[i]["event_category"])) {
                                Specials.Add(InteriorDB[i]["event_category"]);
                            }

                            if (!G_index.ContainsKey(InteriorDB[i]["event_category"])) {
                                G_index.Add(InteriorDB[i]["event_category"], 1);
                            } else {
                                G_index[InteriorDB[i]["event_category"]]++;
                            }
                        }

                        if (InteriorDB[i]["category"] != "-") {
                            if (!Normals.Contains(InteriorDB[i]["category"])) {
                                Normals.Add(InteriorDB[i]["category"]);
                            }

                            if (!G_index.ContainsKey(InteriorDB[i]["category"])) {
                                G_index.Add(InteriorDB[i]["category"], 1);
                            } else {
                                G_index[InteriorDB[i]["category"]]++;
                            }
                        }
                    }
                }
            }

            if (LoadItemType == IntenType.AllItems || LoadItemType == IntenType.OnlyInteriorItems) {
                // Decoration rows create their category with 0 and count only when the player
                // holds at least one of the row's save_id in Items, so a category with nothing
                // owned shows "(0)".
                for (int i = 0; i < InteriorItemDB.Count; i++) {
                    if (InteriorItemDB[i]["show"] == "1") {
                        if (InteriorItemDB[i]["category"] != "-") {
                            if (!DecoItems.Contains(InteriorItemDB[i]["category"])) {
                                DecoItems.Add(InteriorItemDB[i]["category"]);
                            }
                        }

                        if (!G_index.ContainsKey(InteriorItemDB[i]["category"])) {
                            G_index.Add(InteriorItemDB[i]["category"], 0);
                        }

                        int Index = InteriorItemDB[i]["save_id"].ToInt();
                        if (MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Items].GetItemCount(Index) > 0) {
                            G_index[InteriorItemDB[i]["category"]]++;
                        }
                    }
                }
            }



            // Lists for categories that were not loaded stay empty, so this total equals the
            // number of buttons created below.
            int Total_Category = Specials.Count + SetItems.Count + Normals.Count + DecoItems.Count;
            CSlot = new UI_Comp_Interior_Category[Total_Category];

            int I_Index = 0;
            // Sorted as text, so "10" comes before "9" within each group.
            Specials.Sort();
            SetItems.Sort();
            Normals.Sort();
            DecoItems.Sort();


            // Creation order fixes the button order, and it decides which category CSlot[0] holds
            // as the default.
            if (LoadItemType == IntenType.AllItems || LoadItemType == IntenType.OnlyTownItems) {
                for (int i = 0; i < SetItems.Count; i++) {
                    Transform slot = ((GameObject)Instantiate(CategorySlot)).GetComponent<Transform>();
                    slot.SetParent(CategoryContent);
                    slot.localScale = Vector3.one;

                    CSlot[I_Index] = slot.GetComponent<UI_Comp_Interior_Category>();
                    CSlot[I_Index].IsCategoryType = ClientConsts.InteriorCategory.SetItem;
                    CSlot[I_Index].MainPanel = this;
                    CSlot[I_Index].CategoryIndex = SetItems[i];
                    // The category string is converted to a number and used as the StringDB key
                    // for the button label.
                    CSlot[I_Index].ButtonName.text = string.Format("{0}", MainSystem.Instance.StringDB[SetItems[i].ToInt()]);
                    CSlot[I_Index].GroupCount.text = string.Format("({0})", G_index[SetItems[i]]);
                    I_Index++;
                }

                for (int i = 0; i < Specials.Count; i++) {
                    Transform slot = ((GameObject)Instantiate(CategorySlot)).GetComponent<Transform>();
                    slot.SetParent(CategoryContent);
                    slot.localScale = Vector3.one;

                    CSlot[I_Index] = slot.GetComponent<UI_Comp_Interior_Category>();
                    CSlot[I_Index].IsCategoryType = ClientConsts.InteriorCategory.Special;
                    CSlot[I_Index].MainPanel = this;
                    CSlot[I_Index].CategoryIndex = Specials[i];
                    CSlot[I_Index].ButtonName.text = string.Format("{0}", MainSystem.Instance.StringDB[Specials[i].ToInt()]);
                    CSlot[I_Index].GroupCount.text = string.Format("({0})", G_index[Specials[i]]);
                    I_Index++;
                }

                for (int i = 0; i < Normals.Count; i++) {
                    Transform slot = ((GameObject)Instantiate(CategorySlot)).GetComponent<Transform>();
                    slot.SetParent(CategoryContent);
                    slot.localScale = Vector3.one;

                    CSlot[I_Index] = slot.GetComponent<UI_Comp_Interior_Category>();
                    CSlot[I_Index].IsCategoryType = ClientConsts.InteriorCategory.Normal;
                    CSlot[I_Index].MainPanel = this;
                    CSlot[I_Index].CategoryIndex = Normals[i];
                    CSlot[I_Index].ButtonName.text = string.Format("{0}", MainSystem.Instance.StringDB[Normals[i].ToInt()]);
                    CSlot[I_Index].GroupCount.text = string.Format("({0})", G_index[Normals[i]]);
                    I_Index++;
                }
            }


            if (LoadItemType == IntenType.AllItems || LoadItemType == IntenType.OnlyInteriorItems) {
                for (int i = 0; i < DecoItems.Count; i++) {
                    Transform slot = ((GameObject)Instantiate(CategorySlot)).GetComponent<Transform>();
                    slot.SetParent(CategoryContent);
                    slot.localScale = Vector3.one;

                    CSlot[I_Index] = slot.GetComponent<UI_Comp_Interior_Category>();
                    CSlot[I_Index].IsCategoryType = ClientConsts.InteriorCategory.Deco;
                    CSlot[I_Index].MainPanel = this;
                    CSlot[I_Index].CategoryIndex = DecoItems[i];

                    CSlot[I_Index].ButtonName.text = string.Format("{0}", MainSystem.Instance.StringDB[DecoItems[i].ToInt()]);
                    CSlot[I_Index].GroupCount.text = string.Format("({0})", G_index[DecoItems[i]]);
                    I_Index++;
                }
            }


            // Set before the default is chosen; later ShowList calls only re-check the buttons and
            // never rebuild them.
            isInitGroup = true;

            // Needs at least one category. The first button created becomes the selection that
            // ShowList displays first.
            LoadCategoryType = CSlot[0].IsCategoryType;
            LoadCategory = CSlot[0].CategoryIndex;
        }
    }

    /// <summary>
    /// Builds the rows for the current category. Each row gets a "set_item" marker ("1" for sets,
    /// "Deco", "0" for single items) and a "name" copied from the name=&lt;Lang&gt; column.
    /// ShowList and OnClick_Item branch on these values.
    /// </summary>
    private List<Dictionary<string, string>> InitData() {
        List<Dictionary<string, string>> temp = new List<Dictionary<string, string>>();

        if (LoadCategoryType == ClientConsts.InteriorCategory.SetItem) {
            Dictionary<int, Dictionary<string, string>> TempInteriorSetDB = OwlDataAssetManager.Instance.FindData("interior_set", "category", LoadCategory);
            for (int i = 0; i < TempInteriorSetDB.Count; i++) {
                // A set is listed only if some interior row points to it through set_id, which
                // matches how InitCategory counted it.
                if (OwlDataAssetManager.Instance.FindDataCount("interior", "set_id", TempInteriorSetDB[i]["id"]) > 0) {
                    TempInteriorSetDB[i].Add("set_item", "1");
                    TempInteriorSetDB[i].Add("name", TempInteriorSetDB[i][string.Format("name={0}", MainSystem.Instance.Lang)]);

                    temp.Add(TempInteriorSetDB[i]);
                }
            }
        }else if(LoadCategoryType == ClientConsts.InteriorCategory.Deco){
            Dictionary<int, Dictionary<string, string>> TempInteriorDecoDB = OwlDataAssetManager.Instance.FindData("interior_item", "category", LoadCategory);
            for (int i = 0; i < TempInteriorDecoDB.Count; i++) {
                if (TempInteriorDecoDB[i]["show"] == "1") {
                    TempInteriorDecoDB[i].Add("set_item", "Deco");
                    TempInteriorDecoDB[i].Add("name", TempInteriorDecoDB[i][string.Format("name={0}", MainSystem.Instance.Lang)]);

                    int Index = TempInteriorDecoDB[i]["save_id"].ToInt();
                    // Decoration rows the player holds none of are left out, so this list shows
                    // owned items only.
                    if (MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Items].GetItemCount(Index) > 0) {
                        temp.Add(TempInteriorDecoDB[i]);
                    }
                }
            }
        }else {
            // Normal categories are matched on the category column and Special ones on
            // event_category. Any other type leaves the column name empty.
            string _Category = string.Empty;
            if(LoadCategoryType == ClientConsts.InteriorCategory.Normal) {
                _Category = "category";
            }else if (LoadCategoryType == ClientConsts.InteriorCategory.Special) {
                _Category = "event_category";
            }

            Dictionary<int, Dictionary<string, string>> TempInteriorDB = OwlDataAssetManager.Instance.FindData("interior", _Category, LoadCategory);
            for (int i = 0; i < TempInteriorDB.Count; i++) {
                if (TempInteriorDB[i]["show"] == "1") {
                    TempInteriorDB[i].Add("set_item", "0");
                    TempInteriorDB[i].Add("name", TempInteriorDB[i][string.Format("name={0}", MainSystem.Instance.Lang)]);
                    // Single items also get a localized "acquisition" text; OnClick_Item shows it
                    // when an unbuyable item is not yet owned.
                    TempInteriorDB[i].Add("acquisition", TempInteriorDB[i][string.Format("acquisition={0}", MainSystem.Instance.Lang)]);

                    // Rows in a set appear only once the set's save_id flag is enabled in the
                    // Interior bool data; rows with no set always appear.
                    if (TempInteriorDB[i]["set_id"] == "0") {
                        temp.Add(TempInteriorDB[i]);
                    } else {
                        int Index = MainSystem.Instance.InteriorSetDB[TempInteriorDB[i]["set_id"]]["save_id"].ToInt();
                        if (MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Interior].IsEnable(Index)) {
                            temp.Add(TempInteriorDB[i]);
                        }
                    }
                }
            }
        }

        return temp;
        
    }

    /// <summary>
    /// Marks the one button whose CategoryIndex equals LoadCategory as checked and unchecks the
    /// rest.
    /// </summary>
    private void SetCategory() {
        for(int i = 0; i < CSlot.Length; i++) {
            if (LoadCategory == CSlot[i].CategoryIndex) {
                CSlot[i].SetCheck(true);
            } else {
                CSlot[i].SetCheck(false);
            }
        }
    }

    /// <summary>
    /// Rebuilds the list for the current category: it updates the buttons, reloads rows, replaces
    /// all slots, picks the cell size and slides the panel in.
    /// </summary>
    public void ShowList() {
        SetCategory();

        m_ListData = InitData();

        // Destroy only takes effect at the end of the frame, so the child count and indexes stay
        // stable during this loop.
        for (int i = 0; i < ListContent.childCount; i++) {
            Destroy(ListContent.GetChild(i).gameObject);
        }

        // Set when any Deco row is listed; it selects the shorter cell height below.
        bool pornDetect = false;

        for (int i = 0; i < m_ListData.Count; i++) {
            Transform slot = ((GameObject)Instantiate(ContentSlot)).GetComponent<Transform>();
            slot.SetParent(ListContent);
            slot.localScale = Vector3.one;

            UI_Comp_Interior_Slot C_slot = slot.GetComponent<UI_Comp_Interior_Slot>();

            // The marker added by InitData picks the slot filler.
            if (m_ListData[i]["set_item"] == "1") {
                InteriorSetItemSlot(C_slot, i);
            }else if (m_ListData[i]["set_item"] == "Deco") {
                InteriorDecoItemSlot(C_slot, i);
                pornDetect = true;
            } else {
                InteriorItemSlot(C_slot, i);
            }
        }

        if (pornDetect) {
            // Decoration slots use a 164-pixel cell height and all other lists use 200; the width
            // is 166 in both cases.
            ListContentLayout.cellSize = new Vector2(166f, 164f);
        } else {
            ListContentLayout.cellSize = new Vector2(166f, 200f);
        }

        OriginalPosY = MainPanel.transform.localPosition.y;
        // Slides MainPanel to local Y -15 over 0.3 seconds; OnClick_Close reverses this move.
        LeanTween.moveLocalY(MainPanel, -15f, 0.3f).setEaseInOutQuad();
    }

    /// <summary>
    /// Fills a set slot. When the set's condition fails, the slot shows the condition text. When it
    /// passes, the slot shows either the owned label or the price, depending on the set's save_id
    /// flag.
    /// </summary>
    private void InteriorSetItemSlot(UI_Comp_Interior_Slot slot, int a_index) {
        slot.MainPanel = this;
        slot.DataIndex = a_index;

        string _ImageName = m_ListData[slot.DataIndex]["image"].ToUpper();
        if (InteriorIcon.ContainsKey(_ImageName)) {
            slot.ItemIcon.sprite = InteriorIcon[_ImageName];
        } else {
            // The fallback sprite I_TOWN_EMPTY must exist in the interior icon bundle.
            slot.ItemIcon.sprite = InteriorIcon["I_TOWN_EMPTY"];
        }
        slot.ItemName.text = string.Format("{0}", m_ListData[slot.DataIndex]["name"]);
        slot.IconUse.SetActive(false);
        slot.IconUseSlot.SetActive(false);
        slot.IconSet.SetActive(false);
        // A non-"0" group id makes OnClick_Item open the set info window instead of buying.
        slot.SetItemGroupId = m_ListData[slot.DataIndex]["id"];

        slot.PrevIcon.SetActive(false);
        slot.TextHaved.text = MainSystem.Instance.StringDB[1165];
        if (ConditionManager.Instance.CheckCondition(m_ListData[slot.DataIndex]["condition_type"], m_ListData[slot.DataIndex]["condition_value"])) {
            slot.PanelConditon.SetActive(false);
            if (MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Interior].IsEnable(m_ListData[slot.DataIndex]["save_id"].ToInt())) {
                slot.PanelPrice.SetActive(false);
                slot.NohaveSlot.SetActive(false);
            } else {
                slot.TextHaved.gameObject.SetActive(false);
                slot.PriceIcon.sprite = MainSystem.Instance.Get_ItemIcon(MainSystem.Instance.Get_ItemTypeStringToKey(m_ListData[slot.DataIndex]["price_type"]), m_ListData[slot.DataIndex]["price_id"].ToInt());
                slot.PriceText.text = m_ListData[slot.DataIndex]["price_count"];
                slot.NohaveSlot.SetActive(true);
            }
        } else {
            slot.ConditonText.text = ConditionManager.Instance.StringCondition(m_ListData[slot.DataIndex]["condition_type"], m_ListData[slot.DataIndex]["condition_value"]);
            slot.TextHaved.gameObject.SetActive(false);
            slot.PanelPrice.SetActive(false);
            slot.NohaveSlot.SetActive(true);
        }

        slot.SlotInteriorItemOnly.gameObject.SetActive(false);
    }

    /// <summary>
    /// Fills a decoration slot. Status panels are hidden and replaced by an owned-count badge.
    /// </summary>
    private void InteriorDecoItemSlot(UI_Comp_Interior_Slot slot, int a_index) {
        slot.MainPanel = this;
        slot.SetItemGroupId = "0";
        slot.DataIndex = a_index;

        // No fallback here: the row's image must have a matching "I_" sprite in the decoration
        // bundle.
        string _ImageName = string.Format("I_{0}", m_ListData[slot.DataIndex]["image"].ToUpper());
        slot.ItemIcon.sprite = InteriorIconDeco[_ImageName];
        slot.ItemIcon.transform.localPosition = new Vector2(0f, -19f);
        slot.ItemIcon.SetNativeSize();

        int _Index = m_ListData[slot.DataIndex]["save_id"].ToInt();
        slot.ItemName.text = m_ListData[slot.DataIndex]["name"];
        slot.NohaveSlot.SetActive(false);
        slot.IconUseSlot.SetActive(false);
        slot.IconUse.SetActive(false);
        slot.IconSet.SetActive(false);
        slot.PanelConditon.SetActive(false);
        slot.PanelPrice.SetActive(false);
        slot.PrevIcon.SetActive(false);
        slot.TextHaved.gameObject.SetActive(false);
        slot.CountInteriorItemOnly.text = string.Format("x{0}", MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Items].GetItemCount(_Index));

        // The badge widens by 20 pixels per character plus 12; for example, "x12" gives 3*20+12 =
        // 72 pixels, at a height of 38.
        float width = (slot.CountInteriorItemOnly.text.Length * 20) + 12;
        if (width < 42f) {
            width = 42f;
        }

        slot.SlotInteriorItemOnly.sizeDelta = new Vector2(width, 38f);
    }

    /// <summary>
    /// Fills a single-item slot: it sets the icon, the in-use and set marks, and the preview icon,
    /// then chooses the owned, price or condition display.
    /// </summary>
    private void InteriorItemSlot(UI_Comp_Interior_Slot slot, int a_index) {
        slot.MainPanel = this;
        slot.SetItemGroupId = "0";
        slot.DataIndex = a_index;

        // Only the text before the first '.' is used, so an image "abc.png" looks up "I_ABC".
        string[] _ImageFileName = m_ListData[slot.DataIndex]["image"].Split('.');
        string _ImageName = string.Format("I_{0}", _ImageFileName[0].ToUpper());
        if (InteriorIcon.ContainsKey(_ImageName)) {
            slot.ItemIcon.sprite = InteriorIcon[_ImageName];
        } else {
            slot.ItemIcon.sprite = InteriorIcon["I_TOWN_EMPTY"];
        }
        slot.ItemName.text = string.Format("{0}", m_ListData[slot.DataIndex]["name"]);
        slot.IconUse.SetActive(SelectImageFiles.Contains(m_ListData[slot.DataIndex]["id"]) ? true : false);
        // IconUseSlot follows IconUse, so both show together.
        slot.IconUseSlot.SetActive(slot.IconUse.activeSelf);
        slot.IconSet.SetActive(m_ListData[slot.DataIndex]["set_id"] == "0" ? false : true);

        int _Index = m_ListData[slot.DataIndex]["id"].ToInt();
        // Id 20000 never shows the preview icon. Other items show it only when they are not
        // already in use.
        if (_Index == 20000) {
            slot.PrevIcon.SetActive(false);
        } else {
            slot.PrevIcon.SetActive(!slot.IconUse.activeSelf);
        }

        // A price_type of "None" means the item cannot be bought. It shows the owned label when
        // the Interior flag is enabled, and StringDB[578] otherwise.
        if (m_ListData[slot.DataIndex]["price_type"] == "None") {
            slot.TextHaved.text = MainSystem.Instance.StringDB[1165];
            if (MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Interior].IsEnable(_Index)) {
                slot.PanelConditon.SetActive(false);
                slot.PanelPrice.SetActive(false);
                slot.NohaveSlot.SetActive(false);
            } else {
                slot.ConditonText.text = MainSystem.Instance.StringDB[578];
                slot.TextHaved.gameObject.SetActive(false);
                slot.PanelPrice.SetActive(false);
                slot.NohaveSlot.SetActive(true);
            }
        } else {
            // Id 20000 uses label StringDB[1170] in place of the usual owned label 1165.
            slot.TextHaved.text = (m_ListData[slot.DataIndex]["id"] == "20000") ? MainSystem.Instance.StringDB[1170] : MainSystem.Instance.StringDB[1165];

            if (ConditionManager.Instance.CheckCondition(m_ListData[slot.DataIndex]["condition_type"], m_ListData[slot.DataIndex]["condition_value"])) {
                // When the condition is met, ids above 10000 hide price and lock panels without
                // checking the Interior ownership flag.
                if (_Index > 10000) {   // 타운용
                    slot.PanelConditon.SetActive(false);
                    slot.PanelPrice.SetActive(false);
                    slot.NohaveSlot.SetActive(false);
                } else {
                    slot.PanelConditon.SetActive(false);
                    if (MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Interior].IsEnable(_Index)) {
                        slot.PanelPrice.SetActive(false);
                        slot.NohaveSlot.SetActive(false);
                    } else {
                        slot.TextHaved.gameObject.SetActive(false);
                        slot.PriceIcon.sprite = MainSystem.Instance.Get_ItemIcon(MainSystem.Instance.Get_ItemTypeStringToKey(m_ListData[slot.DataIndex]["price_type"]), m_ListData[slot.DataIndex]["price_id"].ToInt());
                        slot.PriceText.text = m_ListData[slot.DataIndex]["price_count"];
                        slot.NohaveSlot.SetActive(true);
                    }
                }
            } else {
                slot.ConditonText.text = ConditionManager.Instance.StringCondition(m_ListData[slot.DataIndex]["condition_type"], m_ListData[slot.DataIndex]["condition_value"]);
                slot.TextHaved.gameObject.SetActive(false);
                slot.PanelPrice.SetActive(false);
                slot.NohaveSlot.SetActive(true);
            }
        }
        slot.SlotInteriorItemOnly.gameObject.SetActive(false);
    }

    /// <summary>
    /// While previewing, the close button exits the preview instead, which reopens the buy
    /// confirmation.
    /// </summary>
    public void OnClick_Close() {
        if (IsPrevMode) {
            OnClick_PreviewModeClose();
            return;
        }
        SoundSystem.PlaySE("SE_Touch");
        // Destruction waits for the 0.3-second slide back to OriginalPosY to finish.
        LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEaseInOutQuad().setOnComplete(OnComplete_CloseWin);
    }

    private void OnComplete_CloseWin() {
        // Also called directly from OnSelect_InteriorItem, which closes at once without the slide.
        UnloadAsset();

        InteriorIcon.Clear();

        Destroy(this.gameObject);
    }

    private void UnloadAsset() {
        if (IconAssetBundle != null) {
            // Unload(true) also unloads the sprites taken from the bundle, so the dictionaries
            // must not be used after this; the object is destroyed right after.
            IconAssetBundle.Unload(true);
            IconAssetBundle = null;
        }

        if (IconDecoAssetBundle != null) {
            IconDecoAssetBundle.Unload(true);
            IconDecoAssetBundle = null;
        }
    }

    /// <summary>
    /// Routes a slot click. Deco rows go to install or sell. Unpurchased items that meet their
    /// condition go to the buy confirmation. Owned or free items apply at once through a town data
    /// request. Sets open the info window.
    /// </summary>
    public void OnClick_Item(int a_index, string a_SetItemGroupId) {
        SoundSystem.PlaySE("SE_Touch");

        if (m_ListData[a_index]["set_item"] == "Deco") {
            BuyIndex = a_index;
            
            // In interior-only mode a decoration click goes straight to install, the same as
            // choosing button 1.
            if (LoadItemType == IntenType.OnlyInteriorItems) {
                OnSelect_InteriorItem(1);
            } else {
                // Two buttons: the first is sell, enabled only when the item can be sold and
                // labelled 571 or 572; the second is labelled 570. OnSelect_InteriorItem receives
                // the button index.
                bool IsSell = MainSystem.Instance.IsSellEnableItem(m_ListData[BuyIndex]["sell_id"]);

                UI_Public.m_SelectButtonOnly.ShowSelectOnlyButtons(m_ListData[BuyIndex]["name"],
                    InteriorIconDeco[string.Format("I_{0}", m_ListData[BuyIndex]["image"].ToUpper())],
                    new string[] { MainSystem.Instance.StringDB[(IsSell) ? 571 : 572], MainSystem.Instance.StringDB[570] },
                    new bool[] { (IsSell) ? true : false, true },
                    new bool[] { false, true }, 340f, OnSelect_InteriorItem, false);
            }

            return;
        }

        if (a_SetItemGroupId == "0") {
            int item_id = m_ListData[a_index]["id"].ToInt();
            string condition_type = m_ListData[a_index]["condition_type"];
            string condition_value = m_ListData[a_index]["condition_value"];
            
            // Unbuyable items apply when owned; otherwise the localized acquisition text is shown.
            if(m_ListData[a_index]["price_type"] == "None") {
                if (MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Interior].IsEnable(item_id)) {
                    UI_Public.Loading(true);
                    GetComponent<ajax_Town>().ChangeTownData(m_ListData[a_index]["type"], m_ListData[a_index]["id"].ToInt(), ResultChangeTownData);
                } else {
                    UI_Public.m_MsgBox.ShowMsgBox(m_ListData[a_index]["acquisition"].ToReplaceNewline());
                }
            }else {
                if (ConditionManager.Instance.CheckCondition(condition_type, condition_value)) {   //조건만족
                    // Only ids below 10000 that are not yet owned go to the buy confirmation. For
                    // example, id 10005 with its condition met applies directly without a
                    // purchase.
                    if (item_id < 10000 && !MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Interior].IsEnable(item_id)) {
                        BuyIndex = a_index;
                        ShowConfirmWindow();
                    } else {
                        UI_Public.Loading(true);
                        GetComponent<ajax_Town>().ChangeTownData(m_ListData[a_index]["type"], m_ListData[a_index]["id"].ToInt(), ResultChangeTownData);
                    }
                } else {
                    SoundSystem.PlaySE("SE_Alert");
                    UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[297], ConditionManager.Instance.StringCondition(condition_type, condition_value)));
                }
            }
        } else {
            // Set rows pass the icon dictionary along, so the info window can draw icons from this
            // window's bundle.
            UI_Game.OpenInteriorInfo(m_ListData[a_index], InteriorIcon, this);
        }
    }

    /// <summary>
    /// Handles the sell-or-install choice. A result of -1 returns without action, 0 opens the sell
    /// window, and 1 installs.
    /// </summary>
    private void OnSelect_InteriorItem(int result) {
        if (result == -1) {
            return;
        }

        if (result == 0) {
            // Passes this object and the method name "ShowList" to the sell window.
            UI_Game.OpenInteriorItemSell(m_ListData[BuyIndex], InteriorIconDeco[string.Format("I_{0}", m_ListData[BuyIndex]["image"].ToUpper())], this.gameObject, "ShowList");
        }

        if(result == 1) {
            TownEditor.OnClick_NewInstallInteriorItem(m_ListData[BuyIndex]["save_id"]);
            // Skips the closing slide: the bundles are unloaded and the window is destroyed
            // immediately after the install call.
            OnComplete_CloseWin();
        }
    }

    /// <summary>
    /// Shows the purchase confirmation for BuyIndex with a preview button and a confirm callback.
    /// The icon key is built as in InteriorItemSlot but has no fallback. OnClick_PreviewModeClose
    /// calls this again after a preview.
    /// </summary>
    private void ShowConfirmWindow() {
        string _Category = MainSystem.Instance.StringDB[1174];
        UI_Public.m_UseItemConfirm.ShowItemUseConfirmWithSpecialButton(string.Format(MainSystem.Instance.StringDB[116], m_ListData[BuyIndex]["name"]),
                                                                        MainSystem.Instance.StringDB[541], _Category,
                                                                        InteriorIcon[string.Format("I_{0}", m_ListData[BuyIndex]["image"].Split('.')[0].ToUpper())],
                                                                        MainSystem.Instance.Get_ItemTypeStringToKey(m_ListData[BuyIndex]["price_type"]), m_ListData[BuyIndex]["price_id"].ToInt(), m_ListData[BuyIndex]["price_count"].ToInt(),
                                                                        OnClick_PreviewItem, ConfirmBuyInteriorItem);
    }

    /// <summary>
    /// After a town change succeeds, it reloads each town image whose id is above 0, refreshes
    /// SelectImageFiles so in-use marks move to the new item, and rebuilds the list. On failure it
    /// plays an alert and shows StringDB[201].
    /// </summary>
    public void ResultChangeTownData(bool result) {
        UI_Public.Loading(false);
        if (result) {
            SoundSystem.PlaySE("SE_Good");

            if (TownScene != null) {
                if (MainSystem.Instance.MyTownUserData.TownBackgroundId > 0) {
                    TownScene.ReLoadTownBackgroundImage();
                }
                if (MainSystem.Instance.MyTownUserData.TownForegroundId > 0) {
                    TownScene.ReLoadTownForegroundImage();
                }
                if (MainSystem.Instance.MyTownUserData.TownTileId > 0) {
                    TownScene.ReLoadTownFloorImage();
                }

                SelectImageFiles.Clear();
                SelectImageFiles.Add(TownScene.TownBackgroundFile);
                SelectImageFiles.Add(TownScene.TownForegroundFile);
                SelectImageFiles.Add(TownScene.TownFloorFile);
            }
            ShowList();
        } else {
            SoundSystem.PlaySE("SE_Alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
        }
    }

    /// <summary>
    /// Only an explicit Confirm sends the purchase; any other answer drops it silently.
    /// </summary>
    private void ConfirmBuyInteriorItem(ClientConsts.Confirm a_Confirm) {
        if(a_Confirm == ClientConsts.Confirm.Confirm) {
            UI_Public.Loading(true);
            GetComponent<ajax_Interior>().BuyItem(m_ListData[BuyIndex], ResultBuyInteriorItem);
        }
    }
    

    private void ResultBuyInteriorItem(bool result) {
        UI_Public.Loading(false);
        if (result) {
            // A successful purchase asks whether to install now; ConfrimInstallNow receives the
            // answer.
            UI_Public.m_Confirm.ShowConfirm(MainSystem.Instance.StringDB[326], MainSystem.Instance.StringDB[501], ConfrimInstallNow, true);
        } else {
            SoundSystem.PlaySE("SE_Alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
        }
    }

    /// <summary>
    /// Confirm applies the bought row to the town with the same request used for owned items.
    /// Otherwise a message is shown and the list is rebuilt so the row appears as owned.
    /// </summary>
    private void ConfrimInstallNow(ClientConsts.Confirm a_Confirm) {
        if (a_Confirm == ClientConsts.Confirm.Confirm) {
            UI_Public.Loading(true);
            GetComponent<ajax_Town>().ChangeTownData(m_ListData[BuyIndex]["type"], m_ListData[BuyIndex]["id"].ToInt(), ResultChangeTownData);
        } else {
            SoundSystem.PlaySE("SE_Good");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[145]);
            ShowList();
        }
    }

    /// <summary>
    /// Category buttons call this with their own string and type. The scroll resets to the top (a
    /// normalized position of 1 is the top) before the list is rebuilt.
    /// </summary>
    public void OnClick_Category(string a_Category, ClientConsts.InteriorCategory a_CategoryType) {
        SoundSystem.PlaySE("SE_Touch");
        LoadCategoryType = a_CategoryType;
        LoadCategory = a_Category;
        ScrollPanel.verticalNormalizedPosition = 1.0f;
        ShowList();
    }
    
    #region InteriorPreview
    /// <summary>
    /// Restores the window hidden by OnClick_PreviewItem, ends the town preview, and reopens the
    /// confirmation for the same BuyIndex.
    /// </summary>
    public void OnClick_PreviewModeClose() {
        SoundSystem.PlaySE("SE_Touch");
        IsPrevMode = false;
        BackGroundPanel.SetActive(true);
        MainPanel.transform.localScale = Vector2.one;
        PreviewModeCloseButton.SetActive(false);
        TownPrevMode.EndPreviewMode();
        ShowConfirmWindow();
    }

    /// <summary>
    /// Hides the window by scaling MainPanel to zero rather than deactivating it, so
    /// OnClick_PreviewModeClose can restore it with scale one.
    /// </summary>
    public void OnClick_PreviewItem() {
        SoundSystem.PlaySE("SE_Touch");
        IsPrevMode = true;
        BackGroundPanel.SetActive(false);
        MainPanel.transform.localScale = Vector2.zero;
        PreviewModeCloseButton.SetActive(true);
        TownPrevMode.StartPreviewMode(m_ListData[BuyIndex]["id"]);
    }
    #endregion InteriorPreview
}
