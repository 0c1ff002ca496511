/*
 * Shows the furniture collection. Start turns on the loading indicator and requests the interior
 * icon asset bundle; only when its callback arrives are the sprites indexed, the categories built,
 * the first category chosen and the list drawn. Categories are built once from
 * UI_Logic_GetInteriorItemCategory, which maps each category name to item IDs. Each category click
 * copies that category's InteriorItemDB records into m_ListData and redraws the slots. Whether an
 * item is obtained is read from the CollectionFurniture bool flag for its ID.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

using ClientConsts;
using OwlCodeExtensions;


public class UI_Comp_CollectionFurniture : MonoBehaviour
{
	// Icon AssetBunlde
	private AssetBundle IconDecoAssetBundle = null;
	/// <summary>
	/// Sprites keyed by upper-case sprite name. ShowList looks them up as "I_" plus the upper-case
	/// image field.
	/// </summary>
	public Dictionary<string, Sprite> InteriorIconDeco = new Dictionary<string, Sprite>();
	/// <summary>
	/// Set once the category slots exist, so later InitCategory calls do nothing.
	/// </summary>
	private bool isInitGroup = false;

	private List<Dictionary<string, string>> m_ListData = new List<Dictionary<string, string>>();

	public GameObject MainPanel;

	public GameObject CategoryPanel;

	public Transform ListContent;
	public GameObject Slot;

	public Transform CategoryContent;
	public GameObject CategorySlot;

	public Text TextTitle;

	private ScrollRect ScrollPanel;

    private string LoadGroup;
    private UI_Comp_CollectionFurniture_Category[] CSlot;

    private Dictionary<string, List<string>> m_GroupList;


    void Start()
    {
        UI_Public.Loading(true);

		this.ScrollPanel = this.MainPanel.GetComponent<ScrollRect> ();

        TextTitle.text = string.Format(MainSystem.Instance.StringDB[435], MainSystem.Instance.GetTotalCountOfUnlockFurniture(), MainSystem.Instance.GetTotalCountOfFurnitureMax());

        Public_Control.m_AssetBundle.GetSingleAssetBundle("icon_interior_item.unity3d", CompleteInteriorItemIconAssetBundle);
    }

    /// <summary>
    /// Unload(true) also destroys the assets loaded from the bundle, so the sprites in
    /// InteriorIconDeco cannot be used after this.
    /// </summary>
    void OnDestroy()
    {
        if (IconDecoAssetBundle != null)
        {
            IconDecoAssetBundle.Unload(true);

            IconDecoAssetBundle = null;
        }
    }


    /// <summary>
    /// Callback for the bundle request. The list stays empty and the loading indicator stays on
    /// until it runs.
    /// </summary>
    private void CompleteInteriorItemIconAssetBundle(AssetBundle tmp_AssetBundle)
    {
        IconDecoAssetBundle = tmp_AssetBundle;

		// 전체 스프라이트 가져옴
		Sprite[] TmpSprites = tmp_AssetBundle.LoadAllAssets <Sprite>();
		this.InteriorIconDeco.Clear ();


        //중복되는 이름이 있음. 그래서 이름을 key로 사용하고, 이미 Dictionary에  있는 sprite는 skip한다.
		for (int i = 0; i < TmpSprites.Length; i++)
        {
            // Upper-casing makes the key match the upper-cased lookup in ShowList whatever the
            // sprite name's case.
            string FileName = TmpSprites[i].name.ToUpper();
            if (!InteriorIconDeco.ContainsKey(FileName))
            {
                InteriorIconDeco.Add(FileName, TmpSprites[i]);
            }
		}

        this.InitCategory();
        if (this.CSlot.Length > 0)
        {
            this.LoadGroup = this.CSlot[0].DataIndex;
        }
        this.ShowList();

        UI_Public.Loading(false);
    }

    /// <summary>
    /// Each label counts the category's IDs whose CollectionFurniture flag is enabled, so 3 enabled
    /// out of 8 shows "(3/8)".
    /// </summary>
    private void  InitCategory()
    {
        if (!this.isInitGroup)
        {
            UI_Logic_GetInteriorItemCategory logic = new UI_Logic_GetInteriorItemCategory();
            this.m_GroupList = logic.CreateInteriorItemCategoryWithInteriorItemIDs();

            this.CSlot = new UI_Comp_CollectionFurniture_Category[this.m_GroupList.Count];
            int index = 0;
            foreach (KeyValuePair<string, List<string> > kv in this.m_GroupList)
            {
                Transform TmpTr = Instantiate(this.CategorySlot).GetComponent<Transform>();

                TmpTr.SetParent(this.CategoryContent);
                TmpTr.localScale = Vector3.one;

                this.CSlot[index] = TmpTr.GetComponent<UI_Comp_CollectionFurniture_Category>();

                this.CSlot[index].MainPanel = this;
                this.CSlot[index].DataIndex = kv.Key;
                this.CSlot[index].ButtonName.text = string.Format("{0}", kv.Key);

                int getItemCount = 0;
                for (int i = 0; i < kv.Value.Count; i++)
                {
                    if (MainSystem.Instance.DataList_BoolType[GameData.CollectionFurniture].IsEnable(kv.Value[i].ToInt()))
                    {
                        getItemCount++;
                    }
                }

                this.CSlot[index].GroupCount.text = string.Format("({0}/{1})", getItemCount, kv.Value.Count);

                index++;
            }
            this.isInitGroup = true;
        }
    }

    /// <summary>
    /// LoadGroup must be a key of m_GroupList, which holds when it comes from a category slot's
    /// DataIndex.
    /// </summary>
    private void  InitData()
    {
        this.m_ListData.Clear ();

        for (int i = 0; i < this.m_GroupList[this.LoadGroup].Count; i++)
        {
            this.m_ListData.Add(MainSystem.Instance.InteriorItemDB[this.m_GroupList[this.LoadGroup][i]]);
        }
    }

    private void  SetCategory()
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
    /// A show value of "0" hides a record, "2" shows it only when obtained, and any other value
    /// always shows it. DataIndex stays the index into m_ListData, so hidden records leave gaps in
    /// slot names while clicks still find the right record.
    /// </summary>
    private void ShowList()
    {
        this.SetCategory();
        this.InitData();

		for (int i = 0; i < this.ListContent.childCount; i++)
        {
			Destroy(this.ListContent.GetChild(i).gameObject);
		}	

		if (this.m_ListData.Count == 0 || this.m_ListData == null)
        {
			return;
		}

        for (int i = 0; i < this.m_ListData.Count; i++)
        {
            bool isShow = true;
            bool isGetItem = MainSystem.Instance.DataList_BoolType[GameData.CollectionFurniture].IsEnable(m_ListData[i]["save_id"].ToInt());

            if (this.m_ListData[i]["show"] == "0")
            {
                isShow = false;
            }
            else if (this.m_ListData[i]["show"] == "2")
            {
                isShow = isGetItem;
            }

            if (isShow)
            {
                Transform TempTr = Instantiate(this.Slot).GetComponent<Transform>();

                TempTr.SetParent(this.ListContent);

                TempTr.name = string.Format("{0}", i);
                TempTr.localScale = Vector3.one;

                UI_Comp_CollectionFurniture_Slot TempSlot = TempTr.GetComponent<UI_Comp_CollectionFurniture_Slot>();

                TempSlot.MainPanel = this;
                TempSlot.DataIndex = i;

                // For example, image "sofa_a" is looked up as "I_SOFA_A"; a key missing from
                // InteriorIconDeco throws KeyNotFoundException at the indexer below.
                string imageKey = string.Format("I_{0}", this.m_ListData[i]["image"].ToUpper());

                if (isGetItem)
                {
                    TempSlot.ItemIcon.sprite = InteriorIconDeco[imageKey];
                    TempSlot.ItemIcon.SetNativeSize();
                    TempSlot.ItemName.text = this.m_ListData[i]["name"];
                    TempSlot.LockImage.SetActive(false);
                }
                else
                {
                    // A locked slot hides the icon object and shows the StringDB placeholder name
                    // with the lock image.
                    TempSlot.ItemIcon.gameObject.SetActive(false);
                    TempSlot.ItemName.text = MainSystem.Instance.StringDB[1130];
                    TempSlot.LockImage.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// The touch sound plays first, so a locked item plays both the touch and the alert sound.
    /// </summary>
    public void OnClick_Slot(int a_index)
    {
		SoundSystem.PlaySE ("SE_Touch");
        if (MainSystem.Instance.DataList_BoolType[GameData.CollectionFurniture].IsEnable(m_ListData[a_index]["save_id"].ToInt()))
        {
			Debug.Log ("OnClick_Slot " + a_index);
            UI_Game.OpenInteriorItemInfo(m_ListData[a_index]);
        }
        else
        {
            SoundSystem.PlaySE("SE_Alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[203]);
        }
    }

	/// <summary>
	/// Unlike the artist screen, no loading cover is shown; this only resets the scroll to the top
	/// and redraws the list.
	/// </summary>
	public void OnClick_Category(string a_index)
	{
		SoundSystem.PlaySE ("SE_Touch");
		this.ScrollPanel.verticalNormalizedPosition = 1f;
		this.LoadGroup = a_index;
		this.ShowList ();
	}
	
}
