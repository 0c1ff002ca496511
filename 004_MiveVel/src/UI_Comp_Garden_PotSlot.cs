/*
 * Controls one garden pot slot. InitFlowerData reads PotSettingDB and FlowerData for SlotID and
 * puts the slot into one of its states: unused and deactivated, hidden until the previous pot
 * unlocks, locked, empty, growing with a countdown, or ready to harvest. While a flower grows,
 * Update refreshes the countdown and the flower sprite about once a second. OnClick_Flower routes
 * a tap to an unlock purchase, planting, flower info or harvest. The ajax_Flower requests report
 * to the Result callbacks, which rerun InitFlowerData on success and otherwise fall into the
 * refetch loop in ResultGerFlowerData.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class UI_Comp_Garden_PotSlot : MonoBehaviour {

    /// <summary>
    /// Reports a tutorial-driven harvest: true once the harvest effect's callback runs, false when
    /// the harvest request fails.
    /// </summary>
    public delegate void delegate_Tutorial(bool result);

    public int SlotID;
    public GameObject PanelArtistName;
    public Image ArtistNameIconIC;
    public Image ArtistNameIconIN;
    public Image PanelPot;
    public Image PanelFlower;
    public Image PanelGemTimer;
    public GameObject TimerSlot;
    public Text TextTimer;
    public Image IconLock;
    public GameObject ImageAlert;
    public GameObject Loading;
    /// <summary>
    /// Read from the pot setting's use flag on every InitFlowerData; false disables the slot and
    /// blocks taps.
    /// </summary>
    public bool isUse;

    private float leftFlowerTime;
    private float intervalSec;

    public Sprite[] PotSprite = new Sprite[2];
    public Sprite[] FlowerSprite = new Sprite[5];
    public Sprite[] FlowerSpriteYellow = new Sprite[5];
    /// <summary>
    /// Growth stage 0..3 shown while the flower grows; index 4 of the sprite arrays is the ready
    /// flower.
    /// </summary>
    public int stepFlower;
    /// <summary>
    /// True only while a growing flower is shown; Update does nothing otherwise.
    /// </summary>
    private bool isUpateTime;
    /// <summary>
    /// Seconds until the next refresh; UpdateFlowerSprite sets it back to 1.
    /// </summary>
    private float Timer;

    private int RetryGetDataCount;

    public UI_Comp_Garden CompGarden;
    private ajax_Flower FlowerConnect;
    public fx_ArtistSlot HarvestFxArtist;

    private delegate_Tutorial m_ResultTutorial;

    public void HideFlowerInfo()
    {
        TimerSlot.SetActive(false);
        PanelFlower.gameObject.SetActive(false);
    }

    public void InitFlowerData()
    {
        HarvestFxArtist.gameObject.SetActive(false);

        // The ajax_Flower on this object is cached once and used for every server call.
        if (FlowerConnect == null) FlowerConnect = GetComponent<ajax_Flower>();

        Loading.SetActive(false);
        isUse = MainSystem.Instance.PotSettingDB[SlotID]["use"].ToBoolean();

        if (!isUse)
        {
            // An unused slot is deactivated, and the rest of its state is left untouched.
            gameObject.SetActive(false);
            return;
        }

        if (SlotID > 10)
        {
            PanelPot.sprite = PotSprite[1];
        }
        else
        {
            PanelPot.sprite = PotSprite[0];
        }


        // A slot whose prev_pot_id is still locked is scaled to zero rather than deactivated, so
        // it stays active but invisible until a later InitFlowerData.
        if (!MainSystem.Instance.FlowerData[MainSystem.Instance.PotSettingDB[SlotID]["prev_pot_id"].ToInt()].IsUnlock)
        {
            transform.localScale = Vector2.zero;
            return;
        }
        else
        {
            transform.localScale = Vector2.one;
        }

        // Resets the tap lock and ticking; prevStep -1 makes the next UpdateFlowerSprite set a
        // sprite even if the stage is unchanged.
        isTouch = true;
        isUpateTime = false;
        prevStep = -1;
        TimerSlot.SetActive(false);
        PanelFlower.gameObject.SetActive(false);

        if (!MainSystem.Instance.FlowerData[SlotID].IsUnlock)
        {
            PanelArtistName.SetActive(false);

            // Shows the lock icon while the unlock condition is unmet. Once it is met, slots 10
            // and below show the alert instead, while slots above 10 keep the lock icon.
            if (!ConditionManager.Instance.CheckCondition(MainSystem.Instance.PotSettingDB[SlotID]["condition_type"], MainSystem.Instance.PotSettingDB[SlotID]["condition_value"]))
            {
                IconLock.gameObject.SetActive(true);
                ImageAlert.SetActive(false);
            }
            else
            {
                if (SlotID > 10)
                {
                    IconLock.gameObject.SetActive(true);
                    ImageAlert.SetActive(false);
                }
                else
                {
                    IconLock.gameObject.SetActive(false);
                    ImageAlert.SetActive(true);
                }
            }

            return;
        }

        ImageAlert.SetActive(false);
        IconLock.gameObject.SetActive(false);

        // A MandrakeId of 0 shows the pot with no artist name or flower and only refreshes the
        // bottom buttons.
        if (MainSystem.Instance.FlowerData[SlotID].MandrakeId == 0)
        {
            PanelArtistName.gameObject.SetActive(false);
            CompGarden.CheckBottomButtons();
            return;
        }

        // All three icons are looked up through ArtistDB, with MandrakeId as the key string.
        ArtistNameIconIC.sprite = MainSystem.Instance.NameIcon[MainSystem.Instance.ArtistDB[MainSystem.Instance.FlowerData[SlotID].MandrakeId.ToString()]["name_icon_c"]];
        ArtistNameIconIN.sprite = MainSystem.Instance.NameIcon[MainSystem.Instance.ArtistDB[MainSystem.Instance.FlowerData[SlotID].MandrakeId.ToString()]["name_icon_n"]];
        PanelGemTimer.sprite = MainSystem.Instance.GemIcon[MainSystem.Instance.ArtistDB[MainSystem.Instance.FlowerData[SlotID].MandrakeId.ToString()]["gem_icon"]];

        PanelArtistName.gameObject.SetActive(true);

        // 수확 가능?
        if (MainSystem.Instance.FlowerData[SlotID].GetLeftTime(System.DateTime.Now).TotalSeconds > 0)
        {
            // Growing: ticking starts and the current stage is drawn right away, which also sets
            // Timer to 1.
            isUpateTime = true;
            TimerSlot.SetActive(true);
            PanelFlower.gameObject.SetActive(true);

            UpdateFlowerSprite();
        }
        else
        {
            // Ready: shows the full-grown sprite (the yellow set when DisplayType is not 0) and
            // the garden's harvest-all button.
            TimerSlot.SetActive(false);
            PanelFlower.gameObject.SetActive(true);
            if (MainSystem.Instance.FlowerData[SlotID].DisplayType == 0)
            {
                PanelFlower.sprite = FlowerSprite[4];
            }
            else
            {
                PanelFlower.sprite = FlowerSpriteYellow[4];
            }

            CompGarden.ShowHarvestAllButtons();
        }
    }

    void Update()
    {
        if (isUpateTime)
        {
            // Timer counts down by frame time and triggers a refresh at 0, so the text and sprite
            // update about once per second.
            if (Timer <= 0f)
            {
                UpdateFlowerSprite();
            }

            Timer -= Time.deltaTime;
        }
    }

    void UpdateFlowerSprite()
    {
        leftFlowerTime = Mathf.Floor((float)MainSystem.Instance.FlowerData[SlotID].GetLeftTime(System.DateTime.Now).TotalSeconds);

        // 수확 끝
        if (leftFlowerTime <= 0f)
        {
            TimerSlot.SetActive(false);
            if (MainSystem.Instance.FlowerData[SlotID].DisplayType == 0)
            {
                PanelFlower.sprite = FlowerSprite[4];
            }
            else
            {
                PanelFlower.sprite = FlowerSpriteYellow[4];
            }
            PanelFlower.gameObject.SetActive(true);

            // Stops ticking; the next InitFlowerData decides whether ticking starts again.
            isUpateTime = false;
            CompGarden.ShowHarvestAllButtons();
            return;
        }

        // Full growth time in whole seconds. In the text below, more than 3600 s left shows hours
        // (7300 gives "2h"), 61 to 3600 shows minutes (3600 gives "60m"), and 60 or less shows
        // seconds.
        intervalSec = Mathf.Floor((float)MainSystem.Instance.FlowerData[SlotID].HarvestInterval.TotalSeconds);

        // 남은 시간 표시
        if (leftFlowerTime > TimeH)
            TextTimer.text = string.Format("{0}h", Mathf.FloorToInt(leftFlowerTime / TimeH));
        else if (leftFlowerTime > TimeM && leftFlowerTime <= TimeH)
            TextTimer.text = string.Format("{0}m", Mathf.FloorToInt(leftFlowerTime / TimeM));
        else
            TextTimer.text = string.Format("{0}s", Mathf.FloorToInt(leftFlowerTime));

        // 꽃 모양 바꾸기
        stepFlower = 3 - Mathf.FloorToInt((leftFlowerTime / intervalSec * 4));
        // stepFlower is 3 minus floor(left / interval × 4). Example: with interval 3600 and 2000 s
        // left, 2.22 floors to 2, giving stage 1; with 100 s left it is 0, giving stage 3. A full
        // interval left gives -1, which is skipped and leaves the current sprite.
        if (prevStep != stepFlower && stepFlower >= 0)
        {   
            //변경
            if (MainSystem.Instance.FlowerData[SlotID].DisplayType == 0)
            {
                PanelFlower.sprite = FlowerSprite[stepFlower];
            }
            else
            {
                PanelFlower.sprite = FlowerSpriteYellow[stepFlower];
            }
            PanelFlower.gameObject.SetActive(true);
            prevStep = stepFlower;
        }

        // Set on every growing pass, so the next refresh is one second away.
        Timer = 1f;
    }

    /// <summary>
    /// Seconds per hour and per minute, used for the countdown text.
    /// </summary>
    private float TimeH = 3600;
    private float TimeM = 60;
    /// <summary>
    /// Last stage drawn; -1 means none yet.
    /// </summary>
    private int prevStep = -1;
    /// <summary>
    /// False while a harvest, instant finish or removal is in flight, so repeated taps are ignored;
    /// InitFlowerData sets it back to true.
    /// </summary>
    private bool isTouch = true;

    public void OnClick_FlowerWithTutorial(delegate_Tutorial a_ResultTutorial)
    {
        // Stored for ResultHarvest and TutorialRespones; the tap is then handled like a normal
        // one.
        m_ResultTutorial = a_ResultTutorial;
        OnClick_Flower();
    }

    public void OnClick_Flower()
    {
        if (!isUse)
            return;

        if (!isTouch)
        {
            return;
        }

        // Taps are ignored while the meteor effect is playing.
        if (Fx_Manager.FX_Meteor.IsEnableFx)
        {
            return;
        }

        if (!MainSystem.Instance.FlowerData[SlotID].IsUnlock)
        {
            SoundSystem.PlaySE("SE_Lock");

            // An unmet unlock condition shows the condition text and stops; a met condition moves
            // on to the purchase confirm.
            if (!(ConditionManager.Instance.CheckCondition(MainSystem.Instance.PotSettingDB[SlotID]["condition_type"], MainSystem.Instance.PotSettingDB[SlotID]["condition_value"])))
            {
                UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[252], ConditionManager.Instance.StringCondition(MainSystem.Instance.PotSettingDB[SlotID]["condition_type"], MainSystem.Instance.PotSettingDB[SlotID]["condition_value"])));
                return;
            }

            int _currency;
            // price_type "cash" selects CASH; any other value selects COIN.
            if (MainSystem.Instance.PotSettingDB[SlotID]["price_type"] == "cash")
                _currency = (int)GlobalConsts.CurrencyTypes.CASH;
            else
                _currency = (int)GlobalConsts.CurrencyTypes.COIN;

            UI_Public.m_UseItemConfirm.ShowItemUseConfirm(MainSystem.Instance.StringDB[119], MainSystem.Instance.StringDB[526],
                                                        PanelPot.sprite, GlobalConsts.ItemTypes.CURRENCY, _currency, MainSystem.Instance.PotSettingDB[SlotID]["price_value"].ToInt(),
                                                        ConfirmUnlockFlower);
            return;
        }

        if (MainSystem.Instance.FlowerData[SlotID].IsEmpty())
        {
            SoundSystem.PlaySE("SE_Candy");
            // Empty pot: slots above 10 plant from the seed inventory, or start the second
            // tutorial if it is not done; slots 10 and below open the meteor info.
            if (SlotID > 10)
            {
                if (MainSystem.Instance.TutorialComplete[1])
                {
                    UI_Game.OpenInvenSeed(this);
                }
                else
                {
                    FindObjectOfType<TutorialManager>().StartTutorial2();
                }
            }
            else
            {
                CompGarden.ShowMeteorInfo(SlotID);
            }
            return;
        }

        // A flower still growing opens the flower info window, passing this object and the name
        // SelectFlowerFunctions; otherwise the flower is harvested.
        if (MainSystem.Instance.FlowerData[SlotID].GetLeftTime(System.DateTime.Now).TotalSeconds > 0)
        {
            UI_Game.OpenFlowerInfo(this, this.gameObject, "SelectFlowerFunctions");
        }
        else
        {
            // Taps stay blocked and the slot's loading mark stays shown until a result reruns
            // InitFlowerData.
            isTouch = false;
            Loading.SetActive(true);
            SoundSystem.PlaySE("SE_TouchFlower");
            FlowerConnect.Harvest(MainSystem.Instance.FlowerData[SlotID], ResultHarvest);
        }
    }

    void ResultHarvest(bool Result, Dictionary<ClientConsts.HarvestResult, string> HarvestResult)
    {
        Debug.Log("ResultHarvest " +Result);

        if (Result)
        {
            // The single result is wrapped in a list for ShowHarvestEffect, which is given
            // TutorialRespones as its callback.
            List<Dictionary<ClientConsts.HarvestResult, string>> harvestResults = new List<Dictionary<ClientConsts.HarvestResult, string>>();
            harvestResults.Add(HarvestResult);

            FindObjectOfType<UI_Comp_Garden>().HarvestResult.ShowHarvestEffect(harvestResults, TutorialRespones, false);

            InitFlowerData();
            CompGarden.CheckBottomButtons();
        }
        else
        {
            if (m_ResultTutorial != null)
            {
                m_ResultTutorial(false);
            }
            // A failed harvest starts a fresh refetch loop so the slot can show the server's
            // state.
            RetryGetDataCount = 0;
            ResultGerFlowerData(Result, SlotID);
        }
    }

    void TutorialRespones()
    {
        if (m_ResultTutorial != null)
        {
            m_ResultTutorial(true);
        }
    }

    public void SyncFlowerData()
    {
        // Starts the refetch loop with a false result, which forces a GetFlower request.
        RetryGetDataCount = 0;
        ResultGerFlowerData(false, SlotID);
    }

    void ResultGerFlowerData(bool Result, int PotSlotID)
    {
        if (Result)
        {
            Debug.Log("Get FLower ResultGerFlowerData : " + Result);

            InitFlowerData();

            CompGarden.CheckBottomButtons();
        }
        else
        {
            RetryGetDataCount++;
            Debug.Log("Get FLower RetryCount : " + RetryGetDataCount);
            // The starting call counts as the first failure, so at most five GetFlower requests
            // are sent. When the fifth also fails, the count reaches 6, the error message is shown
            // and the Update scene is loaded.
            if (RetryGetDataCount > 5)
            {
                SoundSystem.PlaySE("SE_alert");
                UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
                MainSystem.Instance.LoadScene(ClientConsts.Scene.Update);
                return;
            }
            FlowerConnect.GetFlower(SlotID, ResultGerFlowerData);
        }
    }
    
    public void SetPlantSeedInven(string get_seed_id)
    {
        UI_Public.Loading(true);
        FlowerConnect.SetSeedWithInven(get_seed_id.ToString(), MainSystem.Instance.FlowerData[SlotID], ResultFlowerChangeData);
    }

    /// <summary>
    /// SlotID here is the callback's parameter, which hides the field of the same name.
    /// </summary>
    void ResultFlowerChangeData(bool Result, int SlotID, int SeedID)
    {
        UI_Public.Loading(false);

        if (Result)
        {
            string ArtistID = MainSystem.Instance.SeedDB[SeedID.ToString()]["artist_id"];
            string str;

            // A group of "-" leaves the group out of the label; the "//" marker goes through
            // ToReplaceNewline before display.
            if (MainSystem.Instance.ArtistDB[ArtistID]["group"] == "-")
                str = string.Format("{0}//{1}", MainSystem.Instance.ArtistDB[ArtistID]["concept"], MainSystem.Instance.ArtistDB[ArtistID]["gem_name"]);
            else
                str = string.Format("{0} {1}//{2}", MainSystem.Instance.ArtistDB[ArtistID]["group"], MainSystem.Instance.ArtistDB[ArtistID]["concept"], MainSystem.Instance.ArtistDB[ArtistID]["gem_name"]);

            Fx_Manager.FX_Meteor.ShowFx(MainSystem.Instance.GemIcon[MainSystem.Instance.ArtistDB[ArtistID]["gem_icon"]],
                                        str.ToReplaceNewline(), transform, OnCompleteFx);
        }
        else
        {
            SoundSystem.PlaySE("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
            // After the error message, the slot is refetched through ResultGerFlowerData.
            FlowerConnect.GetFlower(SlotID, ResultGerFlowerData);
        }
    }

    void OnCompleteFx()
    {
        SoundSystem.PlaySE("SE_success");
        if (CompGarden.PanelAvataInfo != null)
        {
            // The artist comes from the seed now stored in FlowerData, not from the callback's
            // SeedID.
            string ArtistID = MainSystem.Instance.SeedDB[MainSystem.Instance.FlowerData[SlotID].SeedId.ToString()]["artist_id"];
            CompGarden.PanelAvataInfo.ShowGardenAvataText(string.Format(MainSystem.Instance.StringDB[904], MainSystem.Instance.ArtistDB[ArtistID]["gem_name"]));
        }
        InitFlowerData();
    }

    void SelectFlowerFunctions(object result)
    {
        if ((int)result == 0)
        {
            // 즉시 완료            
            float DivValue = (MainSystem.Instance.SettingDB["flower_complete_now_time"].ToSingle() * 60f);
            // The cost is one cash for each started block of flower_complete_now_time minutes.
            // Example: a setting of 10 gives 600 s, and 1500 s left gives 2.5, which rounds up to
            // 3 cash. If the check fails, nothing is sent and taps stay enabled.
            int spendValue = Mathf.CeilToInt((float)(MainSystem.Instance.FlowerData[SlotID].GetLeftTime(System.DateTime.Now).TotalSeconds / DivValue));
            if (MainSystem.Instance.Check_Cost(GlobalConsts.ItemTypes.CURRENCY, (int)GlobalConsts.CurrencyTypes.CASH, spendValue))
            {
                isTouch = false;
                FlowerConnect.HarvestNow(MainSystem.Instance.FlowerData[SlotID], spendValue, ((int)DivValue), ResultHarvest);
            }
        }
        else if ((int)result == 1)
        {
            // 꽃 파괴
            isTouch = false;
            // The slot's loading mark stays on until InitFlowerData hides it after the removal
            // result.
            Loading.SetActive(true);
            FlowerConnect.RemoveFlower(SlotID, ResultRemoveFlower);
        }
        else if ((int)result == 2)
        {
            InitFlowerData();
        }
    }

    void ResultRemoveFlower(bool Result)
    {
        UI_Public.Loading(false);
        if (Result)
        {
            SoundSystem.PlaySE("SE_TouchFlower");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[278]);
            InitFlowerData();
            CompGarden.CheckBottomButtons();
        }
        else
        {
            SoundSystem.PlaySE("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
            FlowerConnect.GetFlower(SlotID, ResultGerFlowerData);
        }
    }

    void ConfirmUnlockFlower(ClientConsts.Confirm reulst)
    {
        // Only a confirmed dialog continues; the price is read again and checked before the
        // request.
        if (reulst == ClientConsts.Confirm.Confirm)
        {
            GlobalConsts.CurrencyTypes _currency;
            if (MainSystem.Instance.PotSettingDB[SlotID]["price_type"] == "cash")
                _currency = GlobalConsts.CurrencyTypes.CASH;
            else
                _currency = GlobalConsts.CurrencyTypes.COIN;

            int _costvalue = MainSystem.Instance.PotSettingDB[SlotID]["price_value"].ToInt();
            if (MainSystem.Instance.Check_Cost(GlobalConsts.ItemTypes.CURRENCY, (int)_currency, _costvalue))
            {
                UI_Public.Loading(true);
                FlowerConnect.UnlockFlower(SlotID, ResultUnlockFlower);
            }
        }
    }

    void ResultUnlockFlower(bool Result, int PotSlotID)
    {
        UI_Public.Loading(false);
        if (Result)
        {
            SoundSystem.PlaySE("SE_success");
            UI_Game.OpenShowImage(MainSystem.Instance.StringDB[247], PanelPot.sprite);
            // Rebuilds every pot, since slots gated on this pot through prev_pot_id can now
            // appear.
            CompGarden.InitAllPots();
        }
        else
        {
            // A failed unlock goes straight into the refetch loop for this slot.
            ResultGerFlowerData(Result, PotSlotID);
        }
    }
}
