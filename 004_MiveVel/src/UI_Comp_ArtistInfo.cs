/*
 * Shows an artist's profile window: a Spine avatar, a costume list with lock states and production
 * values, description text, and either a seed purchase button or a planting action. One of the
 * three Show methods stores the artist ID and a callback target, then starts a chain of loads: the
 * artist asset bundle, then its SkeletonDataAsset, then the voice bundle. Only after the voices
 * are loaded do UpdateContent and SetPanel fill the window and slide it in. Awake must run first,
 * because it builds the dictionaries that UpdateContent looks up by dress-type name. Closing
 * slides the panels out and destroys the object, and OnDisable then unloads the bundles this
 * component loaded itself and cancels its tweens.
 */
using LitJson;
using OwlCodeExtensions;
using Spine.Unity;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_ArtistInfo : MonoBehaviour
{
    /// <summary>
    /// Awake parks this panel at x -2000 and PanelInfo at x 2000, off screen. UpdateContent slides
    /// them to -290 and 290, and OnClick_Close sends them back.
    /// </summary>
    public GameObject PanelArtist;
    public GameObject PanelInfo;
    /// <summary>
    /// Kept hidden until OnComplete_OpenWin runs, so closing can only start after the opening slide
    /// has finished.
    /// </summary>
    public GameObject ButtonClose;
    //==================================================================================
    //상단 카테고리
    int LoadCategory = 0;
    /// <summary>
    /// Each child must carry a UI_Comp_Public_Category. Its child order becomes the tab index
    /// compared with LoadCategory.
    /// </summary>
    public Transform CategoryListPanel;   //카테고리 리스트(카테고리슬롯들의 부모객체)
    /// <summary>
    /// Entry i has DataIndex i, so SetPanel can match a slot to LoadCategory by position.
    /// </summary>
    UI_Comp_Public_Category[] CSlot;          //리스트에 생성된 카테고리슬롯들
    //==================================================================================
    public GameObject ImageHidePanel;
    /// <summary>
    /// SetPanel activates only the entry whose index equals LoadCategory and deactivates every
    /// other entry.
    /// </summary>
    public GameObject[] InfoPanel;
    //==================================================================================
    public GameObject BuyButtonPanel;               //구매버튼 패널
    public Image PriceIcon;                         //소비재화 아이콘
    public Text PriceValue;                         //소비재화 양
    public Text BuyButtonText;                      //구매버튼글
    /// <summary>
    /// Hidden by ShowArtistInfo and ShowSeedInfo. ShowSeedInfoForPlant does not touch it, so it
    /// keeps whatever active state the object already has.
    /// </summary>
    public GameObject SeedingButtonPanel;           //이곳에 씨앗을 심어주세요 정보 팝업창
    //==================================================================================
    public Text ArtistName;                         //아티스트 이름 텍스트
    public Text TextConstumeTitle;                  //코스튬 목록 타이틀 텍스트
    public GameObject IconMaster;                   //마스터 텍스트
    public Text TextDesciptLyric;                   //가사 첨가
    public Text TextDesciptGem;                     //보석 첨가
    public Text TextDesciptArtist;                  //아티스트 특이사항 첨가

    public Image DefaultCoinIcon;            //아티스트 기본 생산량 아이콘
    public Text TextDefaultCoin;            //아티스트 기본 생산량
    /// <summary>
    /// Hidden in both seed modes; it stays visible only in the ShowArtistInfo path.
    /// </summary>
    public GameObject SlotGetCount;          //아티스트 보유량 슬롯
    public Text TextGetCount;               //아티스트 보유량

    public GameObject SlotVoice;             //보이스 횟수
    public Text TextVoice;                  //보이스 횟수 텍스트

    /// <summary>
    /// Keyed by child names of InfoList_Costume. UpdateContent indexes it with dress-type names, so
    /// every dress type needs a child of that exact name, or the lookup throws
    /// KeyNotFoundException.
    /// </summary>
    Dictionary<string, GameObject> InfoCostumeIcon = new Dictionary<string, GameObject>();
    Dictionary<string, GameObject> InfoCostumeIconLock = new Dictionary<string, GameObject>();

    public Transform InfoList_Costume;                          //코스튬 목록
    public ScrollRect CostumeScrollPanel;                       //코스튬 스크롤
    public Transform ListContent_CostumeSlot;                   //코스튬 컨텐츠(코스튬 슬롯들의 부모객체)
    Image GemIcon;
    /// <summary>
    /// These slot dictionaries are all keyed by child names of ListContent_CostumeSlot, filled once
    /// in Awake and read per dress type in UpdateContent.
    /// </summary>
    Dictionary<string, GameObject> CostumeSlot = new Dictionary<string, GameObject>();
    Dictionary<string, GameObject> CostumeSlotLockSlot = new Dictionary<string, GameObject>();
    Dictionary<string, GameObject> CostumeSlotLockIcon = new Dictionary<string, GameObject>();
    Dictionary<string, SkeletonGraphic> CostumeSlotSpine = new Dictionary<string, SkeletonGraphic>();
    /// <summary>
    /// The "Ear" slot shows two previews, under MaskL and MaskR. They are stored here, and
    /// CostumeSlotSpine therefore has no "Ear" key.
    /// </summary>
    SkeletonGraphic[] CostumeSlotSpineEar = new SkeletonGraphic[2];
    Dictionary<string, Text> CostumeSlotName = new Dictionary<string, Text>();
    Dictionary<string, GameObject> CostumeCoinSlot = new Dictionary<string, GameObject>();
    Dictionary<string, Text> CostumeCoinValue = new Dictionary<string, Text>();
    Dictionary<string, GameObject> CostumeTimeSlot = new Dictionary<string, GameObject>();
    Dictionary<string, Text> CostumeTimeValue = new Dictionary<string, Text>();

    //==================================================================================
    public SkeletonGraphic AvataSpine;              //아바타 스파인
    public GameObject TalkBox;                      //말풍선 패널
    public GameObject TalkMasterWord;               //캐릭터가 하는 말
    public Text TalkBoxText;                        //말풍선 텍스트


    //==================================================================================
    bool isPlayVoice = false;
    /// <summary>
    /// Handle of the running talk-bubble tween, so OnDisable can cancel it.
    /// </summary>
    LTDescr LTTalkBox;
    /// <summary>
    /// Key into ArtistDB. Its integer form (ToInt) is the item ID used for ownership counts.
    /// </summary>
    string m_ArtistID;
    /// <summary>
    /// Maps clip name to clip. OnClick_PlayVoice matches it against a talk entry's "se" field. It
    /// is filled with Add, so a second clip with the same name throws.
    /// </summary>
    Dictionary<string, AudioClip> VoiceList = new Dictionary<string, AudioClip>();
    List<Dictionary<string, string>> TalkDB = new List<Dictionary<string, string>>();
    //==================================================================================
    Color m_SpineColor = Color.white;
    void Awake()
    {
        // ajax_Seed is fetched again with GetComponent in ConfirmBuySeed, so it has to be added
        // here.
        this.gameObject.AddComponent<ajax_Costume>();
        this.gameObject.AddComponent<ajax_Seed>();

        ButtonClose.SetActive(false);
        AvataSpine.gameObject.SetActive(false);

        PanelArtist.transform.localPosition = new Vector2(-2000, 0);
        PanelInfo.transform.localPosition = new Vector2(2000, 0);

        // Every child needs "Lock" and "Icon" children, and PublicIcon needs a key
        // "icon_dress_<child name>". Otherwise Find yields null or the indexer throws.
        for (int i = 0; i < InfoList_Costume.childCount; i++)
        {
            InfoCostumeIcon.Add(InfoList_Costume.GetChild(i).name, InfoList_Costume.GetChild(i).gameObject);
            InfoCostumeIconLock.Add(InfoList_Costume.GetChild(i).name, InfoList_Costume.GetChild(i).transform.Find("Lock").gameObject);
            //코스튬 아이콘
            InfoList_Costume.GetChild(i).transform.Find("Icon").GetComponent<Image>().sprite = MainSystem.Instance.PublicIcon[string.Format("icon_dress_{0}", InfoList_Costume.GetChild(i).name)];
        }

        for (int i = 0; i < ListContent_CostumeSlot.childCount; i++)
        {
            CostumeSlot.Add(ListContent_CostumeSlot.GetChild(i).name, ListContent_CostumeSlot.GetChild(i).gameObject);
            CostumeSlotLockSlot.Add(ListContent_CostumeSlot.GetChild(i).name, ListContent_CostumeSlot.GetChild(i).transform.Find("Lock").gameObject);

            // The ear slot has two spine previews, at Mask/MaskL/Spine and Mask/MaskR/Spine. Every
            // other slot has one, at Mask/Spine.
            if(ListContent_CostumeSlot.GetChild(i).name == "Ear")
            {
                CostumeSlotSpineEar[0] = ListContent_CostumeSlot.GetChild(i).transform.Find("Mask").transform.Find("MaskL").Find("Spine").GetComponent<SkeletonGraphic>();
                CostumeSlotSpineEar[1] = ListContent_CostumeSlot.GetChild(i).transform.Find("Mask").transform.Find("MaskR").Find("Spine").GetComponent<SkeletonGraphic>();
            }
            else
            {
                CostumeSlotSpine.Add(ListContent_CostumeSlot.GetChild(i).name, ListContent_CostumeSlot.GetChild(i).transform.Find("Mask").Find("Spine").GetComponent<SkeletonGraphic>());
            }

            // Each slot must also contain Mask/Lock, Text_Title, Icon, Coin/CoinIcon,
            // Coin/TextCoin, Time and Time/TextTime.
            CostumeSlotLockIcon.Add(ListContent_CostumeSlot.GetChild(i).name, ListContent_CostumeSlot.GetChild(i).transform.Find("Mask").Find("Lock").gameObject);
            CostumeSlotName.Add(ListContent_CostumeSlot.GetChild(i).name, ListContent_CostumeSlot.GetChild(i).transform.Find("Text_Title").GetComponent<Text>());
            //코스튬 아이콘
            ListContent_CostumeSlot.GetChild(i).transform.Find("Icon").GetComponent<Image>().sprite = MainSystem.Instance.PublicIcon[string.Format("icon_dress_{0}", ListContent_CostumeSlot.GetChild(i).name)];
            //코스튬
            CostumeCoinSlot.Add(ListContent_CostumeSlot.GetChild(i).name, ListContent_CostumeSlot.GetChild(i).transform.Find("Coin").gameObject);
            // Every slot shows the same COIN currency sprite; only the number next to it differs
            // per costume.
            CostumeCoinSlot[ListContent_CostumeSlot.GetChild(i).name].transform.Find("CoinIcon").GetComponent<Image>().sprite = MainSystem.Instance.Get_SpriteCurrency(GlobalConsts.CurrencyTypes.COIN);
            CostumeCoinValue.Add(ListContent_CostumeSlot.GetChild(i).name, CostumeCoinSlot[ListContent_CostumeSlot.GetChild(i).name].transform.Find("TextCoin").GetComponent<Text>());

            CostumeTimeSlot.Add(ListContent_CostumeSlot.GetChild(i).name, ListContent_CostumeSlot.GetChild(i).transform.Find("Time").gameObject);
            CostumeTimeValue.Add(ListContent_CostumeSlot.GetChild(i).name, CostumeTimeSlot[ListContent_CostumeSlot.GetChild(i).name].transform.Find("TextTime").GetComponent<Text>());
        }

        // Runs after the dictionaries are built, so the tab slots exist before any Show method can
        // reach SetPanel.
        InitCategory();
    }

    /// <summary>
    /// Plain profile mode, with neither the buy panel nor the planting panel. Target and Method are
    /// stored for the later SendMessage callbacks.
    /// </summary>
    public void ShowArtistInfo(string ArtistID, GameObject a_target, string a_method)
    {
        Debug.Log("ShowArtistInfo");
        Target = a_target;
        Method = a_method;
        m_ArtistID = ArtistID;
        SeedingButtonPanel.SetActive(false);
        BuyButtonPanel.SetActive(false);

        LoadArtistAssetBundle();
    }

    /// <summary>
    /// Purchase mode. SetBuyPriceData fills the price and turns BuyButtonPanel on before the
    /// bundles load.
    /// </summary>
    public void ShowSeedInfo(string ArtistID, GameObject a_target, string a_method)
    {
        Debug.Log("ShowSeedInfo");
        Target = a_target;
        Method = a_method;
        m_ArtistID = ArtistID;
        SlotGetCount.SetActive(false);
        SeedingButtonPanel.SetActive(false);
        SetBuyPriceData();

        LoadArtistAssetBundle();
    }

    /// <summary>
    /// Planting mode. The owned-count slot and the buy panel are hidden, and OnClick_PlantSeed
    /// later notifies Target.
    /// </summary>
    public void ShowSeedInfoForPlant(string ArtistID, GameObject a_target, string a_method)
    {
        Debug.Log("ShowSeedInfoForPlant");
        Target = a_target;
        Method = a_method;
        m_ArtistID = ArtistID;
        SlotGetCount.SetActive(false);
        BuyButtonPanel.SetActive(false);

        LoadArtistAssetBundle();
    }

    /// <summary>
    /// Set only when this component loads the bundle itself, so OnDisable unloads it. The garden's
    /// shared bundle is reused without being stored here.
    /// </summary>
    private AssetBundle ArtistAssetBundles;
    private SkeletonDataAsset ArtistSDA;
    AssetBundle ArtistAssetVoiceBundles;
    /// <summary>
    /// Decides the silhouette colour and loads the touch talk lines first. It then builds the
    /// bundle name from asset_artist; for example, "a01" becomes "a01.unity3d".
    /// </summary>
    void LoadArtistAssetBundle()
    {
        if (MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Artist].GetItemCount(m_ArtistID.ToInt()) == 0)
        {
            m_SpineColor = Color.black;
        }

        TalkDB = MainSystem.Instance.GetTalkDBWithTouch(m_ArtistID);
        string str_ArtistAsset = string.Format("{0}.unity3d", MainSystem.Instance.ArtistDB[m_ArtistID]["asset_artist"]);
        // When the garden already holds the same bundle, it is reused directly. Since it is not
        // stored in ArtistAssetBundles, closing this window leaves it loaded.
        if (MainSystem.Instance.GardenAvataAssetbundle != null && MainSystem.Instance.GardenAvataAssetbundle.name == str_ArtistAsset)
        {
            //이미 로드했다.
            SetArtistSDA(MainSystem.Instance.GardenAvataAssetbundle);
            return;
        }

        // Processing continues in CompleteArtistAssetBundle when the bundle is delivered.
        Public_Control.m_AssetBundle.GetSingleAssetBundle(str_ArtistAsset, CompleteArtistAssetBundle);
    }
    void CompleteArtistAssetBundle(AssetBundle tmp_AssetBundle)
    {
        ArtistAssetBundles = tmp_AssetBundle;
        SetArtistSDA(tmp_AssetBundle);
    }

    /// <summary>
    /// Loads every asset only to find the first one whose name contains "SkeletonData", then loads
    /// that asset as the SkeletonDataAsset. The voice bundle is then resolved the same way, by
    /// reuse or by loading.
    /// </summary>
    void SetArtistSDA(AssetBundle tmp_AssetBundle)
    {
        UnityEngine.Object[] tmp_UnityObject = tmp_AssetBundle.LoadAllAssets();
        string str_SDAPath = string.Empty;
        foreach (var pair in tmp_UnityObject)
        {
            if (pair.name.Contains("SkeletonData"))
            {
                str_SDAPath = pair.name;
                break;
            }
        }
        // ArtistSDA must be set before the voice step, because UpdateContent, reached from
        // SetArtistVoice, passes it to the avatar.
        ArtistSDA = tmp_AssetBundle.LoadAsset<SkeletonDataAsset>(str_SDAPath);
        //===================================================================================보이스
        string str_ArtistVoiceAsset = string.Format("{0}.unity3d", MainSystem.Instance.ArtistDB[m_ArtistID]["asset_voice"]);
        if (MainSystem.Instance.GardenAvataVoiceAssetbundle != null && MainSystem.Instance.GardenAvataVoiceAssetbundle.name == str_ArtistVoiceAsset)
        {
            //이미 로드했다.
            SetArtistVoice(MainSystem.Instance.GardenAvataVoiceAssetbundle);
            return;
        }

        Public_Control.m_AssetBundle.GetSingleAssetBundle(str_ArtistVoiceAsset, CompleteArtistVoiceAssetBundle);
    }

    void CompleteArtistVoiceAssetBundle(AssetBundle tmp_AssetBundle)
    {
        ArtistAssetVoiceBundles = tmp_AssetBundle;
        SetArtistVoice(tmp_AssetBundle);
    }
    /// <summary>
    /// Last link of the load chain. Content is filled and tabs are set only here, so the window
    /// appears only after both bundles are available.
    /// </summary>
    void SetArtistVoice(AssetBundle tmp_AssetBundle)
    {
        AudioClip[] tmp_VoiceClipUUDD = tmp_AssetBundle.LoadAllAssets<AudioClip>();
        for (int i = 0; i < tmp_VoiceClipUUDD.Length; i++)
        {
            VoiceList.Add(tmp_VoiceClipUUDD[i].name, tmp_VoiceClipUUDD[i]);
        }

        UpdateContent();
        SetPanel();
        
    }

    /// <summary>
    /// Price icon and amount come from the artist's price_type and price. The button label is
    /// StringDB[522] formatted with buy_count, the same text OnClick_BuySeed uses for its confirm
    /// button.
    /// </summary>
    void SetBuyPriceData()
    {
        PriceIcon.sprite = MainSystem.Instance.Get_SpriteCurrency(MainSystem.Instance.Get_ItemTypeStringToInt(MainSystem.Instance.ArtistDB[m_ArtistID]["price_type"]));
        PriceValue.text = string.Format("{0:#,##0}", MainSystem.Instance.ArtistDB[m_ArtistID]["price"]);
        BuyButtonText.text = string.Format(MainSystem.Instance.StringDB[522], MainSystem.Instance.ArtistDB[m_ArtistID]["buy_count"]);
        BuyButtonPanel.SetActive(true);
        
    }


    //===================================================================================
    void InitCategory()
    {
        // Only two names exist, so CategoryListPanel may have at most two children, or
        // NameIndex[i] goes out of range.
        int[] NameIndex = new int[] { 433, 434 };   //코스튬
        
        CSlot = new UI_Comp_Public_Category[CategoryListPanel.childCount];
        for (int i = 0; i < CategoryListPanel.childCount; i++)
        {
            CSlot[i] = CategoryListPanel.GetChild(i).GetComponent<UI_Comp_Public_Category>();
            CSlot[i].ButtonName.text = MainSystem.Instance.StringDB[NameIndex[i]];
            CSlot[i].SetOnClickEvent(OnClick_Category);
            CSlot[i].SetCheck(false);
            CSlot[i].DataIndex = i;
        }
    }
    //===================================================================================
    public void OnClick_Category(int a_LoadCateIndex)
    {
        // Stores the chosen tab before SetPanel, which reads LoadCategory to mark the tab and show
        // the matching panel.
        LoadCategory = a_LoadCateIndex;
        SoundSystem.PlaySE("SE_Touch");
        SetPanel();
    }
    /// <summary>
    /// Data asset and skin must be set before ChangeAnimation, which reinitializes the skeleton
    /// from them. The avatar is activated only afterwards.
    /// </summary>
    public void SetArtistSpineIcon(SkeletonDataAsset sda, string SkinName)
    {
        AvataSpine.skeletonDataAsset = sda;
        AvataSpine.initialSkinName = SkinName;
        ChangeAnimation(ClientConsts.ArtistAnimationName.stand.ToString());
        AvataSpine.gameObject.SetActive(true);
    }

    /// <summary>
    /// Builds one costume preview from the avatar's data and skin, frozen in the stand pose.
    /// ShowOnlyParts limits it to the given dress type, and it takes the current silhouette colour.
    /// </summary>
    void SetArtistSpineCostume(SkeletonGraphic skel, SkeletonDataAsset sda, string SkinName, GlobalConsts.AvataDressTypes DressType)
    {
        skel.skeletonDataAsset = sda;
        skel.initialSkinName = SkinName;
        skel.startingAnimation = ClientConsts.ArtistAnimationName.stand.ToString();
        skel.freeze = true;
        skel.Initialize(true);

        SpineSlotManager.Instance.ShowOnlyParts(skel.Skeleton, DressType);
        skel.color = m_SpineColor;
    }
    /// <summary>
    /// Initialize(true) rebuilds the skeleton, which drops any dress setup. That is why the dress
    /// parts are reapplied after every animation change.
    /// </summary>
    void ChangeAnimation(string aniname, bool isLoop = true)
    {
        AvataSpine.startingLoop = isLoop;
        AvataSpine.startingAnimation = aniname;

        AvataSpine.Initialize(true);

        // A silhouette enables all dress parts; an owned artist gets its actual dress from
        // SpineSlotManager.
        if (m_SpineColor == Color.black)
        {
            SpineSlotManager.Instance.SetArtistAllDressPartsEnable(AvataSpine.Skeleton, m_ArtistID);
        }
        else
        {
            SpineSlotManager.Instance.SetArtistDress(AvataSpine.Skeleton, m_ArtistID);
        }

        AvataSpine.color = m_SpineColor;
    }
    void ChangeAnimation(ClientConsts.ArtistAnimationName a_Anime, bool isLoop = true)
    {
        ChangeAnimation(a_Anime.ToString(), isLoop);
    }

    /// <summary>
    /// Marks only the tab whose DataIndex equals LoadCategory and shows only
    /// InfoPanel[LoadCategory]. It also scrolls the costume list back to the top (a normalized
    /// position of 1 is the top).
    /// </summary>
    void SetPanel()
    {
        for (int i = 0; i < CSlot.Length; i++)
        {
            if (LoadCategory == CSlot[i].DataIndex)
            {
                //현재 탭과 슬롯이 같으면
                CSlot[i].SetCheck(true);
            }
            else
            {
                CSlot[i].SetCheck(false);
            }
        }

        for (int i = 0; i < InfoPanel.Length; i++)
        {
            if (LoadCategory == i)
            {
                //현재 탭과 슬롯이 같으면
                InfoPanel[i].SetActive(true);
            }
            else
            {
                InfoPanel[i].SetActive(false);
            }
        }

        //탭 타입별로 스크롤바 초기화
        CostumeScrollPanel.verticalNormalizedPosition = 1;  //코스튬
    }

    /// <summary>
    /// Walks every dress type. A type counts as the artist's costume when the ArtistDB row has a
    /// key of that name. A costume is locked unless its ID is enabled in the Costume ownership
    /// data. For example, with 3 matching types of which 1 is owned, the title receives 1 and 3.
    /// </summary>
    void UpdateContent()
    {
        // Must come before the loop, because the costume previews copy AvataSpine's data asset and
        // skin.
        SetArtistSpineIcon(ArtistSDA, MainSystem.Instance.ArtistDB[m_ArtistID]["spine"]);
        //보유 코스튬 갯수
        int CostumeCountAll = 0;
        int CostumeCountGet = 0;
        int TypeCount = SpineSlotManager.Instance.DressTypeList.Count;
        for (int i = 0; i < TypeCount; i++)
        {
            string DressTypeName = SpineSlotManager.Instance.DressTypeList[i].ToString();

            if (MainSystem.Instance.ArtistDB[m_ArtistID].ContainsKey(DressTypeName))
            {
                InfoCostumeIcon[DressTypeName].SetActive(true);
                CostumeCountAll++;

                // The lock icon is the negation of ownership; later lines derive slot locks and
                // preview visibility from its activeSelf.
                InfoCostumeIconLock[DressTypeName].SetActive(
                    !MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Costume].IsEnable(MainSystem.Instance.ArtistDB[m_ArtistID][DressTypeName].ToInt())
                    );
                if (MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Costume].IsEnable(MainSystem.Instance.ArtistDB[m_ArtistID][DressTypeName].ToInt()))
                {
                    CostumeCountGet++;
                }

                CostumeSlotName[DressTypeName].text = MainSystem.Instance.CostumeDB[MainSystem.Instance.ArtistDB[m_ArtistID][DressTypeName]]["name"];
                //보유 코스튬들의 기본 생산량
                CostumeCoinValue[DressTypeName].text = string.Format("+{0}", MainSystem.Instance.CostumeDB[MainSystem.Instance.ArtistDB[m_ArtistID][DressTypeName]]["coin"]);

                // grow_time_min and grow_time_max are shown as a range, such as "+<min>~<max>",
                // through Get_TimeToStringTrim.
                int min = MainSystem.Instance.CostumeDB[MainSystem.Instance.ArtistDB[m_ArtistID][DressTypeName]]["grow_time_min"].ToInt();
                int max = MainSystem.Instance.CostumeDB[MainSystem.Instance.ArtistDB[m_ArtistID][DressTypeName]]["grow_time_max"].ToInt();
                CostumeTimeValue[DressTypeName].text = string.Format("+{0}~{1}", MainSystem.Instance.Get_TimeToStringTrim(min), MainSystem.Instance.Get_TimeToStringTrim(max));

                if (SpineSlotManager.Instance.DressTypeList[i] == GlobalConsts.AvataDressTypes.Ear)
                {
                    SetArtistSpineCostume(
                        CostumeSlotSpineEar[0],
                        AvataSpine.skeletonDataAsset,
                        AvataSpine.initialSkinName,
                        SpineSlotManager.Instance.DressTypeList[i]
                        );
                    SetArtistSpineCostume(
                        CostumeSlotSpineEar[1],
                        AvataSpine.skeletonDataAsset,
                        AvataSpine.initialSkinName,
                        SpineSlotManager.Instance.DressTypeList[i]
                        );

                    // Both ear previews stay hidden while the costume is locked.
                    CostumeSlotSpineEar[0].gameObject.SetActive(!InfoCostumeIconLock[DressTypeName].activeSelf);
                    CostumeSlotSpineEar[1].gameObject.SetActive(!InfoCostumeIconLock[DressTypeName].activeSelf);
                }
                else
                {
                    SetArtistSpineCostume(
                        CostumeSlotSpine[DressTypeName],
                        AvataSpine.skeletonDataAsset,
                        AvataSpine.initialSkinName,
                        SpineSlotManager.Instance.DressTypeList[i]
                        );
                    CostumeSlotSpine[DressTypeName].gameObject.SetActive(!InfoCostumeIconLock[DressTypeName].activeSelf);
                }
            }
            else
            {
                // The artist has no costume of this type, so the icon is hidden and the next line
                // hides the whole slot as well.
                InfoCostumeIcon[DressTypeName].SetActive(false);
            }

            // Slot state mirrors the info icons: the slot is visible when the icon is, the locks
            // follow the icon lock, and coin and time values show only for unlocked costumes.
            CostumeSlot[DressTypeName].SetActive(InfoCostumeIcon[DressTypeName].activeSelf);
            CostumeSlotLockSlot[DressTypeName].SetActive(InfoCostumeIconLock[DressTypeName].activeSelf);
            CostumeSlotLockIcon[DressTypeName].SetActive(InfoCostumeIconLock[DressTypeName].activeSelf);
            CostumeCoinSlot[DressTypeName].SetActive(!CostumeSlotLockSlot[DressTypeName].activeSelf);
            CostumeTimeSlot[DressTypeName].SetActive(!CostumeSlotLockSlot[DressTypeName].activeSelf);
        }

        // StringDB[1121] receives the concept name, the owned count and the total count.
        ArtistName.text = MainSystem.Instance.ArtistDB[m_ArtistID]["concept_name"];
        //마스터 마크
        bool MasterMark = MainSystem.Instance.CheckArtistMaster(m_ArtistID);
        IconMaster.SetActive(MasterMark);
        //코스튬 목록 타이틀 텍스트
        TextConstumeTitle.text = string.Format(MainSystem.Instance.StringDB[1121], MainSystem.Instance.ArtistDB[m_ArtistID]["concept_name"], CostumeCountGet, CostumeCountAll);

        //기본 생산량
        TextDefaultCoin.text = MainSystem.Instance.ArtistDB[m_ArtistID]["get_coin"];
        //보유량
        TextGetCount.text = MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Artist].GetItemCount(m_ArtistID.ToInt()).ToString();
        //보이스 횟수
        if (MainSystem.Instance.ArtistDB[m_ArtistID]["voice"] != "-")
        {
            SlotVoice.SetActive(true);
            TextVoice.text = MainSystem.Instance.ArtistDB[m_ArtistID]["voice"];
        }
        else
        {
            SlotVoice.SetActive(false);
        }


        //===================================================================
        LeanTween.moveLocalX(PanelArtist, -290, 0.3f).setEaseInOutQuad();
        LeanTween.moveLocalX(PanelInfo, 290, 0.3f).setEaseInOutQuad().setOnComplete(OnComplete_OpenWin);
    }

    /// <summary>
    /// Fills the description texts and resizes them after the slide. Only then are the hide panel
    /// removed and the close button shown.
    /// </summary>
    void OnComplete_OpenWin()
    {
        //가사 첨가
        TextDesciptLyric.text = ("\" " + MainSystem.Instance.ArtistDB[m_ArtistID]["lyric"] + " \"").ToReplaceNewline();
        TextDesciptLyric.Reset_Height();
        //보석 첨가
        TextDesciptGem.text = string.Format("{0}", MainSystem.Instance.ArtistDB[m_ArtistID]["gem_text"]).ToReplaceNewline();
        TextDesciptGem.Reset_Height();
        //아티스트 특이사항 첨가
        DefaultCoinIcon.sprite = MainSystem.Instance.Get_SpriteCurrency(GlobalConsts.CurrencyTypes.COIN);
        TextDesciptArtist.text = GetArtistText().ToReplaceNewline();
        OwlUIExtensions.Reset_Height(TextDesciptArtist);

        ImageHidePanel.SetActive(false);
        ButtonClose.SetActive(true);
    }

    /// <summary>
    /// Joins sections separated by "//" markers before the caller applies ToReplaceNewline. The
    /// sections are a header, the list subtitle, the concerts unlocked by mastering this artist,
    /// their illustrations, an optional theme-BGM line and the artist's free text.
    /// </summary>
    string GetArtistText()
    {
        string reseult_string = MainSystem.Instance.StringDB[1187];
        //-------------------------------------------------
        reseult_string += ("//");
        //-------------------------------------------------
        //profile_title인 다른 아티스트의 칭호
        reseult_string += String.Format(MainSystem.Instance.StringDB[1188], MainSystem.Instance.ArtistDB[m_ArtistID]["list_subtitle"]);
        reseult_string += ("//");
        //-------------------------------------------------
        string str_conceptartist = string.Empty;
        string str_illust = string.Empty;
        foreach(KeyValuePair<string, Dictionary<string, string>> pair in MainSystem.Instance.ConcertDB)
        {
            // Only concerts unlocked by mastering this artist count. Each one appends "name, " and
            // adds one entry per illustration reward.
            if(pair.Value["condition_type"] == "artist_master" && pair.Value["condition_value"] == m_ArtistID)
            {
                str_conceptartist += pair.Value["name"];
                //-------------------------------------------
                str_conceptartist += (", ");
                List<string> IllustList = MainSystem.Instance.GetConcertRewardListOnlyIllust(pair.Value["id"]);
                if(IllustList.Count > 0)
                {
                    for (int i = 0; i < IllustList.Count; i++)
                    {
                        str_illust += String.Format(MainSystem.Instance.StringDB[1189], MainSystem.Instance.IllustDB[IllustList[i]]["name"]);
                        //-------------------------------------------
                        str_illust += (", ");
                    }
                }
            }
        }
        //-------------------------------------------------
        if (!string.IsNullOrEmpty(str_conceptartist)) {
            // Substring drops the trailing ", ", so "A, B, " becomes "A, B". The check above keeps
            // this from running on an empty string.
            reseult_string += String.Format(MainSystem.Instance.StringDB[1190], str_conceptartist.Substring(0, str_conceptartist.Length - 2));
            reseult_string += ("//");
        }
        //-------------------------------------------------
        if (!string.IsNullOrEmpty(str_illust)) {
            // The illustration list is formatted with the same StringDB[1190] entry as the concert
            // list.
            reseult_string += String.Format(MainSystem.Instance.StringDB[1190], str_illust.Substring(0, str_illust.Length - 2));
            reseult_string += ("//");
        }
        //-------------------------------------------------
        if(MainSystem.Instance.ArtistDB[m_ArtistID]["theme_bgm"] != "-") {
            reseult_string += MainSystem.Instance.StringDB[1191];
            reseult_string += ("//");
        }
        //-------------------------------------------------
        if(MainSystem.Instance.ArtistDB[m_ArtistID]["text"] != "-") {
            reseult_string += (string.Format("{0}////", MainSystem.Instance.ArtistDB[m_ArtistID]["text"]));
        }
        return reseult_string;
    }

    /// <summary>
    /// Unload(true) also destroys the assets taken from the bundles, so ArtistSDA is cleared with
    /// it. Both tweens are cancelled so their callbacks do not reach this destroyed window.
    /// </summary>
    void OnDisable()
    {
        if (ArtistAssetBundles != null)
        {
            ArtistAssetBundles.Unload(true);
            ArtistAssetBundles = null;
            ArtistSDA = null;
        }
        if (ArtistAssetVoiceBundles != null)
        {
            ArtistAssetVoiceBundles.Unload(true);
        }

        if (LTTalkBox != null)
        {
            LeanTween.cancel(LTTalkBox.uniqueId);
            LTTalkBox = null;
        }

        if (m_LTD != null)
        {
            LeanTween.cancel(m_LTD.uniqueId);
            m_LTD = null;
        }
    }
    /// <summary>
    /// The close button is hidden first so it can't be pressed again during the 0.3-second slide.
    /// The object is destroyed when the slide completes.
    /// </summary>
    public void OnClick_Close()
    {
        SoundSystem.PlaySE("SE_Touch");
        ButtonClose.SetActive(false);
        LeanTween.moveLocalX(PanelArtist, -2000, 0.3f).setEaseInOutQuad();
        LeanTween.moveLocalX(PanelInfo, 2000, 0.3f).setEaseInOutQuad().setOnComplete(OnComplete_CloseWin);
    }
    void OnComplete_CloseWin()
    {
        // Destroying the object triggers OnDisable, which unloads the owned bundles and cancels
        // the tweens.
        GameObject.Destroy(this.gameObject);
    }
    /// <summary>
    /// The clicked object's name is used as the dress-type key. It returns silently when the artist
    /// has no costume of that type or already owns it. Otherwise it shows the unlock condition text
    /// from ConditionManager.
    /// </summary>
    public void OnClick_BuyCostume(GameObject a_CostumeIcon)
    {
        if (!MainSystem.Instance.ArtistDB[m_ArtistID].ContainsKey(a_CostumeIcon.name))
        {
            return;
        }

        int costume_id = MainSystem.Instance.ArtistDB[m_ArtistID][a_CostumeIcon.name].ToInt();
        if (MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Costume].IsEnable(costume_id))
        {
            return;
        }

        SoundSystem.PlaySE("SE_Touch");

        string str_condition_type = MainSystem.Instance.CostumeDB[MainSystem.Instance.ArtistDB[m_ArtistID][a_CostumeIcon.name]]["condition_type"];
        string str_condition_value = MainSystem.Instance.CostumeDB[MainSystem.Instance.ArtistDB[m_ArtistID][a_CostumeIcon.name]]["condition_value"];
        string str_Condition = ConditionManager.Instance.StringCondition(str_condition_type, str_condition_value);

        string result = string.Format(MainSystem.Instance.StringDB[257], str_Condition);
        UI_Public.m_MsgBox.ShowMsgBox(result);
    }

    /// <summary>
    /// Ignored for unowned artists and while a voice lock is held. A random talk line plays its
    /// clip if one is found, shows the bubble and runs its animation. A timer tween then returns
    /// the avatar to the stand pose.
    /// </summary>
    public void OnClick_PlayVoice()
    {
        if (MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Artist].GetItemCount(m_ArtistID.ToInt()) == 0)
        {
            return;
        }

        if (isPlayVoice)
        {
            return;
        }

        //진행중인 LTD 캔슬
        if (m_LTD != null)
        {
            LeanTween.cancel(m_LTD.uniqueId);
        }
        //말풍선 ========================

        if (TalkDB.Count > 0)
        {
            // The integer overload of Random.Range excludes the upper bound, so r is always a
            // valid index.
            int r = UnityEngine.Random.Range(0, TalkDB.Count);
            // When no clip matches the line's "se" name, the touch lock still lasts one second.
            float VoiceClipLength = 1f;
            if (VoiceList.ContainsKey(TalkDB[r]["se"]))
            {
                VoiceClipLength = VoiceList[TalkDB[r]["se"]].length;
                SoundSystem.PlayVoice(VoiceList[TalkDB[r]["se"]]);
            }
            ShowTalkBox(TalkDB[r]["text"], TalkDB[r]["type"].ToInt());
            isPlayVoice = true;
            Invoke("ResetTouchState", VoiceClipLength);
            // The loop flag and duration for the animation both come from SpineAnimationDB, keyed
            // by the animation name.
            ChangeAnimation(TalkDB[r]["animation"], MainSystem.Instance.SpineAnimationDB[TalkDB[r]["animation"]]["loop"].ToBoolean());

            // The tween animates nothing; it serves as a timer of the animation's "time" seconds
            // before OnCompleteState.
            m_LTD = LeanTween.value(0, 1, MainSystem.Instance.SpineAnimationDB[TalkDB[r]["animation"]]["time"].ToSingle()).setOnComplete(OnCompleteState);
        }
        else
        {
            // Without talk lines, only the non-looping hi animation plays; isPlayVoice is not set,
            // so repeated taps restart it.
            ChangeAnimation(ClientConsts.ArtistAnimationName.hi, false);

            m_LTD = LeanTween.value(0, 1, MainSystem.Instance.SpineAnimationDB[ClientConsts.ArtistAnimationName.hi.ToString()]["time"].ToSingle()).setOnComplete(OnCompleteState);
        }
    }

    LTDescr m_LTD;
    void OnCompleteState()
    {
        LeanTween.cancel(m_LTD.uniqueId);
        ChangeAnimation(ClientConsts.ArtistAnimationName.stand, true);
    }

    void ResetTouchState()
    {
        isPlayVoice = false;
    }

    /// <summary>
    /// A Y scale of 0 collapses the bubble; ShowTalkBox grows it from here.
    /// </summary>
    Vector2 TalkboxDefaultSize = new Vector2(1, 0);
    /// <summary>
    /// When type is greater than zero, the master-word marker is shown. The bubble then scales its
    /// Y from 0 to 1 over 0.2 seconds, stays for 2 seconds and collapses in OnCompleteTalkBox.
    /// </summary>
    void ShowTalkBox(string TalkText, int a_type)
    {
        TalkMasterWord.SetActive(a_type > 0 ? true : false);
        TalkBoxText.text = TalkText;
        TalkBox.transform.localScale = TalkboxDefaultSize;
        LTTalkBox = LeanTween.scaleY(TalkBox, 1, 0.2f).setOnComplete(OnCompleteTalkBoxStart);
    }

    void OnCompleteTalkBoxStart()
    {
        LTTalkBox = LeanTween.value(0, 1, 2f).setOnComplete(OnCompleteTalkBox);
    }

    void OnCompleteTalkBox()
    {
        TalkBox.transform.localScale = TalkboxDefaultSize;
        LeanTween.cancel(LTTalkBox.uniqueId);
        LTTalkBox = null;
    }


    //코스튬 목록 보기 설명버튼
    public void OnClick_BuyCostumeHelp()
    {
        // Shows the fixed help text for the costume list.
        SoundSystem.PlaySE("SE_Touch");
        UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[134]);
    }

    /// <summary>
    /// Check_Cost is called with the price type's key and integer form plus the price; it returns
    /// early when the cost can't be paid. On success a confirm dialog follows, with buy_count in
    /// the message and the button label.
    /// </summary>
    public void OnClick_BuySeed()
    {
        //보유재화 체크
        if (!MainSystem.Instance.Check_Cost(
            MainSystem.Instance.Get_ItemTypeStringToKey(MainSystem.Instance.ArtistDB[m_ArtistID]["price_type"]),
            MainSystem.Instance.Get_ItemTypeStringToInt(MainSystem.Instance.ArtistDB[m_ArtistID]["price_type"]),
            MainSystem.Instance.ArtistDB[m_ArtistID]["price"].ToInt(), true))
        {
            return;
        }

        SoundSystem.PlaySE("SE_Touch");
        UI_Public.m_Confirm.ShowConfirm(string.Format(MainSystem.Instance.StringDB[117], MainSystem.Instance.ArtistDB[m_ArtistID]["buy_count"]), string.Format(MainSystem.Instance.StringDB[522], MainSystem.Instance.ArtistDB[m_ArtistID]["buy_count"]), ConfirmBuySeed, true);
    }

    void ConfirmBuySeed(ClientConsts.Confirm Result)
    {
        // Only an explicit Confirm sends the request; the loading overlay stays up until
        // ResultBuySeed.
        if (Result == ClientConsts.Confirm.Confirm)
        {
            UI_Public.Loading(true);
            GetComponent<ajax_Seed>().BuySeed(MainSystem.Instance.ArtistDB[m_ArtistID]["seed_id"], MainSystem.Instance.ArtistDB[m_ArtistID]["buy_count"], MainSystem.Instance.ArtistDB[m_ArtistID]["price_type"], MainSystem.Instance.ArtistDB[m_ArtistID]["price"], ResultBuySeed);
        }
    }

    /// <summary>
    /// Set by the Show methods; named Method is invoked on this object through SendMessage after a
    /// purchase or planting.
    /// </summary>
    GameObject Target;
    string Method;
    /// <summary>
    /// Hides the loading overlay and notifies Target on success, or plays an alert and shows
    /// StringDB[201] on failure. Either way the window then closes with its slide.
    /// </summary>
    void ResultBuySeed(bool Result)
    {
        UI_Public.Loading(false);

        if (Result)
        {
            if (Target != null)
            {
                Target.SendMessage(Method, SendMessageOptions.DontRequireReceiver);
            }
        }
        else
        {
            SoundSystem.PlaySE("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
        }

        OnClick_Close();
    }

    /// <summary>
    /// Target must be non-null here. The window is destroyed at once, without the closing slide.
    /// </summary>
    public void OnClick_PlantSeed()
    {
        SoundSystem.PlaySE("SE_Touch");

        Target.SendMessage(Method, SendMessageOptions.DontRequireReceiver);
        OnComplete_CloseWin();
    }
}
