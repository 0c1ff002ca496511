/*
 * Runs a meteor popup over the garden. It slides a panel in and fetches the current meteor's seed
 * list through an attached ajax_Meteor component. The seeds are split into those whose artist gem
 * matches the current meteor and the rest, and two slot grids are filled from them. While the
 * window is open, FixedUpdate polls the reset cooldown about once a second; when the cooldown
 * ends, or the user pays cash, the list is fetched again, the meteor effect plays out and the
 * panel is rebuilt. Planting goes through ajax_Flower into a chosen or searched-for flowerpot,
 * then plays a falling effect and refreshes that flower. The isWorking flag blocks closing and
 * isConfirmWindow pauses the timer while a request or dialog is open.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using OwlCodeExtensions;

public class UI_Comp_Meteor : MonoBehaviour
{
    public GameObject BlockBG;
    public GameObject MainPanel;
    public GameObject PickButton;

    public Transform ArtistListBoostGrid;
    public Transform ArtistListOthersGrid;

    public Text Text_MeteorName;
    public Text Text_Timer;
    public Image ResetPriceIcon;
    int ResetPrice;

    TimeSpan SetCooltime;
    /// <summary>
    /// Starts at 1 so the first enabled FixedUpdate refreshes the timer text at once instead of
    /// waiting a second.
    /// </summary>
    float CheckTimer = 1f;
    /// <summary>
    /// Set in CompeteShowWindow when cooldown remains, cleared when an automatic reset is sent;
    /// FixedUpdate does nothing while it is false.
    /// </summary>
    bool isEnable;

    public delegate void delegate_Tutorial(bool result);

    /// <summary>
    /// Read from the panel's x in UpdateMeteorInfo just before the slide-in tween starts;
    /// OnClick_Close tweens the panel back to it.
    /// </summary>
    float OriginalPosX;
    /// <summary>
    /// 0 means no flowerpot was chosen, so OnClick_SetRandomSeed searches for one; it is set back
    /// to 0 once the planting effect completes.
    /// </summary>
    int SetFlowerSlotID;

    //유저에게 보여줄 Meteor화면 생성 진입
    public void ShowMeteorInfo(int FlowerSlotID)
    {
        // Parks the panel far to the left so the tween to x = 200 in UpdateMeteorInfo slides it
        // into view.
        MainPanel.transform.localPosition = new Vector2(-2000f, 0);
        SetFlowerSlotID = FlowerSlotID;

        //떨어짐 관련 Component Attach
        gameObject.AddComponent<ajax_Meteor>();
        gameObject.AddComponent<ajax_Flower>();
        PanelGarden = FindObjectOfType<UI_Comp_Garden>();
        // The garden avatar is removed while the window is open and regenerated in
        // OnComplete_CloseWin.
        PanelGarden.DestroyGardenAvata();

        ResetPriceIcon.sprite = MainSystem.Instance.Get_SpriteCurrency(GlobalConsts.CurrencyTypes.CASH);
        ResetPrice = MainSystem.Instance.SettingDB["reset_meteor_limit"].ToInt();
        GetComponent<ajax_Meteor>().GetMeteorList(CheckMeteorState);//운석 데이터 가져오기
    }

    /// <summary>
    /// True for a fresh open and false after a list reset, which makes CompeteShowWindow play the
    /// Show animation instead of Stand.
    /// </summary>
    bool isStand = true;
    void CheckMeteorState(bool result)
    {
        if (result)
        {
            isStand = true;
            UpdateMeteorInfo();
        }
        else
        {
            OnClick_Close();
        }
    }

    /// <summary>
    /// Each meteor item is sorted by whether its artist's gem equals the current MeteorID, then
    /// written into the grid children in order. For example, with 3 matching items and 5 boost
    /// children, children 0–2 are filled and 3–4 are hidden. Items beyond a grid's child count are
    /// not shown.
    /// </summary>
    void UpdateMeteorInfo()
    {
        MeteorFx.GemIcon.sprite = MainSystem.Instance.GemIcon[MainSystem.Instance.GemDB[MainSystem.Instance.MeteorID]["image"]];

        List<Dictionary<string, string>> SetMeteorItems_Master = new List<Dictionary<string, string>>();//운석,아티스트 타입 일치
        List<Dictionary<string, string>> SetMeteorItems_Others = new List<Dictionary<string, string>>();//운석,아티스트 타입 불일치

        for (int i = 0; i < MainSystem.Instance.MeteorItems.Count; i++)
        {
            // Despite its name, this holds the artist id looked up from the item's seed.
            string SeedID = MainSystem.Instance.SeedDB[MainSystem.Instance.MeteorItems[i]["seed_id"]]["artist_id"];
            if (MainSystem.Instance.MeteorID == MainSystem.Instance.ArtistDB[SeedID]["gem"])
            {
                SetMeteorItems_Master.Add(MainSystem.Instance.MeteorItems[i]);
            }
            else
            {
                SetMeteorItems_Others.Add(MainSystem.Instance.MeteorItems[i]);
            }
        }

        Text_MeteorName.text = string.Format(MainSystem.Instance.StringDB[1117], MainSystem.Instance.GemDB[MainSystem.Instance.MeteorID]["gem_name"]);

        for (int i = 0; i < ArtistListBoostGrid.childCount; i++)
        {
            if (i < SetMeteorItems_Master.Count)
            {
                SetSlot(ArtistListBoostGrid.GetChild(i).gameObject, SetMeteorItems_Master[i]["seed_id"]);
            }
            else
            {
                ArtistListBoostGrid.GetChild(i).gameObject.SetActive(false);
            }
        }

        for (int i = 0; i < ArtistListOthersGrid.childCount; i++)
        {
            if (i < SetMeteorItems_Others.Count)
            {
                SetSlot(ArtistListOthersGrid.GetChild(i).gameObject, SetMeteorItems_Others[i]["seed_id"]);
            }
            else
            {
                ArtistListOthersGrid.GetChild(i).gameObject.SetActive(false);
            }
        }

        OriginalPosX = MainPanel.transform.localPosition.x;
        UI_Public.Loading(false);//visible false

        SoundSystem.PlaySE("SE_WindowOpen", false, 0);
        // CompeteShowWindow runs only after this 0.3 s slide finishes, so the cooldown check and
        // meteor animation start once the panel is in place.
        LeanTween.moveLocalX(MainPanel, 200, 0.3f).setEaseInOutQuad().setOnComplete(CompeteShowWindow);

    }

    
    //파는 플라워 Master세팅
    void SetSlot(GameObject ListSlot, string SeedID)
    {
        // Fills one grid slot from the seed's artist. Masters, or all slots when AllContent is
        // set, show the full icon; otherwise a blind shows a lock, or a progress bar when the
        // artist count is above zero.
        Image ListIcon = ListSlot.transform.Find("IconBG").GetComponent<Image>();
        Image ArtistIcon = ListIcon.transform.Find("Image_Artist").GetComponent<Image>();
        GameObject WhiteIcon = ListIcon.transform.Find("IconWhite").gameObject;

        GameObject Blind = ArtistIcon.transform.Find("Blind").gameObject;
   
        GameObject NameIcon = ListSlot.transform.Find("ArtistNameIcon").gameObject;
        GameObject MasterIcon = ListSlot.transform.Find("IconStar").gameObject;
        GameObject MeteorEffect = ListSlot.transform.Find("PowerUp").gameObject;

        GameObject Lock = Blind.transform.Find("Lock").gameObject;
        GameObject Rate = Blind.transform.Find("Rate").gameObject;
        Image BarIcon = Rate.transform.Find("RateBar").GetComponent<Image>();
        Text BarText = Rate.transform.Find("TextRate").GetComponent<Text>();
              
        // Hidden while its images are swapped and shown again at the end of the method.
        ListSlot.SetActive(false);

        string ArtistID = MainSystem.Instance.SeedDB[SeedID]["artist_id"];

        ListIcon.sprite = MainSystem.Instance.PublicIcon[MainSystem.Instance.ArtistDB[ArtistID]["back_icon"]];
        Image[] Icons = NameIcon.GetComponentsInChildren<Image>();
        Icons[0].sprite = MainSystem.Instance.NameIcon[MainSystem.Instance.ArtistDB[ArtistID]["name_icon_c"]];
        Icons[1].sprite = MainSystem.Instance.NameIcon[MainSystem.Instance.ArtistDB[ArtistID]["name_icon_n"]];
        ArtistIcon.sprite = MainSystem.Instance.ArtistIcon[MainSystem.Instance.ArtistDB[ArtistID]["icon"]];

        MasterIcon.SetActive(MainSystem.Instance.CheckArtistMaster(ArtistID));

        if((MainSystem.Instance.CheckArtistMaster(ArtistID) || MainSystem.Instance.AllContent))
        {
            ArtistIcon.color = Color.white;
            Blind.SetActive(false);
            WhiteIcon.SetActive(false);
            // The slot's name carries the artist id, which OnClick_ArtistInfo reads back when the
            // slot is tapped.
            ListSlot.name = ArtistID;
        }
        else
        {
            // Alpha 0 hides the artist picture behind the blind.
            ArtistIcon.color = new Color(1f, 1f, 1f, 0f);
            Blind.SetActive(true);

            ListSlot.name = ArtistID;
            if (MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Artist].GetItemCount(ArtistID.ToInt()) > 0)
            {
                Lock.SetActive(false);
                Rate.SetActive(true);

                float progressRate = MainSystem.Instance.GetArtistProgressRate(ArtistID);
                // A progress rate of 0.456 shows "45%" because of the floor, while the bar fills
                // to 0.456.
                BarText.text = string.Format("{0}%", (Mathf.FloorToInt(progressRate * 100)));
                BarIcon.fillAmount = progressRate;
                WhiteIcon.SetActive(false);

            }
            else
            {
                Lock.SetActive(true);
                Rate.SetActive(false);
                WhiteIcon.SetActive(true);
            }
        }

        // Uses the same comparison as the grid split, so slots in the boost grid always show this
        // marker and slots in the others grid never do.
        MeteorEffect.SetActive(MainSystem.Instance.MeteorID == MainSystem.Instance.ArtistDB[ArtistID]["gem"] ? true : false);
        ListSlot.SetActive(true);
    }
    
    //메테오 창 표시 완료시
    void CompeteShowWindow()
    {
        // Positive while the reset cooldown is still running; zero or negative once it has passed.
        SetCooltime = MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.MeteorReset] - DateTime.Now;

        if (SetCooltime.TotalSeconds <= 0)
        {
            MeteorFx.MoveMeteor(UI_Comp_MeteorFx.MeteorMoveType.Stand);

            Text_Timer.text = MainSystem.Instance.StringDB[1118];//Update time
            isWorking = true;

            UI_Public.Loading(true);
            // The expired cooldown triggers a reset right away, passing "0" where the paid path
            // passes the configured setting value.
            GetComponent<ajax_Meteor>().ResetMeteorList(ResultResetMeteorSeed, "0");
        }
        else
        {
            isEnable = true;

            if (isStand)
            {
                isWorking = false;

                MeteorFx.MoveMeteor(UI_Comp_MeteorFx.MeteorMoveType.Stand);
                MeteorFx.UIShow(true);
            }
            else
            {
                // After a reset, the meteor plays its Show animation and ResultNewMeteor runs when
                // it completes.
                MeteorFx.MoveMeteor(UI_Comp_MeteorFx.MeteorMoveType.Show, ResultNewMeteor);
            }
        }
    }

    /// <summary>
    /// Ends the reset sequence started in CompeteShowWindow; the message box keeps FixedUpdate
    /// paused until CloseMessageBox clears isConfirmWindow.
    /// </summary>
    void ResultNewMeteor()
    {
        isWorking = false;

        isConfirmWindow = true;
        SoundSystem.PlaySE("SE_Good");
        UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[305], CloseMessageBox, false);

        MeteorFx.MoveMeteor(UI_Comp_MeteorFx.MeteorMoveType.Stand);
        MeteorFx.UIShow(true);
    }

    void CloseMessageBox()
    {
        isConfirmWindow = false;
    }

    bool isConfirmWindow;
    bool isWorking;
    /// <summary>
    /// Time.deltaTime inside FixedUpdate gives the fixed step, so CheckTimer reaches 1 about once a
    /// second. For example, with a 0.02 s step the body runs every 50 calls.
    /// </summary>
    void FixedUpdate()
    {
        if (isConfirmWindow)
        {
            return;
        }

        if (!isEnable)
        {
            return;
        }
        if (CheckTimer >= 1)
        {
            SetCooltime = MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.MeteorReset] - DateTime.Now;
            // TimeSpan.Hours is only the hour component, so a remaining 1 day 2 h shows as 2
            // hours.
            Text_Timer.text = string.Format(MainSystem.Instance.StringDB[1116], SetCooltime.Hours, SetCooltime.Minutes, SetCooltime.Seconds);//Update time

            if (SetCooltime.TotalSeconds <= 0)
            {

                Text_Timer.text = MainSystem.Instance.StringDB[1118];//Update time

                // If some other activity blocks the reset, isEnable stays true and the check is
                // retried on the next one-second tick.
                if (CheckResetEnable())
                {
                    isWorking = true;

                    UI_Public.Loading(true);
                    GetComponent<ajax_Meteor>().ResetMeteorList(ResultResetMeteorSeed, "0");
                    // Stops FixedUpdate from sending more reset requests while this one is
                    // pending.
                    isEnable = false;
                }

            }
            CheckTimer = 0f;
        }

        CheckTimer += Time.deltaTime;

    }

    /// <summary>
    /// Refuses an automatic reset while the garden is harvesting, seeding or showing a harvest
    /// result, while an effect is playing, or while another public or game UI is open; this
    /// object's own name is passed so it does not count itself.
    /// </summary>
    bool CheckResetEnable()
    {
        if (PanelGarden.isHarvesting || PanelGarden.isSeeding || PanelGarden.HarvestResult.gameObject.activeSelf)
        {
            return false;
        }

        if(Fx_Manager.isFxManagerEnable())
        {
            return false;
        }

        if (UI_Public.isPublicUIEnable() != null)
        {
            return false;
        }

        if (UI_Game.isGameUIEnable(gameObject.name) != null)
        {
            return false;
        }

        return true;
    }

    //시간 타이머가 완료 되기 전에 리셋하는 경우
    public void OnClick_ResetMeteorList()
    {
        // Pauses the cooldown timer until the confirm dialog answers in ConfirmResetMeteorList.
        isConfirmWindow = true;
        SoundSystem.PlaySE("SE_Touch");
        UI_Public.m_UseItemConfirm.ShowItemUseConfirm(MainSystem.Instance.StringDB[259], MainSystem.Instance.StringDB[529], MainSystem.Instance.PublicIcon["icon_Cash"], GlobalConsts.ItemTypes.CURRENCY, (int)GlobalConsts.CurrencyTypes.CASH, MainSystem.Instance.SettingDB["reset_meteor_list"].ToInt(), ConfirmResetMeteorList);
    }

    void ConfirmResetMeteorList(ClientConsts.Confirm result)
    {
        isConfirmWindow = false;

        if (result == ClientConsts.Confirm.Confirm)
        {
            isWorking = true;

            UI_Public.Loading(true);
            GetComponent<ajax_Meteor>().ResetMeteorList(ResultResetMeteorSeed, MainSystem.Instance.SettingDB["reset_meteor_list"]);
        }
    }

    /// <summary>
    /// On success, the current meteor flies out and ResultMoveOutMeteorFx rebuilds the window. On
    /// failure, isWorking is cleared first so OnClick_Close is not blocked.
    /// </summary>
    void ResultResetMeteorSeed(bool Result)
    {
        UI_Public.Loading(false);

        if (Result)
        {
            SoundSystem.PlaySE("SE_Fortune");
            MeteorFx.UIShow(false);
            MeteorFx.MoveMeteor(UI_Comp_MeteorFx.MeteorMoveType.Out, ResultMoveOutMeteorFx);
        }
        else
        {
            isWorking = false;
            OnClick_Close();
        }
    }

    /// <summary>
    /// Runs after the out animation. With isStand false, the rebuilt window plays the Show
    /// animation, and isWorking stays set until ResultNewMeteor.
    /// </summary>
    void ResultMoveOutMeteorFx()
    {
        PanelGarden.PanelMeteor.UpdateList();
        UI_Main.m_Top.Update_UI_Top();
        isStand = false;
        UpdateMeteorInfo();
    }
    #region Touch/Click
    public void OnClick_Close()
    {
        // Closing is ignored while a server request or reset sequence is in progress.
        if(isWorking)
        {
            return;
        }

        SoundSystem.PlaySE("SE_Touch");

        LeanTween.moveLocalX(MainPanel, OriginalPosX, 0.3f).setEaseInOutQuad().setOnComplete(OnComplete_CloseWin);
    }
    void OnComplete_CloseWin()
    {
        PanelGarden.GenerateGardenAvata();
        Destroy(gameObject);
    }

    /// <summary>
    /// The stored callback gets true after the planting effect, or false when planting fails;
    /// either way it is cleared after the call.
    /// </summary>
    public void OnClick_SetRandomSeedWithTutorial(delegate_Tutorial a_ResultTutorial)
    {
        m_ResultTutorial = a_ResultTutorial;
        OnClick_SetRandomSeed();
    }

    delegate_Tutorial m_ResultTutorial;

    //운석 떨어짐 연출 시작
    public void OnClick_SetRandomSeed()
    {
        SoundSystem.PlaySE("SE_Touch");

        // With no slot given, the first flowerpot in FlowerData's enumeration order that is empty,
        // unlocked and has a slot id below 11 is used.
        if (SetFlowerSlotID == 0)
        {
            foreach (KeyValuePair<int, ShareUserGameDataFormat.UserFlowerpotData> Items in MainSystem.Instance.FlowerData)
            {
                if (Items.Value.IsEmpty() && Items.Value.IsUnlock && Items.Value.SlotId < 11)
                {
                    SetFlowerSlotID = Items.Value.SlotId;

                    isWorking = true;

                    UI_Public.Loading(true);
                    GetComponent<ajax_Flower>().SetSeedWithMeteor(Items.Value, ResultRandomSeed);

                    return;
                }
            }
        }
        else
        {
            isWorking = true;

            UI_Public.Loading(true);
            GetComponent<ajax_Flower>().SetSeedWithMeteor(MainSystem.Instance.FlowerData[SetFlowerSlotID], ResultRandomSeed);

            return;
        }

        // Reached only when the search found no flowerpot that qualifies.
        SoundSystem.PlaySE("SE_alert");
        UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[240], null, false);//There are no empty slots available
    }

    /// <summary>
    /// The effect is anchored on the SlotID returned by the server, while OnCompleteFx later reads
    /// the flower at SetFlowerSlotID.
    /// </summary>
    void ResultRandomSeed(bool Result, int SlotID, int SeedID)
    {
        isWorking = false;

        UI_Public.Loading(false);

        if (Result)
        {
            // A zero scale hides the panel during the falling effect; OnCompleteFx restores it to
            // one.
            MainPanel.transform.localScale = Vector2.zero;
            BlockBG.SetActive(false);

            string ArtistID = MainSystem.Instance.SeedDB[SeedID.ToString()]["artist_id"];
            string TempMeteorText = string.Empty;
            // A group of "-" leaves the group out of the caption; the "//" marker in either format
            // is passed through ToReplaceNewline.
            if(MainSystem.Instance.ArtistDB[ArtistID]["group"] == "-")
            {
                TempMeteorText = string.Format("{0}//{1}", MainSystem.Instance.ArtistDB[ArtistID]["concept"], MainSystem.Instance.ArtistDB[ArtistID]["gem_name"]);
            }
            else
            {
                TempMeteorText = string.Format("{0} {1}//{2}", MainSystem.Instance.ArtistDB[ArtistID]["group"], MainSystem.Instance.ArtistDB[ArtistID]["concept"], MainSystem.Instance.ArtistDB[ArtistID]["gem_name"]);
            }

            Fx_Manager.FX_Meteor.ShowFx(MainSystem.Instance.GemIcon[MainSystem.Instance.ArtistDB[ArtistID]["gem_icon"]], TempMeteorText.ToReplaceNewline(), PanelGarden.Flowers[SlotID].transform, OnCompleteFx);
        }
        else
        {
            if (m_ResultTutorial != null)
            {
                m_ResultTutorial(false);
                m_ResultTutorial = null;
            }
            SoundSystem.PlaySE("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], null, false);//It was occupied by someone else.
            OnClick_Close();
        }
    }

    void OnCompleteFx()
    {
        MainPanel.transform.localScale = Vector2.one;
        BlockBG.SetActive(true);
        SoundSystem.PlaySE("SE_success");

        // By now the flowerpot's data holds the planted seed, so the artist is read back from it.
        string ArtistID = MainSystem.Instance.SeedDB[MainSystem.Instance.FlowerData[SetFlowerSlotID].SeedId.ToString()]["artist_id"];

        if (PanelGarden.PanelAvataInfo != null)
        {
            // Slots below 11 and other slots use different StringDB entries for the avatar
            // message.
            if (SetFlowerSlotID < 11)
            {
                PanelGarden.PanelAvataInfo.ShowGardenAvataText(string.Format(MainSystem.Instance.StringDB[907], MainSystem.Instance.ArtistDB[ArtistID]["gem_name"]), 0);//운석 획득
            }
            else
            {
                PanelGarden.PanelAvataInfo.ShowGardenAvataText(string.Format(MainSystem.Instance.StringDB[904], MainSystem.Instance.ArtistDB[ArtistID]["gem_name"]), 0);//운석 획득
            }
        }
        PanelGarden.CheckBottomButtons();
        PanelGarden.Flowers[SetFlowerSlotID].InitFlowerData();
        // Cleared so the next planting without an explicit slot searches again.
        SetFlowerSlotID = 0;

        if (m_ResultTutorial != null)
        {
            m_ResultTutorial(true);
            m_ResultTutorial = null;
        }
    }

    public void OnClick_ArtistInfo(GameObject a_Slot)
    {
        // A slot named "0" is treated as empty and does not open the artist info.
        if (a_Slot.name != "0")
        {
            SoundSystem.PlaySE("SE_Touch");
            UI_Game.OpenArtistInfo(ClientConsts.ArtistInfoType.ArtistInfo, a_Slot.name);
        }
    }
    #endregion

    public UI_Comp_MeteorFx MeteorFx;
    UI_Comp_Garden PanelGarden;
}
