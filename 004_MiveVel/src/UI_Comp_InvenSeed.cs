/*
 * A slide-in seed inventory panel over the garden. ShowInvenSeed slides MainPanel in, builds one
 * category button per category entry, and fills the list with the selected group's seeds under
 * their list_subtitle headings. Clicking a seed opens an info window that either buys the seed (if
 * it is not yet enabled) or plants it; the window calls back into CompleteBuySeed or one of the
 * two plant confirmations. Planting without a target pot goes through ajax_Flower and a meteor
 * effect, and then both lists are rebuilt. Garden avatars are destroyed on open and regenerated
 * just before the panel destroys itself on close.
 */
using UnityEngine;
using System.Collections.Generic;
using OwlCodeExtensions;


using OwlDataAssetComponent;
using UnityEngine.UI;

public class UI_Comp_InvenSeed : MonoBehaviour
{
    /// <summary>
    /// Receives whether a tutorial-driven plant succeeded. It is called at most once per stored
    /// callback and then cleared, with false in ResultFlowerChangeData or with true in
    /// OnCompleteFx.
    /// </summary>
    public delegate void delegate_Tutorial(bool result);

    public UnityEngine.UI.ScrollRect ScrollPanel;

    public GameObject MainPanel;

    public Transform CategoryContent;
    public GameObject CategorySlot;

    public Transform ListContent;
    public GameObject GenTitleSlot;
    public GameObject GenContentGroup;

    public GameObject LoadingHidePanel;

    public Sprite[] PotSprite = new Sprite[0];


    /// <summary>
    /// MainPanel's local x, captured before the open tween so that OnClick_Close can slide back to
    /// it.
    /// </summary>
    float OriginalPosX;
    /// <summary>
    /// Normalized vertical scroll position restored after a list rebuild; 1 is the top of a
    /// ScrollRect, so the first open starts at the top.
    /// </summary>
    float TempScrollPos=1;

    /// <summary>
    /// DataIndex of the selected category. It is passed to FindData as the filter and compared in
    /// SetCategory for the check marks.
    /// </summary>
    string LoadGroup;

    UI_Comp_InvenSeed_Category[] CSlot;

    private UI_Comp_Garden CompGarden;
    private UI_Comp_Garden_PotSlot m_TargetPot;
    private delegate_Tutorial m_ResultTutorial;

    /// <summary>
    /// Artist row of the seed being bought, read by ConfrimInstallNow for its name and gem icon.
    /// </summary>
    Dictionary<string,string> BuySeedData;
    int SelectSeedID;
    int SelectSlotID;
    /// <summary>
    /// Pot slot that was just planted, kept while the meteor effect plays and reset to 0 in
    /// OnCompleteFx.
    /// </summary>
    int SetFlowerSlotID;

    public void ShowInvenSeed(UI_Comp_Garden_PotSlot a_Pot)
    {        
        UI_Public.Loading(true);

        OriginalPosX = MainPanel.transform.localPosition.x;

        // ConfirmPlantSeedbyInfoWindow later fetches this component with GetComponent, so it must
        // be added before any planting.
        this.gameObject.AddComponent<ajax_Flower>();

        CompGarden = GameObject.FindObjectOfType<UI_Comp_Garden>();
        // Paired with GenerateGardenAvata in OnComplete_CloseWin.
        CompGarden.DestroyGardenAvata();

        m_TargetPot = a_Pot;

        // Must run before reading CSlot. With no categories, LoadGroup keeps its previous value.
        InitCategory();

        if (CSlot.Length > 0)
        {
            LoadGroup = CSlot[0].DataIndex;
        }

        ShowList();

        SoundSystem.PlaySE("SE_WindowOpen");
        // Slides to x = 203 over 0.3 s. The loading overlay is turned off by OnCompleteShowPanel,
        // which ShowList schedules.
        LeanTween.moveLocalX(MainPanel, 203.0f, 0.3f).setEaseInOutQuad();
    }
    
    /// <summary>
    /// Runs 0.5 s after ShowList through Invoke. It restores the saved scroll position and hides
    /// both loading overlays.
    /// </summary>
    void OnCompleteShowPanel()
    {
        ScrollPanel.verticalNormalizedPosition = TempScrollPos;
        UI_Public.Loading(false);
        LoadingHidePanel.SetActive(false);
    }

    void InitCategory()
    {
        // Destroy takes effect at the end of the frame, so indexing by childCount still visits
        // every old child.
        for (int i = 0; i < CategoryContent.childCount; i++)
        {
            Destroy(CategoryContent.GetChild(i).gameObject);
        }

        UI_Logic_GetArtistCategory TempData = new UI_Logic_GetArtistCategory();
        Dictionary<string, int[]> CategoryData = TempData.CreateCategoryByUncomsumable();

        CSlot = new UI_Comp_InvenSeed_Category[CategoryData.Count];
        int i2=0;

        foreach (KeyValuePair<string, int[]> Pair in CategoryData)
        {
            Transform slot = GameObject.Instantiate(CategorySlot).GetComponent<Transform>();
            slot.SetParent(CategoryContent);
            slot.localScale = Vector3.one;

            CSlot[i2] = slot.GetComponent<UI_Comp_InvenSeed_Category>();

            CSlot[i2].MainPanel = this;
            CSlot[i2].DataIndex = Pair.Key;

            CSlot[i2].ButtonName.text = string.Format("{0}", Pair.Key);
            // Shows Value[1] before Value[0]; for example, {12, 5} displays "(5/12)".
            CSlot[i2].GroupCount.text = string.Format("({0}/{1})", Pair.Value[1], Pair.Value[0]);

            i2++;
        }
    }

    void SetCategory()
    {
        for (int j = 0; j < CSlot.Length;j++)
        {
            if (LoadGroup == CSlot[j].DataIndex)
            {
                CSlot[j].SetCheck(true);
            }
            else
            {
                CSlot[j].SetCheck(false);
            }
        }
    }

    public void ShowList()
    {
        // Marks the check image of the category whose DataIndex equals LoadGroup and clears the
        // others.
        SetCategory();

        for (int i = 0; i < ListContent.childCount; i++)
        {
            Destroy(ListContent.GetChild(i).gameObject);
        }

        List<string> TitleList = new List<string>();

        Dictionary<string, List<Dictionary<string, string>>> SlotList = new Dictionary<string, List<Dictionary<string, string>>>();

        // Rows of artist_list whose language-specific category column matches LoadGroup.
        Dictionary<int, Dictionary<string, string>>  TableList = OwlDataAssetManager.Instance.FindData("artist_list", string.Format("category_name={0}", MainSystem.Instance.Lang), LoadGroup);
        if(TableList == null)
        {
            // Returns before OnCompleteShowPanel is scheduled, so the scroll position is not
            // restored and LoadingHidePanel keeps its current state.
            UI_Public.Loading(false);
            return;
        }

        for (int k = 0; k < TableList.Count; k++)
        {
            int SeedID = MainSystem.Instance.ArtistDB[TableList[k]["artist_id"]]["seed_id"].ToInt();

            // Seeds with an id of 10000 or more are never listed.
            if (SeedID >= 10000)
                continue;

            // Public and ShopOnly rows are always usable, InvenOnly rows only when the seed is
            // enabled, and any other type is not usable.
            bool UseAble = false;

            if (TableList[k]["type"] == "Public")
            {
                UseAble = true;
            }
            else if (TableList[k]["type"] == ClientConsts.ArtistListType.ShopOnly.ToString())
            {
                UseAble = true;
            }
            else if (TableList[k]["type"] == ClientConsts.ArtistListType.InvenOnly.ToString())
            {
                if (MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Seed].IsEnable(SeedID))
                {
                    UseAble = true;
                }
            }

            // Unless Tutorial2Temp is set, rows marked tutorial "FALSE" are hidden even if usable.
            if (!MainSystem.Instance.Tutorial2Temp)
            {
                if (TableList[k]["tutorial"] == "FALSE")
                {
                    UseAble = false;
                }
            }

            if (UseAble)
            {
                // TitleList records subtitles in first-seen order, and SlotList groups the full
                // ArtistDB rows under each subtitle.
                if (!SlotList.ContainsKey(MainSystem.Instance.ArtistDB[TableList[k]["artist_id"]]["list_subtitle"]))
                {
                    SlotList.Add(MainSystem.Instance.ArtistDB[TableList[k]["artist_id"]]["list_subtitle"], new List<Dictionary<string, string>>());
                    TitleList.Add(MainSystem.Instance.ArtistDB[TableList[k]["artist_id"]]["list_subtitle"]);
                }
                SlotList[MainSystem.Instance.ArtistDB[TableList[k]["artist_id"]]["list_subtitle"]].Add(MainSystem.Instance.ArtistDB[TableList[k]["artist_id"]]);
            }

        }

        // Each subtitle adds a heading slot followed by a content group holding its seeds.
        for (int i = 0; i < TitleList.Count; i++)
        {
            Transform slot = GameObject.Instantiate(GenTitleSlot).GetComponent<Transform>();
            slot.SetParent(ListContent);
            slot.localScale = Vector3.one;
            slot.GetComponent<UI_Comp_Public_Slot>().MainText.text = TitleList[i];

            Transform group = GameObject.Instantiate(GenContentGroup).GetComponent<Transform>();
            group.SetParent(ListContent);
            group.localScale = Vector3.one;

            // Slot clicks come back into OnClick_Item with the artist row.
            group.GetComponent<UI_Comp_InvenSeed_ContentGroup>().InitData(SlotList[TitleList[i]], this.OnClick_Item);
        }

        
        // Invoke is called by method name, so renaming OnCompleteShowPanel requires changing this
        // string.
        this.Invoke("OnCompleteShowPanel", 0.5f);
    }

    

    public void OnClick_Close()
    {
        SoundSystem.PlaySE("SE_Touch");
        // After the slide back, OnComplete_CloseWin restores the garden and destroys the panel.
        LeanTween.moveLocalX(MainPanel, OriginalPosX, 0.3f).setEaseInOutQuad().setOnComplete(OnComplete_CloseWin);
    }

    /// <summary>
    /// Also called directly after a target-pot plant and after a failed server result, so each of
    /// those paths ends with the panel destroyed.
    /// </summary>
    void OnComplete_CloseWin()
    {
        UI_Public.Loading(false);

        CompGarden.GenerateGardenAvata();

        Destroy(this.gameObject);
    }

    /// <summary>
    /// Stores the tutorial callback first so that the planting result can report back to it.
    /// </summary>
    public void OnClick_ItemWithTutorial(Dictionary<string, string> TempSeedData, delegate_Tutorial a_ResultTutorial)
    {
        m_ResultTutorial = a_ResultTutorial;
        OnClick_Item(TempSeedData);
    }

    public void OnClick_Item(Dictionary<string, string> a_ArtistData)
    {
        SoundSystem.PlaySE("SE_Touch");

        SelectSeedID = a_ArtistData["seed_id"].ToInt();


        if (!MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Seed].IsEnable(SelectSeedID))
        {
            // Saves the scroll position so the rebuild after buying returns to the same place.
            TempScrollPos = ScrollPanel.verticalNormalizedPosition;
            BuySeedData = a_ArtistData;
            // The final string names the method in this class to run when the info window
            // completes. The three callback strings here must match those method names.
            UI_Game.OpenArtistInfo(ClientConsts.ArtistInfoType.SeedInven, a_ArtistData["id"],gameObject, "CompleteBuySeed");  
        }
        else
        {
            if (m_TargetPot != null)
            {
                UI_Game.OpenArtistInfo(ClientConsts.ArtistInfoType.PlantSeed,a_ArtistData["id"],gameObject, "ConfrimTargetPlantSeedbyInfoWindow");
            }
            else
            {
                UI_Game.OpenArtistInfo(ClientConsts.ArtistInfoType.PlantSeed,a_ArtistData["id"],gameObject, "ConfirmPlantSeedbyInfoWindow");
            }
        }
    }

    /// <summary>
    /// Plants into the pot passed to ShowInvenSeed. A seed already sitting in any pot (count &gt;
    /// 0) is refused with StringDB[246]. No server call is made here, and the panel closes at once.
    /// </summary>
    void ConfrimTargetPlantSeedbyInfoWindow()
    {
        if (MainSystem.Instance.GetPotSeedIDCount(SelectSeedID.ToString()) > 0)
        {
            SoundSystem.PlaySE("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[246], null, false);
            return;
        }

        m_TargetPot.SetPlantSeedInven(SelectSeedID.ToString());
        OnComplete_CloseWin();
    }

    /// <summary>
    /// Rejects a seed already in a pot. Otherwise it takes the first pot in FlowerData's
    /// enumeration order that is empty, unlocked, marked isUse in the garden, and has a SlotId
    /// above 10. If no pot matches, it shows StringDB[281].
    /// </summary>
    void ConfirmPlantSeedbyInfoWindow()
    {
        if (MainSystem.Instance.GetPotSeedIDCount(SelectSeedID.ToString()) > 0)
        {
            SoundSystem.PlaySE("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[246], null, false);
            return;
        }

        foreach (KeyValuePair<int, ShareUserGameDataFormat.UserFlowerpotData> Pair in MainSystem.Instance.FlowerData)
        {
            if (Pair.Value.IsEmpty() && Pair.Value.IsUnlock && CompGarden.Flowers[Pair.Value.SlotId].isUse && Pair.Value.SlotId > 10)
            {
                SelectSlotID = Pair.Value.SlotId;
                UI_Public.Loading(true);
                // The loading overlay stays on until ResultFlowerChangeData reports back.
                GetComponent<ajax_Flower>().SetSeedWithInven(SelectSeedID.ToString(), MainSystem.Instance.FlowerData[SelectSlotID], ResultFlowerChangeData);

                return;
            }
        }
        SoundSystem.PlaySE("SE_alert");
        UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[281], null, false);
    }

    /// <summary>
    /// On success the panel is hidden while the meteor effect plays, and OnCompleteFx continues the
    /// flow. On failure the tutorial callback gets false, an alert is shown, and the panel closes.
    /// </summary>
    void ResultFlowerChangeData(bool Result, int SlotID,int SeedID)
    {
        UI_Public.Loading(false);
        if (Result)
        {
            SetFlowerSlotID = SlotID;
            this.gameObject.SetActive(false);

            string ArtistID = MainSystem.Instance.SeedDB[SeedID.ToString()]["artist_id"];

            string GemNames;
            // A group of "-" drops the group, giving "concept//gem_name" instead of "group
            // concept//gem_name".
            if (MainSystem.Instance.ArtistDB[ArtistID]["group"] == "-")
            {
                GemNames = string.Format("{0}//{1}", MainSystem.Instance.ArtistDB[ArtistID]["concept"],
                                                                                            MainSystem.Instance.ArtistDB[ArtistID]["gem_name"]);
            }
            else
            {
                GemNames = string.Format("{0} {1}//{2}", MainSystem.Instance.ArtistDB[ArtistID]["group"],
                                                                                                      MainSystem.Instance.ArtistDB[ArtistID]["concept"],
                                                                                                      MainSystem.Instance.ArtistDB[ArtistID]["gem_name"]);
            }

            Fx_Manager.FX_Meteor.ShowFx(MainSystem.Instance.GemIcon[MainSystem.Instance.ArtistDB[ArtistID]["gem_icon"]],
                                                                                                        OwlCodeExtensions.OwlStringExtensions.ToReplaceNewline(GemNames),
                                                                                                        CompGarden.Flowers[SlotID].transform, OnCompleteFx);
        }
        else 
        {            
            if (m_ResultTutorial != null)
            {
                m_ResultTutorial(false);
                m_ResultTutorial = null;
            }
            SoundSystem.PlaySE("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], null, false);

            OnComplete_CloseWin();
        }
    }

    /// <summary>
    /// Re-shows the panel after the effect and reinitializes the planted pot. Categories are then
    /// rebuilt as well as the list, since their counts may have changed.
    /// </summary>
    void OnCompleteFx()
    {
        this.gameObject.SetActive(true);
        SoundSystem.PlaySE("SE_success");

        if (CompGarden.PanelAvataInfo != null)
        {
            string ArtistID = MainSystem.Instance.SeedDB[MainSystem.Instance.FlowerData[SetFlowerSlotID].SeedId.ToString()]["artist_id"];
            string GemName = MainSystem.Instance.ArtistDB[ArtistID]["gem_name"];

            CompGarden.PanelAvataInfo.ShowGardenAvataText(string.Format(MainSystem.Instance.StringDB[904], GemName), 0);
        }

        CompGarden.Flowers[SetFlowerSlotID].InitFlowerData();
        SetFlowerSlotID = 0;

        if (m_ResultTutorial != null)
        {
            Debug.Log("Call m_ResultTutorial");

            m_ResultTutorial(true);
            m_ResultTutorial = null;
        }

        TempScrollPos = ScrollPanel.verticalNormalizedPosition;

        LoadingHidePanel.SetActive(true);

        InitCategory();

        this.ShowList();
    }

    public void OnClick_Category(string a_index)
    {
        SoundSystem.PlaySE("SE_Touch");
        // Covers the list until the scheduled OnCompleteShowPanel hides it again.
        LoadingHidePanel.SetActive(true);
        LoadGroup = a_index;

        ShowList();
    }

    /// <summary>
    /// If any pot would accept a planting (same test as ConfirmPlantSeedbyInfoWindow), it asks
    /// whether to plant now. Otherwise it goes straight to the cancel branch of ConfrimInstallNow.
    /// </summary>
    void CompleteBuySeed()
    {
        foreach (KeyValuePair<int, ShareUserGameDataFormat.UserFlowerpotData> Pair in MainSystem.Instance.FlowerData)
        {
            if (Pair.Value.IsEmpty() && Pair.Value.IsUnlock && CompGarden.Flowers[Pair.Value.SlotId].isUse && Pair.Value.SlotId > 10)
            {
                UI_Public.m_Confirm.ShowConfirm(MainSystem.Instance.StringDB[327], MainSystem.Instance.StringDB[501], ConfrimInstallNow, true);
                return;
            }
        }
        ConfrimInstallNow(ClientConsts.Confirm.Cancel);
    }

    /// <summary>
    /// Confirm plants through whichever path matches m_TargetPot. Anything else shows the purchase
    /// notice with BuySeedData's name and icon, then rebuilds categories and the list.
    /// </summary>
    void ConfrimInstallNow(ClientConsts.Confirm a_Confirm)
    {
        if (a_Confirm == ClientConsts.Confirm.Confirm)
        {
            if (m_TargetPot != null)
            {
                ConfrimTargetPlantSeedbyInfoWindow();
            }
            else
            {
                ConfirmPlantSeedbyInfoWindow();
            }
        }
        else
        {
            SoundSystem.PlaySE("SE_Success");
            UI_Game.OpenShowImage(string.Format(MainSystem.Instance.StringDB[244],BuySeedData["name"]),MainSystem.Instance.GemIcon[BuySeedData["gem_icon"]],1.0f);

            LoadingHidePanel.SetActive(true);

            InitCategory();

            ShowList();
        }
    }

}
