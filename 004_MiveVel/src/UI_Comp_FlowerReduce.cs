/*
 * Runs the watering part of the flower info window: it picks which watering item to spend, sizes a
 * slider by how many items the time left needs, and sends the reduce request. It shares its
 * GameObject with UI_Comp_FlowerInfo, reading that component's slot and tutorial flag and clearing
 * its isUpdate while a request is out. The first watering can is used while any are owned, and
 * otherwise the item from the second_water_item_id setting. A successful result plays the water
 * effect, swaps the flower sprite partway through, then rebuilds this panel and notifies the info
 * panel.
 */
using UnityEngine;
using UnityEngine.UI;
using SimpleJosa;
using System;
using OwlCodeExtensions;

public class UI_Comp_FlowerReduce : MonoBehaviour
{
  public Text TextComment;
  public Slider SliderItemCount;
  public Text TextSliderCount;
  public Image SliderItemIcon;

  public Image HaveItemIcon1;
  public Text HaveItemCount1;
  public Image HaveItemIcon2;
  public Text HaveItemCount2;

  public Text TextReduceButton;
  private int UseItemID;
  private TimeSpan LeftTime;
  private int HaveCount;
  private int NeedCount;
  private UI_Comp_FlowerInfo m_FlowerInfo;
  /// <summary>
  /// Stays false until the first ShowFlowerReduce finishes, so slider changes made while building
  /// the panel play no sound and skip the text update.
  /// </summary>
  private bool isSHow = false;
  /// <summary>
  /// Minutes removed per item, taken from the chosen item's value column.
  /// </summary>
  private float ItemPerMin;
  private ajax_Flower FlowerConnect;

  public delegate void delegate_Tutorial(bool result);
  private delegate_Tutorial m_ResultTutorial;

  /// <summary>
  /// Adds the network component that reduce requests go through; MainSystem tables must already be
  /// loaded for the icon lookups.
  /// </summary>
  void Awake()
  {
    gameObject.AddComponent<ajax_Flower>();
    FlowerConnect = GetComponent<ajax_Flower>();
    m_FlowerInfo = GetComponent<UI_Comp_FlowerInfo>();
    HaveItemIcon1.sprite = MainSystem.Instance.PublicIcon[MainSystem.Instance.ItemDB[((int)ClientConsts.ItemProcName.WaterCan).ToString()]["icon"]];
    HaveItemIcon2.sprite = MainSystem.Instance.PublicIcon[MainSystem.Instance.ItemDB[MainSystem.Instance.SettingDB["second_water_item_id"]]["icon"]];
  }

  public void ShowFlowerReduce()
  {
    int WaterCanCount = MainSystem.Instance.DataList_SlotType[global::ClientConsts.GameData.Items].GetItemCount((int)ClientConsts.ItemProcName.WaterCan);
    int SecondWaterCount = MainSystem.Instance.DataList_SlotType[global::ClientConsts.GameData.Items].GetItemCount(MainSystem.Instance.SettingDB["second_water_item_id"].ToInt());

    HaveItemCount1.text = string.Format("{0:#,##0}", WaterCanCount);
    HaveItemCount2.text = string.Format("{0:#,##0}", SecondWaterCount);

    string ItemIcon = string.Empty;
    if (WaterCanCount > 0)
    {
      UseItemID = (int)ClientConsts.ItemProcName.WaterCan;
      HaveCount = WaterCanCount;
    }
    else
    {
      UseItemID = MainSystem.Instance.SettingDB["second_water_item_id"].ToInt();
      HaveCount = SecondWaterCount;
    }
    ItemPerMin = MainSystem.Instance.ItemDB[UseItemID.ToString()]["value"].ToSingle();
    ItemIcon = string.Format("{0}_button", MainSystem.Instance.ItemDB[UseItemID.ToString()]["icon"]);
    SliderItemIcon.sprite =  MainSystem.Instance.PublicIcon[ItemIcon];
    TextReduceButton.text = string.Format(MainSystem.Instance.StringDB[547], MainSystem.Instance.ItemDB[UseItemID.ToString()]["name"]);

    SetReduceInfo();
    // The slider starts at its maximum, which is the lesser of items needed and items owned.
    SliderItemCount.value = SliderItemCount.maxValue;

    UpdateReduceTime();
    isSHow = true;
  }

  void SetReduceInfo()
  {
    LeftTime = MainSystem.Instance.FlowerData[m_FlowerInfo.m_FlowerSlot.SlotID].GetLeftTime(DateTime.Now);
    // The item count rounds up: 25 minutes left at 10 minutes per item gives 2.5, so 3 items.
    NeedCount = Mathf.CeilToInt((float)LeftTime.TotalMinutes / ItemPerMin);

    if (NeedCount > HaveCount) {
      SliderItemCount.maxValue = (float)HaveCount;
    }
    else {
     SliderItemCount.maxValue = (float)NeedCount;
    }

    // The tutorial caps the slider by the owned count only and ignores the need.
    if (m_FlowerInfo.IsTutorial == true) {
      SliderItemCount.maxValue = (float)HaveCount;
    }
  }

  /// <summary>
  /// Called by the info panel each time the whole minutes left change; the value is pulled down if
  /// the new maximum is below it.
  /// </summary>
  public void UpdateNeedCount()
  {
    SetReduceInfo();
    if (SliderItemCount.value > SliderItemCount.maxValue)
    {
      SliderItemCount.value = SliderItemCount.maxValue;
    }
  }

  void UpdateReduceTime()
  {
    // Minutes cut for the chosen count: 3 items at 10 minutes each shows 30.
    int ReduceTime = Mathf.CeilToInt(SliderItemCount.value * ItemPerMin);

    TextComment.text = string.Format(MainSystem.Instance.StringDB[1156], 1, MainSystem.Instance.ItemDB[UseItemID.ToString()]["value"], ReduceTime);
    TextSliderCount.text = SliderItemCount.value.ToString();
  }

  public void OnChange_ItemCount(float a_Value)
  {
     if (isSHow == true)
     {
       SoundSystem.PlaySE("SE_Set");
       UpdateReduceTime();
     }
  }

  /// <summary>
  /// Tutorial path: spends the first watering can at the slider's count and stores a callback that
  /// receives the result.
  /// </summary>
  public void OnClick_UseReduceItemWithTutorial(delegate_Tutorial a_ResultTutorial) {
    m_ResultTutorial = a_ResultTutorial;
   
    UI_Public.Loading(true);
    m_FlowerInfo.isUpdate = false;

    FlowerConnect.ReduceFlower(m_FlowerInfo.m_FlowerSlot.SlotID, (int)ClientConsts.ItemProcName.WaterCan, (int)SliderItemCount.value, ResultUseReduceItem, true); 
  }

  public void OnClick_UseReduceItem()
  {
    int UseCount = (int)SliderItemCount.value;

    // A count of zero means nothing will be spent: if the item is owned a message is shown,
    // otherwise the player is offered the store, with the item name taken from the item or
    // interior table.
    if (MainSystem.Instance.Check_Cost(GlobalConsts.ItemTypes.INVENTORY, UseItemID, UseCount, true) == true)
    {
      if (UseCount == 0)
      {
        if(MainSystem.Instance.Get_ItemCount(GlobalConsts.ItemTypes.INVENTORY, UseItemID) > 0)
        {
           SoundSystem.PlaySE("SE_Alert");
           UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[303], null, false);
        }
        else
        {
          string ItemID = UseItemID.ToString();
          string ItemName = string.Empty;
          if (MainSystem.Instance.ItemDB.ContainsKey(ItemID) == true)
          {
            ItemName = MainSystem.Instance.ItemDB[ItemID]["name"];
          }
          else if (MainSystem.Instance.InteriorItemDB.ContainsKey(ItemID) == true)
          {
            ItemName = MainSystem.Instance.InteriorItemDB[ItemID]["name"];
          }

          UI_Public.m_Confirm.ShowConfirm(Korean.ReplaceJosa(string.Format(MainSystem.Instance.StringDB[171], ItemName)), MainSystem.Instance.StringDB[509], MainSystem.Instance.GoStoreItem, true);
        }
      }
      else
      {
        SoundSystem.PlaySE("SE_Touch");
        UI_Public.Loading(true);
        // The info timer is paused so it cannot close the panel or change the need count while the
        // request is out.
        m_FlowerInfo.isUpdate = false;
        
        FlowerConnect.ReduceFlower(m_FlowerInfo.m_FlowerSlot.SlotID, UseItemID, UseCount, ResultUseReduceItem, false);
      }
    }
  }

  void ResultUseReduceItem(bool result, int PotSlotID)
  {
    UI_Public.Loading(false);

    if (result == true)
    {
      // The flower sprite changes 0.4 seconds into the water effect, while OnComplteFX runs once
      // the effect ends.
      Invoke("ChangeFlowerImageOnFx", 0.4f);
      GetComponent<UI_Comp_FlowerFx>().ShowWaterCanFx(UseItemID, OnComplteFX);
    }
    else
    {
      // On failure only the tutorial callback hears of it.
      if (m_ResultTutorial != null) {
        m_ResultTutorial(false);
      }
    }
  }

  void ChangeFlowerImageOnFx()
  {
    CancelInvoke("ChangeFlowerImageOnFx");
    m_FlowerInfo.ChangeFlowerImage();
  }

  /// <summary>
  /// The order matters: the timer resumes, then counts and the slider are rebuilt from the new
  /// inventory and time left, and only then is the caller told with code 2.
  /// </summary>
  public void OnComplteFX()
  {
    TutorialRespones();
    m_FlowerInfo.isUpdate = true;
    ShowFlowerReduce();
    m_FlowerInfo.OnComplete_ReduceTime();
  }

  void TutorialRespones() {
    if (m_ResultTutorial != null) {
      m_ResultTutorial(true);
    }
  }
}
