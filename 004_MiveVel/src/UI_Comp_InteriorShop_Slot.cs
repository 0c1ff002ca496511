/*
 * Drives one slot of the interior shop. Init reads per-slot settings from InteriorShopSettingDB,
 * keyed by SlotNubmer, and either hides or fills each of the purchase buttons; for the free button
 * it also sets up the timer display. CheckInteriorShopFreeCount decides whether a free draw is
 * available now, either from a remaining free count or from an elapsed cooltime. When it is not
 * available, it sets isUpdate so FixedUpdate refreshes the countdown until the cooltime passes,
 * then calls back into CheckInteriorShopFreeCount. LoadBannerImage fetches the banner texture and
 * OnCompleteBannerImage shows it, while clicks forward SlotNubmer to MainPanel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using OwlCodeExtensions;

/**
 * @brief 테마 슬롯 설정 관련 스크립트 입니다.
*/

/**
 * @brief 테마 슬롯 프레임 - 슬롯 정보
 * - 데이터에 따른 슬롯의 정보를 변경해 줍니다.
*/
public class UI_Comp_InteriorShop_Slot : MonoBehaviour
{
	public UI_Comp_InteriorShop MainPanel;			// 배너 패널
    /// <summary>
    /// Suffix for every settings key and saved banner version this slot reads, so each slot in the
    /// scene needs its own number.
    /// </summary>
    public int SlotNubmer;							// 슬롯 번호
    public RawImage ItemIcon;                       // 아이템 아이콘

    /// <summary>
    /// Meaning comes from position in Init: index 0 is the free button, 1 the coupon button, 2 the
    /// priced button and 3 the range button; any further entries are left untouched.
    /// </summary>
    public GameObject[] Buttons = new GameObject[0];// 버튼 종류

    public Text FreeTimerTitle;                     // 타이머 표시 텍스트
    public Text FreeTimer;                          // 타이머 표시 텍스트
    public GameObject FreeTimerAlert;               // 온라인 타이머 GIF
    public GameObject FreeTimerEnableSlot;          // 온라인되면 활성화될 BG
    public Text RangeBonusText;                     // 범위 인테리어 보너스 텍스트

    /// <summary>
    /// Set when a load starts but written to saved data only in OnCompleteBannerImage, so a load
    /// whose callback never arrives leaves the previously saved version in place.
    /// </summary>
    private string BannerVer;                       // 배너 버전
    private Color FreeTimerColorEnable;             // 온라인 보상 활성화 색상
    private Color FreeTimerColorDisable;            // 온라인 보상 비활성화 색상
    /// <summary>
    /// True only while the free draw is cooling down; it gates the countdown refresh in
    /// FixedUpdate.
    /// </summary>
    private bool isUpdate = false;                  // 텍스트 변경 업데이트 여부
    /// <summary>
    /// Remaining time, computed as the stored cooltime end minus DateTime.Now; zero or negative
    /// means the free draw is ready.
    /// </summary>
    private TimeSpan SetCooltime;                   // 아이텝 자동 보충 시간

    //=====================================================================
    //
    // Unity Event Function
    //
    //=====================================================================

    void Awake()
    {
        FreeTimerColorEnable = MainSystem.Instance.ConvertColor(48f, 63f, 94f, 255f);
        FreeTimerColorDisable = MainSystem.Instance.ConvertColor(122f, 129f, 204f, 255f);
        // Zero scale hides the icon until OnCompleteBannerImage restores it to one, so no empty
        // icon shows while the banner loads.
        ItemIcon.transform.localScale = Vector2.zero;
    }

    //=====================================================================
    //
    // Public Function
    //
    //=====================================================================

    public void Init()
    {
        // Keys are built from a name plus the slot number; for example, SlotNubmer 2 reads
        // "use_free_slot2" and "price_value_slot2".
        for (int i = 0; i < Buttons.Length; i++)
        {
            switch (i)
            {
                case 0:
                    // A disabled free button is hidden; otherwise its ready or countdown state is
                    // applied straight away.
                    if (!MainSystem.Instance.InteriorShopSettingDB[string.Format("use_free_slot{0}", SlotNubmer)]["value"].ToBoolean())
                        Buttons[i].SetActive(false);
                    else
                        CheckInteriorShopFreeCount();
                    break;

                case 1:
                    // A positive value is an inventory item id used as a coupon, and the button
                    // stays visible only while the player holds at least one of that item.
                    if (MainSystem.Instance.InteriorShopSettingDB[string.Format("use_coupon_slot{0}", SlotNubmer)]["value"].ToInt() > 0)
                    {
                        int _id = MainSystem.Instance.InteriorShopSettingDB[string.Format("use_coupon_slot{0}", SlotNubmer)]["value"].ToInt();
                        if (MainSystem.Instance.Get_ItemCount(GlobalConsts.ItemTypes.INVENTORY, _id) > 0)
                        {
                            Buttons[i].transform.Find("ImagePriceIcon").GetComponent<Image>().sprite = MainSystem.Instance.Get_ItemIcon(GlobalConsts.ItemTypes.INVENTORY, _id);
                            Buttons[i].transform.Find("TextCount").GetComponent<Text>().text = string.Format("x{0}", 1);
                            // The price text shows the raw use_coupon_count setting string, while
                            // the count always reads x1.
                            Buttons[i].transform.Find("TextPrice").GetComponent<Text>().text = MainSystem.Instance.InteriorShopSettingDB[string.Format("use_coupon_count_slot{0}", SlotNubmer)]["value"];
                            Buttons[i].transform.Find("TextPriceName").GetComponent<Text>().text = MainSystem.Instance.ItemDB[MainSystem.Instance.InteriorShopSettingDB[string.Format("use_coupon_slot{0}", SlotNubmer)]["value"]]["name"];
                        }
                        else
                            Buttons[i].SetActive(false);
                    }
                    else
                        Buttons[i].SetActive(false);
                    break;

                case 2:
                    if (MainSystem.Instance.InteriorShopSettingDB[string.Format("price_value_slot{0}", SlotNubmer)]["value"].ToInt() > 0)
                    {
                        // 가격 타입 별 처리
                        GlobalConsts.CurrencyTypes type = GlobalConsts.CurrencyTypes.COIN;
                        // Only "star" selects CASH; "coin", and any other string, leaves the
                        // initial COIN.
                        if (MainSystem.Instance.InteriorShopSettingDB[string.Format("price_type_slot{0}", SlotNubmer)]["value"] == "coin")
                            type = GlobalConsts.CurrencyTypes.COIN;
                        else if (MainSystem.Instance.InteriorShopSettingDB[string.Format("price_type_slot{0}", SlotNubmer)]["value"] == "star")
                            type = GlobalConsts.CurrencyTypes.CASH;

                        Buttons[i].transform.Find("ImagePriceIcon").GetComponent<Image>().sprite = MainSystem.Instance.Get_ItemIcon(GlobalConsts.ItemTypes.CURRENCY, (int)type);
                        Buttons[i].transform.Find("TextCount").GetComponent<Text>().text = string.Format("x{0}", 1);
                        Buttons[i].transform.Find("TextPrice").GetComponent<Text>().text = MainSystem.Instance.InteriorShopSettingDB[string.Format("price_value_slot{0}", SlotNubmer)]["value"];
                        Buttons[i].transform.Find("TextPriceName").GetComponent<Text>().text = MainSystem.Instance.Get_ItemName(GlobalConsts.ItemTypes.CURRENCY, (int)type);
                    }
                    else
                        Buttons[i].SetActive(false);
                    break;

                case 3:
                    if (MainSystem.Instance.InteriorShopSettingDB[string.Format("range_price_value_slot{0}", SlotNubmer)]["value"].ToInt() > 0)
                    {
                        // The range button always uses currency id 2 and shows range_count as its
                        // count.
                        Buttons[i].transform.Find("ImagePriceIcon").GetComponent<Image>().sprite = MainSystem.Instance.Get_ItemIcon(GlobalConsts.ItemTypes.CURRENCY, 2);
                        Buttons[i].transform.Find("TextCount").GetComponent<Text>().text = string.Format("x{0}", MainSystem.Instance.InteriorShopSettingDB[string.Format("range_count_slot{0}", SlotNubmer)]["value"]);
                        Buttons[i].transform.Find("TextPrice").GetComponent<Text>().text = MainSystem.Instance.InteriorShopSettingDB[string.Format("range_price_value_slot{0}", SlotNubmer)]["value"];
                        Buttons[i].transform.Find("TextPriceName").GetComponent<Text>().text = MainSystem.Instance.Get_ItemName(GlobalConsts.ItemTypes.CURRENCY, 2);
                        // The bonus number is range_count minus one; for example, range_count 11
                        // fills the StringDB[1183] format with 10.
                        RangeBonusText.text = string.Format(MainSystem.Instance.StringDB[1183], MainSystem.Instance.InteriorShopSettingDB[string.Format("range_count_slot{0}", SlotNubmer)]["value"].ToInt() - 1);
                    }
                    else
                        Buttons[i].SetActive(false);
                    break;

                default:
                    break;
            }
        }
    }

    public void CheckInteriorShopFreeCount()
    {
        // The ready text is set first and is replaced only in the cooldown branch below.
        FreeTimer.text = MainSystem.Instance.StringDB[1182];

        // 앱스토어 리뷰 보상으로 받은 무료 횟수가 남았을 경우
        if (MainSystem.Instance.IntervalState[GlobalConsts.IntervalRegenTypes.RANDOM_INTERIOR_ITEM].CurrentCount > 0)
        {
            // A remaining free count marks the slot ready and returns before the cooltime is read,
            // so the timer is ignored in this case.
            isUpdate = false;
            FreeTimerAlert.SetActive(true);
            FreeTimerEnableSlot.SetActive(true);
            FreeTimerTitle.color = FreeTimerColorEnable;
            FreeTimer.color = FreeTimerColorEnable;
            return;
        }

        // If the stored end is 10:05:00 and now is 10:04:30, the result is 30 seconds, which takes
        // the countdown branch.
        SetCooltime = MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.InteriorItem] - DateTime.Now;

        if (SetCooltime.TotalSeconds <= 0)
        {
            isUpdate = false;
            FreeTimerAlert.SetActive(true);
            FreeTimerEnableSlot.SetActive(true);
            FreeTimerTitle.color = FreeTimerColorEnable;
            FreeTimer.color = FreeTimerColorEnable;
        }
        else
        {
            isUpdate = true;
            FreeTimerAlert.SetActive(false);
            FreeTimerEnableSlot.SetActive(false);
            FreeTimerTitle.color = FreeTimerColorDisable;
            FreeTimer.color = FreeTimerColorDisable;
            // The int cast truncates, so 29.8 seconds is passed as 29.
            FreeTimer.text = MainSystem.Instance.Get_TimeToString((int)SetCooltime.TotalSeconds, 1107);
        }
    }

    //=====================================================================
    //
    // Event Function
    //
    //=====================================================================

    void FixedUpdate()
    {
        // The remaining time is recomputed from the clock on each call rather than decremented, so
        // the shown value follows real time regardless of how often this runs.
        if (isUpdate)
        {
            SetCooltime = MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.InteriorItem] - DateTime.Now;

            if (SetCooltime.TotalSeconds <= 0f)
            {
                isUpdate = false;
                FreeTimer.text = MainSystem.Instance.StringDB[1182];
                // With the cooltime now passed, this call applies the ready colours and alert and
                // leaves isUpdate false.
                CheckInteriorShopFreeCount();
            }
            else
            {
                FreeTimer.text = MainSystem.Instance.Get_TimeToString((int)SetCooltime.TotalSeconds, 1107);
            }
        }
    }

    public void OnClick_Slot(GameObject a_ButtonType)
    {
        SoundSystem.PlaySE("SE_Touch");
        // The clicked button's GameObject name is what MainPanel receives as the purchase kind, so
        // renaming a button in the scene changes that value.
        MainPanel.OnClick_Item(SlotNubmer, a_ButtonType.name);
    }

    // 배너 이미지 로드
    public void LoadBannerImage(string Ver)
    {
        BannerVer = Ver;
        // The name combines slot and language; for example, slot 1 with Lang "ko" gives
        // ui_interior_slot1_ko.jpg, and the same name is used for the local path and the URL.
        string _fileName = string.Format("ui_interior_slot{0}_{1}.jpg", SlotNubmer, MainSystem.Instance.Lang);
        Debug.Log(_fileName);
        string _filePath = string.Format("file://{0}/{1}", Application.persistentDataPath, _fileName);
        // The random query value, 0 to 99999, makes successive request URLs differ.
        string _url = string.Format("{0}/{1}?RKey={2}", MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Notice], _fileName, UnityEngine.Random.Range(0, 100000));
        // A saved version equal to Ver takes the Load_ImageFile path, and a different or absent
        // one takes Load_SaveImageFile; both hand the texture to OnCompleteBannerImage.
        if (BannerVer == Load.LoadString(string.Format("InteriorShopBannerVer{0}", SlotNubmer)))
            Public_Control.m_WebDownloader.Load_ImageFile(_fileName, _filePath, _url, OnCompleteBannerImage);
        else
            Public_Control.m_WebDownloader.Load_SaveImageFile(_fileName, _filePath, _url, OnCompleteBannerImage);
    }

    // 배너 이미지 로드 완료
    private void OnCompleteBannerImage(Texture a_texture)
    {
        Save.SaveString(string.Format("InteriorShopBannerVer{0}", SlotNubmer), BannerVer);
        ItemIcon.texture = a_texture;
        ItemIcon.transform.localScale = Vector2.one;
    }

    void OnDisable()
    {
        // The texture is destroyed every time the slot is disabled, so LoadBannerImage must run
        // again before the icon can show a banner.
        DestroyImmediate(ItemIcon.texture);
    }

    public void OnClick_ProbInfo()
    {
        MainPanel.OnClick_ProbInfo(SlotNubmer);
    }
}
