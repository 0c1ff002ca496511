/*
 * Shows a slide-in info panel for one garden pot: the artist tied to the pot's flower, its costume
 * buttons and gem, and a countdown to harvest. ShowFlowerInfo fills each widget from MainSystem
 * tables, starts the sibling UI_Comp_FlowerReduce and sets isUpdate, after which FixedUpdate
 * refreshes the timer every physics step. The caller passes a target GameObject and a method name,
 * and the complete-now, remove and time-reduce actions report back to it by SendMessage with codes
 * 0, 1 and 2. Closing slides the panel back to its starting height and destroys the object.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using OwlCodeExtensions;

public class UI_Comp_FlowerInfo : MonoBehaviour
{
  public GameObject MainPanel;
  public GameObject BGCloseButton;

  public Image PanelPot;
  public Image PanelFlower;
  public Image ArtistIconBG;
  public Image ArtistIcon;
  public GameObject ArtistBlind;
  public GameObject IconStar;
  public GameObject IconLock;
  public GameObject RateUI;
  public Image RateBar;
  public Text RateText;
  public GameObject EmptyButton;

  public Transform ListContent_Costume;
  /// <summary>
  /// Costume buttons and their check-mark children, keyed by the child object's name; the loop over
  /// SpineSlotManager.DressTypeList looks them up by dress type string, so the names must match
  /// those strings.
  /// </summary>
  private Dictionary<string, GameObject> CostumeButtons = new Dictionary<string, GameObject>();
  private Dictionary<string, GameObject> CostumeCheck = new Dictionary<string, GameObject>();
  private string ArtistID;
  public Text ArtistCount;

  public Text TextTitle;
  public Text TextTimer;

  public Image GemIcon;
  public Text TextGemName;
  public Text TextGemDescript;

  //환경 변수
  private UI_Comp_FlowerReduce m_FlowerReduce;
  public UI_Comp_Garden_PotSlot m_FlowerSlot;
  private TimeSpan LeftTime;
  private float OriginalPosY;
  private float PricePerSec;
  public bool isUpdate = false;
  private int PrevFlowerStep = -1;
  /// <summary>
  /// Whole minutes left at the last price refresh; FixedUpdate compares against it so
  /// UpdateNeedCount runs once per minute change.
  /// </summary>
  private int PrevMinutes;

  //완료 처리함수
  private GameObject m_target;
  private string m_method;
  public bool IsTutorial = false;

  /// <summary>
  /// Must run once per instance: the costume loop fills the dictionaries with Add, which throws on
  /// a key already present. UI_Comp_FlowerReduce has to sit on the same GameObject, since it is
  /// fetched with GetComponent and started at the end.
  /// </summary>
  public void ShowFlowerInfo(UI_Comp_Garden_PotSlot FlowerSlot, GameObject a_target, string a_method, bool a_isTuto)
  {
    m_FlowerReduce = GetComponent<UI_Comp_FlowerReduce>();
    // Kept off until the slide-in animation ends, so the background cannot close the panel
    // mid-slide.
    BGCloseButton.SetActive(false);
    
    IsTutorial = a_isTuto;
    m_target = a_target;
    m_method = a_method;

    m_FlowerSlot = FlowerSlot;
    TextTitle.text = string.Format(MainSystem.Instance.StringDB[412], m_FlowerSlot.SlotID);
    PanelPot.sprite = FlowerSlot.PanelPot.sprite;

    ArtistID = MainSystem.Instance.FlowerData[m_FlowerSlot.SlotID].MandrakeId.ToString();

    ArtistIconBG.sprite = MainSystem.Instance.PublicIcon[MainSystem.Instance.ArtistDB[ArtistID]["back_icon"]];
    ArtistIcon.sprite = MainSystem.Instance.ArtistIcon[MainSystem.Instance.ArtistDB[ArtistID]["icon"]];

    // Mastered artists get a full-colour icon without the blind; owned but unmastered artists show
    // the progress rate with the lock hidden; artists with a count of zero hide the rate UI.
    if (MainSystem.Instance.CheckArtistMaster(ArtistID) == true)
    {
        ArtistIcon.color = Color.white;
        ArtistBlind.SetActive(false);
    }
    else if (MainSystem.Instance.DataList_SlotType[global::ClientConsts.GameData.Artist].GetItemCount(ArtistID.ToInt()) > 0)
    {
        IconLock.SetActive(false);
        float RateValue = MainSystem.Instance.GetArtistProgressRate(ArtistID);
        // The rate is floored to a whole percent, so 0.456 shows 45%.
        RateText.text = string.Format("{0}%", Mathf.FloorToInt(RateValue * 100));
        RateBar.fillAmount = RateValue;
    }
    else
    {
        RateUI.SetActive(false);
    }

    // The empty button is shown only for slots with an ID above 10.
    EmptyButton.SetActive(FlowerSlot.SlotID > 10 ? true : false);
    IconStar.SetActive(MainSystem.Instance.CheckArtistMaster(ArtistID));
    
    GemIcon.sprite = MainSystem.Instance.GemIcon[MainSystem.Instance.ArtistDB[ArtistID]["gem_icon"]];
    TextGemName.text = string.Format(MainSystem.Instance.StringDB[1164], MainSystem.Instance.ArtistDB[ArtistID]["gem_name"]);
    TextGemDescript.text = string.Format(MainSystem.Instance.StringDB[1163], MainSystem.Instance.ArtistDB[ArtistID]["concept_name"], MainSystem.Instance.ArtistDB[ArtistID]["name"]);

    // Each list child needs an icon Image at child index 0 and a check mark at child index 1; the
    // icon sprite is looked up as icon_dress_ plus the child name.
    for (int i = 0; i < ListContent_Costume.childCount; i++)
    {
      CostumeButtons.Add(ListContent_Costume.GetChild(i).name, ListContent_Costume.GetChild(i).gameObject);
      CostumeCheck.Add(ListContent_Costume.GetChild(i).name, ListContent_Costume.GetChild(i).transform.GetChild(1).gameObject);
      ListContent_Costume.GetChild(i).transform.GetChild(0).GetComponent<Image>().sprite = MainSystem.Instance.PublicIcon[string.Format("icon_dress_{0}", ListContent_Costume.GetChild(i).name)];
    }

    ArtistCount.text = MainSystem.Instance.DataList_SlotType[global::ClientConsts.GameData.Artist].GetItemCount(ArtistID.ToInt()).ToString();
    for (int i = 0; i < SpineSlotManager.Instance.DressTypeList.Count; i++)
    {
      string DressType = SpineSlotManager.Instance.DressTypeList[i].ToString();

      // A dress type gets a visible button only when the artist's row has a column of that name,
      // whose value is a costume id; the check mark shows while that costume is not enabled in the
      // Costume data.
      if (MainSystem.Instance.ArtistDB[ArtistID].ContainsKey(DressType))
      {
        CostumeButtons[DressType].SetActive(true);
        CostumeCheck[DressType].SetActive(!MainSystem.Instance.DataList_BoolType[global::ClientConsts.GameData.Costume].IsEnable(MainSystem.Instance.ArtistDB[ArtistID][DressType].ToInt()));
      }
      else
      {
        CostumeButtons[DressType].SetActive(false);
      }
    }


    // Stored before the slide so OnClick_Close can return the panel to where it started.
    OriginalPosY = MainPanel.transform.localPosition.y;
    PricePerSec = (MainSystem.Instance.SettingDB["flower_complete_now_time"].ToSingle() * 60.0f);
    isUpdate = true;
    m_FlowerReduce.ShowFlowerReduce();
    SoundSystem.PlaySE("SE_windowopen");
    LeanTween.moveLocalY(MainPanel, -15, 0.3f).setEaseInOutQuad().setOnComplete(ShowAnimationComplete); 
  }

  void ShowAnimationComplete()
  {
    BGCloseButton.SetActive(true);
  }

  /// <summary>
  /// Does nothing unless isUpdate is set; ShowFlowerInfo sets it, and closing or a pending reduce
  /// request clears it.
  /// </summary>
  void FixedUpdate()
  {
    if (isUpdate == false)
    {
      return;
    }

    LeftTime = MainSystem.Instance.FlowerData[m_FlowerSlot.SlotID].GetLeftTime(DateTime.Now);
    if (LeftTime.TotalSeconds <= 0)
    {
      // In the tutorial the panel stays open at zero with the grown sprite instead of closing
      // itself.
      if (IsTutorial == true) {
        PanelFlower.sprite = m_FlowerSlot.PanelFlower.sprite;
        TextTimer.text = string.Format("{0:D2}:{1:D2}:{2:D2}", 0, 0, 0);
        return;
      }

      OnClick_Close();
      return;
    }
    else
    {
      //꽃 이미지 갱신
      if (m_FlowerSlot.stepFlower != PrevFlowerStep)
      {
        PanelFlower.sprite = m_FlowerSlot.PanelFlower.sprite;
        PanelFlower.gameObject.SetActive(true);
      }

      //시간 단축가격 갱신
      if ((int)LeftTime.TotalMinutes != PrevMinutes)
      {
        PrevMinutes = (int)LeftTime.TotalMinutes;
        m_FlowerReduce.UpdateNeedCount();
      }
    }

    TextTimer.text = string.Format("{0:D2}:{1:D2}:{2:D2}", LeftTime.Hours, LeftTime.Minutes, LeftTime.Seconds);
  }

  /// <summary>
  /// Called partway through the water effect after a successful reduce to show the growth stage for
  /// the new time left; index 4 is the grown image in both colour arrays.
  /// </summary>
  public void ChangeFlowerImage()
  {
    TimeSpan LeftTime = MainSystem.Instance.FlowerData[m_FlowerSlot.SlotID].GetLeftTime(DateTime.Now);
    float AllTime = Mathf.Floor((float)MainSystem.Instance.FlowerData[m_FlowerSlot.SlotID].HarvestInterval.TotalSeconds);

    if (LeftTime.TotalSeconds <= 0)
    {
      PanelFlower.gameObject.SetActive(true);
      if (MainSystem.Instance.FlowerData[m_FlowerSlot.SlotID].DisplayType == (int)ClientConsts.FlowerColorType.Purple)
      {
        PanelFlower.sprite = m_FlowerSlot.FlowerSprite[4];
      }
      else
      {
        PanelFlower.sprite = m_FlowerSlot.FlowerSpriteYellow[4];
      }

      TextTimer.text = string.Format("{0:D2}:{1:D2}:{2:D2}", 0, 0, 0);
      return;
    }

    // If the time left reaches HarvestInterval, this index becomes negative: no sprite then.
    int GrowthCountReverse = 3 - Mathf.FloorToInt((float)LeftTime.TotalSeconds / AllTime * 4);

    TextTimer.text = string.Format("{0:D2}:{1:D2}:{2:D2}", LeftTime.Hours, LeftTime.Minutes, LeftTime.Seconds);
    // Four stages by the fraction of the interval left: with AllTime 3600 and 900 seconds left,
    // floor(900/3600*4) = 1 gives index 2; with 3000 left, floor(3.33) = 3 gives index 0.
    if (GrowthCountReverse >= 0)
    {
      if (MainSystem.Instance.FlowerData[m_FlowerSlot.SlotID].DisplayType == (int)ClientConsts.FlowerColorType.Purple)
      {
        PanelFlower.sprite = m_FlowerSlot.FlowerSprite[GrowthCountReverse];
      }
      else
      {
        PanelFlower.sprite = m_FlowerSlot.FlowerSpriteYellow[GrowthCountReverse];
      }
      PanelFlower.gameObject.SetActive(true);
    }
  }

  /// <summary>
  /// Refreshes the bottom reward alert and clears isUpdate so FixedUpdate cannot call this again
  /// during the slide, then slides the panel back.
  /// </summary>
  public void OnClick_Close()
  {
    UI_Main.m_Bottom.RewardAlert.SetActive(MainSystem.Instance.CheckCollectionRewardEnable());

    isUpdate = false;
    SoundSystem.PlaySE("SE_Touch");
    LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEaseInOutQuad().setOnComplete(OnComplete_CloseWin); 
  }

  /// <summary>
  /// Destroy takes effect at the end of the frame, so the garden calls after it still run.
  /// </summary>
  void OnComplete_CloseWin()
  {
    isUpdate = false;
    m_target = null;
    m_method = null;
    PrevFlowerStep = -1;
    Destroy(this.gameObject);
    m_FlowerSlot.CompGarden.PanelAvataInfo.ShowMission(true);
    m_FlowerSlot.CompGarden.CheckBottomButtons();
  }

  /// <summary>
  /// LeftTime holds the value from the last FixedUpdate; code 0 tells the caller to finish the
  /// flower now.
  /// </summary>
  public void OnClick_CompleteNow()
  {
    if (LeftTime.TotalSeconds > 0)
    {
      SoundSystem.PlaySE("SE_Touch");
      
      m_target.SendMessage(m_method, (int)0, SendMessageOptions.DontRequireReceiver);
      OnClick_Close();
    }
  }

  public void OnClick_Remove()
  {
    if (LeftTime.TotalSeconds > 0)
    {
      UI_Public.m_Confirm.ShowConfirm(MainSystem.Instance.StringDB[111],
         MainSystem.Instance.StringDB[524],
        new UI_Comp_Confirm.delegate_ResultHandler(ConfirmRemove), true);
    }
  }

  /// <summary>
  /// The time left is checked again because it can run out while the dialog is open; code 1 tells
  /// the caller to remove the flower.
  /// </summary>
  void ConfirmRemove(ClientConsts.Confirm Result)
  {
    if (Result == ClientConsts.Confirm.Confirm && LeftTime.TotalSeconds > 0)
    {
      SoundSystem.PlaySE("SE_Touch");
      
      m_target.SendMessage(m_method, (int)1, SendMessageOptions.DontRequireReceiver);
      OnClick_Close();
    }
  }

  /// <summary>
  /// Called by UI_Comp_FlowerReduce after a successful reduce effect; code 2 tells the caller the
  /// time was cut.
  /// </summary>
  public void OnComplete_ReduceTime()
  {
    if (LeftTime.TotalSeconds > 0)
    {
      m_target.SendMessage(m_method, (int)2, SendMessageOptions.DontRequireReceiver);
    }
  }


  public void OnClick_ArtistInfo()
  {
    SoundSystem.PlaySE("SE_Touch");
    UI_Game.OpenArtistInfo(global::ClientConsts.ArtistInfoType.ArtistInfo, ArtistID);
  }
}
