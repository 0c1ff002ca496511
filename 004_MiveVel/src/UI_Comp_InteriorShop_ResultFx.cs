/*
 * Plays the reward reveal after a shop purchase. ShowResultFX stores the reward list and callback,
 * picks single or multi mode and sets the point-reward row. LoadInteriorItemImages then walks the
 * list one index at a time, downloading each interior item's texture into a cache before the
 * reveal starts. ShowItemInfo and OnClick_ShowNextItem step ResultIndex through the list, showing
 * a Spine animation and scaled icon for interior items and a get-item popup for the rest. Past the
 * end, CompleteResult clears the cache, hides the panel and calls the stored handler.
 */
using UnityEngine;
using System.Collections.Generic;
using OwlDataAssetComponent;
using OwlCodeExtensions;

public class UI_Comp_InteriorShop_ResultFx : MonoBehaviour {

    public UI_Comp_InteriorShop ShopMainPanel;

    public delegate void delegate_ResultHandler();
    /// <summary>
    /// Set by ShowResultFX and called from CompleteResult once the whole list has been shown.
    /// </summary>
    delegate_ResultHandler m_ResultHandler;

    public Spine.Unity.SkeletonGraphic Fx_Spine;
    public GameObject ItemIcon_GroupPanel;
    public UnityEngine.UI.RawImage ItemIcon_Normal;
    public UnityEngine.UI.RawImage ItemIcon_Ceiling;
    public GameObject ItemNamePanel;
    public UnityEngine.UI.Text Fx_TextItemName;
    public GameObject OnlySingletypePanel;

    public GameObject PointItemSlot;
    public UnityEngine.UI.Image PointItemIcon;
    public UnityEngine.UI.Text PointItemName;

    /// <summary>
    /// Separate cursors: ResultIndex drives the reveal, while LoadTextureIndex drives the earlier
    /// texture loading pass.
    /// </summary>
    private int ResultIndex;
    List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> m_ResultItemList;

    int LoadTextureIndex;

    bool IsSingleItem;

    /// <summary>
    /// While true, OnClick_ShowNextItem ignores taps. Init sets it to true, and it is cleared once
    /// an item's display has finished.
    /// </summary>
    bool isTouchEnable;

    /// <summary>
    /// Maps item id strings to downloaded textures. It is filled during loading and emptied in
    /// CompleteResult.
    /// </summary>
    private Dictionary<string, Texture> InteriorIconDeco = new Dictionary<string, Texture>();

	void Start ()
    {
        Init();
	}
    /// <summary>
    /// Hides the parts by scaling them to zero rather than deactivating them.
    /// </summary>
    void Init()
    {
        isTouchEnable = true;

        this.transform.localScale = Vector2.zero;
        ItemIcon_GroupPanel.transform.localScale = Vector2.zero;
        Fx_Spine.transform.localScale = Vector2.zero;
        ItemNamePanel.transform.localScale = Vector2.zero;
    }
    public void ShowResultFX(List<SM_Share.ClientServerPacket.ShareFormat.CountableItemData> result_list, delegate_ResultHandler a_ResultHandler)
    {
        // One entry (lastIndex 0) means no point reward, so the point row is hidden. Two entries
        // (one draw plus bonus) show the point row from the last entry. Three or more switch to
        // multi mode; for example, ten draws plus bonus give eleven entries.
        int lastIndex = result_list.Count - 1;

        if (lastIndex > 1)
        {
            IsSingleItem = false;
        }
        else if (lastIndex == 0) // 포인트가 없을 경우...
        {
            IsSingleItem = true;
            PointItemSlot.SetActive(false);
        }
        else
        {
            IsSingleItem = true;
            PointItemSlot.SetActive(true);
            PointItemIcon.sprite = MainSystem.Instance.Get_ItemIcon(result_list[lastIndex].ItemType, result_list[lastIndex].ItemId);
            PointItemName.text = string.Format(MainSystem.Instance.StringDB[1192],MainSystem.Instance.Get_ItemName(result_list[lastIndex].ItemType, result_list[lastIndex].ItemId), result_list[lastIndex].ItemCount);
        }

        Debug.Log("ShowResultFX " + result_list .Count);

        OnlySingletypePanel.transform.localScale = Vector2.zero;

        this.transform.localScale = Vector2.one;
        m_ResultHandler = a_ResultHandler;

        ResultIndex = 0;
        m_ResultItemList = result_list;
        LoadTextureIndex = 0;

        LoadInteriorItemImages();
        
    }

    /// <summary>
    /// Recursive pass over the list. Ids already cached or absent from InteriorItemDB are skipped
    /// immediately. Otherwise the method returns and resumes from the download callback, which
    /// advances the index and calls it again.
    /// </summary>
    void LoadInteriorItemImages()
    {
        if (LoadTextureIndex >= m_ResultItemList.Count)
        {
            ShowItemInfo();
            return;
        }
        if (InteriorIconDeco.ContainsKey(m_ResultItemList[LoadTextureIndex].ItemId.ToString()))
        {
            LoadTextureIndex++;
            LoadInteriorItemImages();
            return;
        }

        if (MainSystem.Instance.InteriorItemDB.ContainsKey(m_ResultItemList[LoadTextureIndex].ItemId.ToString()) == false)
        {
            LoadTextureIndex++;
            LoadInteriorItemImages();
            return;
        }

        string ImageName = string.Format("{0}.png", MainSystem.Instance.InteriorItemDB[m_ResultItemList[LoadTextureIndex].ItemId.ToString()]["image"]);
        string SavePath = string.Format("file://{0}/{1}", Application.persistentDataPath, ImageName);
        // A random RKey value from 0 to 99999 is appended, so each request URL differs.
        string LoadPath = string.Format("{0}/{1}?RKey={2}", MainSystem.Instance.ResFolder[ClientConsts.ServerURL.Resource], ImageName, Random.Range(0, 100000));
  
        // When the saved InteriorItemVer_<save_id> string matches the item's ver, Load_ImageFile
        // is used; otherwise Load_SaveImageFile is used. The callback then saves the current ver.
        if (MainSystem.Instance.InteriorItemDB[m_ResultItemList[LoadTextureIndex].ItemId.ToString()]["ver"] == Load.LoadString(string.Format("InteriorItemVer_{0}", MainSystem.Instance.InteriorItemDB[m_ResultItemList[LoadTextureIndex].ItemId.ToString()]["save_id"])))
        {
            Public_Control.m_WebDownloader.Load_ImageFile(ImageName, SavePath, LoadPath, OnCompleteWallInteriorItemImageLoad);
        }
        else
        {
            Public_Control.m_WebDownloader.Load_SaveImageFile(ImageName, SavePath, LoadPath, OnCompleteWallInteriorItemImageLoad);
        }

    }
    /// <summary>
    /// Uses LoadTextureIndex as it stood when the download started, so the index must not move
    /// before this callback runs.
    /// </summary>
    void OnCompleteWallInteriorItemImageLoad(Texture a_texture)
    {
        Save.SaveString(string.Format("InteriorItemVer_{0}", MainSystem.Instance.InteriorItemDB[m_ResultItemList[LoadTextureIndex].ItemId.ToString()]["save_id"]), MainSystem.Instance.InteriorItemDB[m_ResultItemList[LoadTextureIndex].ItemId.ToString()]["ver"]);

        InteriorIconDeco.Add(m_ResultItemList[LoadTextureIndex].ItemId.ToString(), a_texture);


        LoadTextureIndex++;
        LoadInteriorItemImages();
   
    }

    /// <summary>
    /// Past the end of the list, single mode finishes at once with Cancel and skips edit mode.
    /// Multi mode asks for confirmation first.
    /// </summary>
    private void ShowItemInfo()
    {
        if (ResultIndex >= m_ResultItemList.Count)
        {
            if (IsSingleItem)
            {
                ConfirmGoToEditMode(ClientConsts.Confirm.Cancel);
            }
            else
            {
                UI_Public.m_Confirm.ShowConfirm(MainSystem.Instance.StringDB[118], MainSystem.Instance.StringDB[573], ConfirmGoToEditMode, true);
            }


            return;
        }

        string itemId = m_ResultItemList[ResultIndex].ItemId.ToString();


        bool is_Deco = false;


        if (MainSystem.Instance.InteriorItemDB.ContainsKey(itemId))
        {
            is_Deco = true;
        }

        if (is_Deco)
        {
            Fx_Spine.transform.localScale = Vector2.one;

            // Only the first interior item plays the delivery animation, waiting 2.16 seconds;
            // later items go straight to the result display. OnCompleteResultFx cancels any
            // pending Invoke, so it cannot run twice for one item.
            if (ResultIndex > 0)
            {
                OnCompleteResultFx();
            }
            else
            {
                SoundSystem.PlaySE(ClientConsts.SE.SE_Delivery.ToString(), false, (int)SoundSystem.AudioMixerTracks.VoiceFX);
                Fx_Spine.initialSkinName = "default";
                Fx_Spine.startingAnimation = "delivery";
                Fx_Spine.Initialize(true);

                Invoke("OnCompleteResultFx", 2.16f);
            }
        }
        else // Item 보상...
        {
            // In single mode, a non-interior item is skipped immediately. In multi mode, a popup
            // shows it and calls OnClick_ShowNextItem on this object by name.
            isTouchEnable = false;

            if (IsSingleItem)
            {
                OnClick_ShowNextItem();
                
            }
            else
            {
                UI_Game.OpenGetItem(MainSystem.Instance.StringDB[162], m_ResultItemList[ResultIndex].ItemType, m_ResultItemList[ResultIndex].ItemId, m_ResultItemList[ResultIndex].ItemCount, gameObject, "OnClick_ShowNextItem");
            }
            
        }



    }

    public void OnClick_GoToEditMode()
    {
        SoundSystem.PlaySE(ClientConsts.SE.SE_Touch.ToString());
        ConfirmGoToEditMode(ClientConsts.Confirm.Confirm);
    }

    void ConfirmGoToEditMode(ClientConsts.Confirm result)
    {
        // The result sequence is always completed first. Confirm then closes the shop and starts
        // town edit mode, either directly if the town scene is loaded or by setting a flag and
        // loading the town.
        CompleteResult();
        if (result == ClientConsts.Confirm.Confirm)
        {
            Debug.Log("Right now Go to TownEditMode");

            ShopMainPanel.OnClick_Close();
            if (MainSystem.Instance.GetSceneName() == ClientConsts.Scene.Town.ToString())
            {
                UnityEngine.Object.FindObjectOfType<UI_Comp_TownEditor>().OnClick_StartEditMode();
            }
            else
            {
                MainSystem.Instance.IsAutoStartEditMode = true;
                MainSystem.Instance.LoadScene(ClientConsts.Scene.Town, true);
            }
        }
    }
    

    void OnCompleteResultFx()
    {
        CancelInvoke("OnCompleteResultFx");

        SoundSystem.PlaySE(ClientConsts.SE.SE_DailyLove.ToString(), false, (int)SoundSystem.AudioMixerTracks.VoiceFX);
        SoundSystem.PlaySE(ClientConsts.SE.SE_Candy.ToString());

        string itemid = m_ResultItemList[ResultIndex].ItemId.ToString();

        Fx_Spine.initialSkinName = "default";
        Fx_Spine.startingAnimation = "result";
        Fx_Spine.startingLoop = true;
        Fx_Spine.Initialize(true);

        if (MainSystem.Instance.InteriorItemDB[itemid]["type"] == ClientConsts.InteriorItemTypes.Ceiling.ToString())
        {
            ItemIcon_Ceiling.texture = InteriorIconDeco[itemid];
            ItemIcon_Ceiling.SetNativeSize();
            ItemIcon_Ceiling.gameObject.SetActive(true);
            ItemIcon_Normal.gameObject.SetActive(false);
        }
        else
        {
            ItemIcon_Normal.texture = InteriorIconDeco[itemid];
            ItemIcon_Normal.SetNativeSize();
            ItemIcon_Normal.gameObject.SetActive(true);
            ItemIcon_Ceiling.gameObject.SetActive(false);
        }

       

        // grid_size is read as "x,y".
        string[] size = MainSystem.Instance.InteriorItemDB[itemid]["grid_size"].Split(',');

        ItemIcon_Normal.transform.localScale = SetScale(size);
        ItemIcon_Ceiling.transform.localScale = SetScale(size);

        Fx_TextItemName.text = MainSystem.Instance.InteriorItemDB[itemid]["name"];
        ItemNamePanel.transform.localScale = Vector2.one;

        iTween.ScaleTo(ItemIcon_GroupPanel.gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.3f, "easeType", "easeOutQuad", "oncompletetarget", this.gameObject, "oncomplete", "OnComplete_ScaleItemIcon"));
        
       
    }

    /// <summary>
    /// In single mode, the extra panel is scaled in. Clearing the flag lets the next tap advance.
    /// </summary>
    void OnComplete_ScaleItemIcon()
    {
        if (IsSingleItem)
        {
            SoundSystem.PlaySE(ClientConsts.SE.SE_WindowOpen.ToString());
            iTween.ScaleTo(OnlySingletypePanel, iTween.Hash("x",1,"y",1,"z",1,"time",0.3f, "easeType", "easeOutQuad"));
        }

        isTouchEnable = false;
           
    }
    
    /// <summary>
    /// Uses the larger grid dimension: up to 4 gives 2x, 5 to 8 gives 1.5x, and above 8 gives 1x.
    /// For example, "3,6" uses 6 and scales by 1.5.
    /// </summary>
    Vector3 SetScale(string[] size)
    {
        int sizeX = size[0].ToInt();
        int sizeY = size[1].ToInt();
        if (sizeX < sizeY)
        {
            sizeX = sizeY;
        }

        if (sizeX <= 4) return Vector3.one * 2f;
        if (4 < sizeX && sizeX <= 8) return Vector3.one * 1.5f;
        
        return Vector3.one;
    }

    /// <summary>
    /// Stops any running icon tween and hides the item display before advancing, so the next item
    /// starts from zero scale.
    /// </summary>
    public void OnClick_ShowNextItem()
    {
        if (isTouchEnable)
            return;

        isTouchEnable = true;

        iTween.Stop(ItemIcon_GroupPanel.gameObject);
        ItemIcon_GroupPanel.transform.localScale = Vector2.zero;
        Fx_Spine.transform.localScale = Vector2.zero;
        ItemNamePanel.transform.localScale = Vector2.zero;

        ResultIndex++;
        ShowItemInfo();
    }

    void CompleteResult()
    {
        if (InteriorIconDeco != null && InteriorIconDeco.Count>0)
        {
            InteriorIconDeco.Clear();
        }

        Init();

        m_ResultHandler();

    }

    


}
