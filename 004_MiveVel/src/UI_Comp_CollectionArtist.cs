/*
 * Builds the artist collection screen. It has a category column filled from
 * UI_Logic_GetArtistCategory and a scrolling list that groups the chosen category's artists under
 * subtitle headers. Start builds the categories first, makes the first one LoadGroup and then
 * calls ShowList, which reads LoadGroup. Category slots report clicks back through
 * OnClick_Category, and the option toggle flips IsOnlyHaveList, saves it and rebuilds both
 * columns. LoadingHidePanel covers the list during a category switch and is hidden half a second
 * after a ShowList that finds rows.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

using ClientConsts;
using OwlCodeExtensions;
using OwlDataAssetComponent;


public class UI_Comp_CollectionArtist : MonoBehaviour
{
    public Text TextTitle;

	public GameObject CategoryPanel;
	public GameObject MainPanel;

	public Transform CategoryContent;
	public GameObject CategoryOption;
    public GameObject CategorySlot;

	public Transform ListContent;
    public GameObject GenTitleSlot;
    public GameObject GenContentGroup;
    public GameObject LoadingHidePanel;

	private ScrollRect ScrollPanel;

    /// <summary>
    /// Key of the selected category. It is compared with each slot's DataIndex to mark the checked
    /// slot, and it is the lookup value for the artist_list rows.
    /// </summary>
    private string LoadGroup;
    private UI_Comp_CollectionArtist_Category[] CSlot;
    /// <summary>
    /// When true, category labels show only the [1] count and the list drops artists whose item
    /// count is zero. It is kept across sessions under "ShowOnlylistAHave".
    /// </summary>
    private bool IsOnlyHaveList = false;

    void Start()
    {
		this.ScrollPanel = this.MainPanel.GetComponent<ScrollRect> ();

        this.InitCategory();
        // With no categories LoadGroup stays unset, and ShowList still runs with it.
        if (this.CSlot.Length > 0)
        {
            this.LoadGroup = this.CSlot[0].DataIndex;
        }
        this.ShowList();

        this.TextTitle.text = string.Format(MainSystem.Instance.StringDB[425], MainSystem.Instance.GetTotalCountOfHaveArtist("-"), MainSystem.Instance.GetTotalCountOfArtistMax());
    }

    /// <summary>
    /// Rebuilds the whole category column on every call: first the toggle option, then one slot per
    /// category in dictionary enumeration order, replacing CSlot.
    /// </summary>
    private void  InitCategory()
    {
        IsOnlyHaveList = Load.LoadBool("ShowOnlylistAHave");

        // Destroy takes effect at the end of the frame, so childCount does not shrink inside this
        // loop and every old child is still reached by index.
        for (int i = 0; i < this.CategoryContent.childCount; i++)
        {
            Destroy(this.CategoryContent.GetChild(i).gameObject);
        }

        UI_Logic_GetArtistCategory logic = new UI_Logic_GetArtistCategory();
        // Each value array is read below as [0] and [1]; when IsOnlyHaveList is true only [1] is
        // shown.
        Dictionary<string, int[]> TmpCategories = logic.CreateCategoryByTypeWithTotalCount(ArtistListType.DogamOnly, false, IsOnlyHaveList);

		GameObject Temp = Instantiate(this.CategoryOption);
		UI_Comp_Public_Category opt = Temp.GetComponent<UI_Comp_Public_Category> ();

		opt.transform.SetParent (this.CategoryContent);
		opt.transform.localScale = Vector3.one;

		opt.SetOnClickEvent (this.OnCompleteCheckOption);
		opt.SetCheck (IsOnlyHaveList);


        this.CSlot = new UI_Comp_CollectionArtist_Category[TmpCategories.Count];
        int index = 0;
        foreach (KeyValuePair<string, int[]> kv in TmpCategories)
        {
            Transform TmpTr = Instantiate(this.CategorySlot).GetComponent<Transform>();

            TmpTr.SetParent(this.CategoryContent);
            TmpTr.localScale = Vector3.one;

            this.CSlot[index] = TmpTr.GetComponent<UI_Comp_CollectionArtist_Category>();

            this.CSlot[index].MainPanel = this;
            this.CSlot[index].DataIndex = kv.Key;
            this.CSlot[index].ButtonName.text = string.Format("{0}", kv.Key);
            if (IsOnlyHaveList)
            {
                this.CSlot[index].GroupCount.text = string.Format("({0})", kv.Value[1]);
            }
            else
            {
                // Shows [1] over [0], so a value of {12, 5} becomes "(5/12)".
                this.CSlot[index].GroupCount.text = string.Format("({0}/{1})", kv.Value[1], kv.Value[0]);
            }
            index++;
        }
    }

    /// <summary>
    /// The Result argument is not used, because the new state comes only from flipping the stored
    /// flag. LoadGroup is kept, so the same category is reloaded after the rebuild.
    /// </summary>
    void OnCompleteCheckOption(int Result)
    {
        SoundSystem.PlaySE("SE_Touch");

        IsOnlyHaveList = !IsOnlyHaveList;

        Save.SaveBool("ShowOnlylistAHave", IsOnlyHaveList);
        InitCategory();
        ShowList();
    }

    private void SetCategory()
    {
        for (int i = 0; i < this.CSlot.Length; i++)
        {
            if (this.LoadGroup == this.CSlot[i].DataIndex)
            {
                this.CSlot[i].SetCheck(true);
            }
            else
            {
                this.CSlot[i].SetCheck(false);
            }
        }
    }

    /// <summary>
    /// Rebuilds ListContent for LoadGroup. Rows of type Public or DogamOnly are kept, optionally
    /// filtered by ownership, then grouped by the artist's list_subtitle. GroupList keeps subtitles
    /// in first-seen order, so headers follow the order of the source rows, and each header is
    /// followed by a content group holding that subtitle's ArtistDB entries.
    /// </summary>
    private void ShowList()
    {
        this.SetCategory();

        for (int i = 0; i < this.ListContent.childCount; i++)
        {
            Destroy(this.ListContent.GetChild(i).gameObject);
        }

        List<string> GroupList = new List<string>();

        Dictionary<string, List<Dictionary<string, string>>> TmpListData = new Dictionary<string, List<Dictionary<string, string>>>();
        Dictionary<string, string> TmpDatas;

        Dictionary<int, Dictionary<string, string>> data = OwlDataAssetManager.Instance.FindData("artist_list", string.Format("category_name={0}", MainSystem.Instance.Lang), this.LoadGroup);
        // When nothing matches, the method returns before the Invoke, so LoadingHidePanel keeps
        // whatever state it had.
        if (data == null)
        {
            return;
        }

        // Rows are read by keys 0 to Count-1, so the lookup result must be keyed consecutively
        // from zero.
        for (int i = 0; i < data.Count; i++)
        {
            if (data[i]["type"] == "Public"
                || data[i]["type"] == ArtistListType.DogamOnly.ToString())
            {
                bool IsCheck = true;
                if (IsOnlyHaveList)
                {
                    if (MainSystem.Instance.DataList_SlotType[GameData.Artist].GetItemCount(data[i]["artist_id"].ToInt()) == 0)
                    {
                        IsCheck = false;
                    }
                }

                if (IsCheck)
                {
                    // For example, artists A, B and C with subtitles X, Y and X give GroupList [X,
                    // Y], with X holding A and C.
                    if (!TmpListData.ContainsKey(MainSystem.Instance.ArtistDB[data[i]["artist_id"]]["list_subtitle"]))
                    {
                        TmpListData.Add(MainSystem.Instance.ArtistDB[data[i]["artist_id"]]["list_subtitle"], new List<Dictionary<string, string>>());
                        GroupList.Add(MainSystem.Instance.ArtistDB[data[i]["artist_id"]]["list_subtitle"]);
                    }

                    TmpListData[MainSystem.Instance.ArtistDB[data[i]["artist_id"]]["list_subtitle"]].Add(MainSystem.Instance.ArtistDB[data[i]["artist_id"]]);
                }
            }
        }

        for (int i = 0; i < GroupList.Count; i++)
        {
            Transform TempTitle = Instantiate(this.GenTitleSlot).GetComponent<Transform>();

            TempTitle.SetParent(this.ListContent);
            TempTitle.localScale = Vector3.one;

            TempTitle.GetComponent<UI_Comp_Public_Slot>().MainText.text = GroupList[i];

            Transform TempGroup = Instantiate(this.GenContentGroup).GetComponent<Transform>();

            TempGroup.SetParent(this.ListContent);
            TempGroup.localScale = Vector3.one;

            TempGroup.GetComponent<UI_Comp_CollectionArtist_ContentGroup>().InitData(TmpListData[GroupList[i]]);
        }

        // Invoke finds the method by its name, so renaming OnCompleteShowPanel without changing
        // this string stops the cover from being hidden.
        Invoke("OnCompleteShowPanel", 0.5f );
    }

    private void OnCompleteShowPanel()
    {
        this.LoadingHidePanel.SetActive(false);
    }

    /// <summary>
    /// Called by a category slot with its DataIndex. It shows the cover, scrolls to the top (1 is
    /// the top for verticalNormalizedPosition) and reloads the list.
    /// </summary>
    public void OnClick_Category(string a_index)
    {
        SoundSystem.PlaySE("SE_Touch");

        this.LoadingHidePanel.SetActive(true);
        this.ScrollPanel.verticalNormalizedPosition = 1f;
        this.LoadGroup = a_index;
        this.ShowList();
    }

}
