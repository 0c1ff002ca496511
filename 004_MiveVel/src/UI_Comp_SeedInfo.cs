/*
 * Shows a detail panel for one purchasable seed, driven by a string dictionary of seed data plus a
 * target object and method name to notify after a purchase. Awake turns the loading overlay on,
 * and ShowSeedInfo stores the inputs, adds the ajax_Seed component, fills the costume icons and
 * requests the artist asset bundle. ResultArtistAssetLoad then builds the Spine preview, shows
 * only the costume icons present in the data, fills the texts and price, clears the overlay and
 * slides the panel in. Buying goes through an ownership check, a cost check, a confirm dialog and
 * the ajax_Seed request, and always ends in OnClick_Close. OnClick_Close slides the panel back,
 * destroys it and unloads the bundle.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

using OwlCodeExtensions;

using Spine.Unity;

public class UI_Comp_SeedInfo : MonoBehaviour
{
    public GameObject MainPanel;
    public Transform ListContent_Costume;
    public SkeletonGraphic ArtistSpine;
    public Text TextArtistName;
    public Text TextDescription;
    public Text TextCostumeCount;
    public Image PriceIcon;
    public Text PriceValue;
    public Text BuyButtonText;

    /// <summary>
    /// Keyed by child name of ListContent_Costume; ResultArtistAssetLoad indexes it by dress type
    /// name, so every dress type needs a child of that exact name or the lookup throws
    /// KeyNotFoundException.
    /// </summary>
    private Dictionary<string, GameObject> CostumeIcons = new Dictionary<string, GameObject>();
    private Dictionary<string, string> m_SeedData;
    /// <summary>
    /// Starting X of MainPanel, captured before the slide-in tween moves it to 0, so OnClick_Close
    /// can slide it back to where it began.
    /// </summary>
    private float OriginalPosX;
    /// <summary>
    /// Kept so OnComplete_CloseWin can unload the bundle once the panel is gone.
    /// </summary>
    private AssetBundle m_ArtistAssetBundle;
    private GameObject m_target;
    private string m_method;

    /// <summary>
    /// The overlay stays up until ResultArtistAssetLoad finishes filling the panel.
    /// </summary>
    void Awake()
    {
        UI_Public.Loading(true);
    }

    public void ShowSeedInfo(Dictionary<string, string> a_SeedData, GameObject a_target, string a_method)
    {
        m_SeedData = a_SeedData;
        m_target = a_target;
        m_method = a_method;
        // Added here so ConfirmBuySeed's GetComponent<ajax_Seed>() finds it; the purchase path
        // depends on ShowSeedInfo having run first.
        gameObject.AddComponent<ajax_Seed>();

        OriginalPosX = MainPanel.transform.localPosition.x;
        for (int i = 0; i < ListContent_Costume.childCount; i++)
        {
            CostumeIcons.Add(ListContent_Costume.GetChild(i).name, ListContent_Costume.GetChild(i).gameObject);
            // The icon sprite goes on each child's first child and comes from PublicIcon under
            // "icon_dress_" plus the child name, e.g. a child named "top" uses the key
            // "icon_dress_top".
            ListContent_Costume.GetChild(i).transform.GetChild(0).GetComponent<Image>().sprite = MainSystem.Instance.PublicIcon[string.Format("icon_dress_{0}", ListContent_Costume.GetChild(i).name)];
        }

        // The bundle file name is the asset_artist value plus ".unity3d"; everything else in the
        // panel waits for ResultArtistAssetLoad.
        Public_Control.m_AssetBundle.GetSingleAssetBundle(string.Format("{0}.unity3d", m_SeedData["asset_artist"]), ResultArtistAssetLoad);
    }

    void ResultArtistAssetLoad(AssetBundle tmp_AssetBundle)
    {
        string assetName = string.Empty;

        // All assets are loaded only to find the name of the first one containing "SkeletonData",
        // which is then loaded typed.
        Object[] assets = tmp_AssetBundle.LoadAllAssets();
        foreach(Object assetObj in assets)
        {
            if (assetObj.name.Contains("SkeletonData"))
            {
                assetName = assetObj.name;
                break;
            }
        }

        SkeletonDataAsset SkeletonData = tmp_AssetBundle.LoadAsset<SkeletonDataAsset>(assetName);

        ArtistSpine.skeletonDataAsset = SkeletonData;
        ArtistSpine.initialSkinName = m_SeedData["spine"];

        ArtistSpine.startingAnimation = ClientConsts.ArtistAnimationName.stand.ToString();
        ArtistSpine.startingLoop = true;
        // Initialize(true) rebuilds the skeleton from the data asset, skin and starting animation
        // assigned just above, so those must be set before this call.
        ArtistSpine.Initialize(true);

        // Tints the whole artist graphic black before it is made visible.
        ArtistSpine.color = new Color(0, 0, 0);
        ArtistSpine.gameObject.SetActive(true);

        m_ArtistAssetBundle = tmp_AssetBundle;

        // For each dress type, whether its name is a key in the seed data decides both the flag
        // passed to SetArtistSpine and the icon's visibility; e.g. a type present in the data gets
        // true and its icon shown.
        for (int i = 0; i < SpineSlotManager.Instance.DressTypeList.Count; i++)
        {
            string key = SpineSlotManager.Instance.DressTypeList[i].ToString();
            if (m_SeedData.ContainsKey(key))
            {
                SpineSlotManager.Instance.SetArtistSpine(ArtistSpine.Skeleton, SpineSlotManager.Instance.DressTypeList[i], true);
                CostumeIcons[key].SetActive(true);
            }
            else
            {
                SpineSlotManager.Instance.SetArtistSpine(ArtistSpine.Skeleton, SpineSlotManager.Instance.DressTypeList[i], false);
                CostumeIcons[key].SetActive(false);
            }
        }

        TextArtistName.text = m_SeedData["full_name"];
        TextCostumeCount.text = string.Format(MainSystem.Instance.StringDB[242], m_SeedData["name"]);
        TextDescription.text = m_SeedData["text"].ToReplaceNewline();

        PriceIcon.sprite = MainSystem.Instance.Get_SpriteCurrency(MainSystem.Instance.Get_ItemTypeStringToInt(m_SeedData["price_type"]));
        PriceValue.text = string.Format("{0:#,##0}", m_SeedData["price"]);
        BuyButtonText.text = string.Format(MainSystem.Instance.StringDB[522], m_SeedData["buy_count"]);

        // The overlay is cleared and the panel slides to x = 0 only after the bundle has been
        // applied.
        UI_Public.Loading(false);
        LeanTween.moveLocalX(MainPanel, 0f, 0.3f).setEaseInOutQuad();
    }

    public void OnClick_Close()
    {
        // Hidden at once so the preview is not drawn while the panel slides out.
        ArtistSpine.gameObject.SetActive(false);

        SoundSystem.PlaySE("SE_Touch");
        LeanTween.moveLocalX(MainPanel, OriginalPosX, 0.3f).setEaseInOutQuad().
            setOnComplete(OnComplete_CloseWin);
    }
    /// <summary>
    /// Destroy is deferred to the end of the frame, so Unload still runs; Unload(true) also
    /// destroys objects loaded from the bundle, including the SkeletonDataAsset.
    /// </summary>
    void OnComplete_CloseWin()
    {
        GameObject.Destroy(gameObject);

        m_ArtistAssetBundle.Unload(true);
    }

    /// <summary>
    /// An already-owned seed_id gets an alert only; otherwise Check_Cost must pass for the price
    /// type and integer price before the confirm dialog opens, with ConfirmBuySeed as its callback.
    /// </summary>
    public void OnClick_BuySeed()
    {
        if (MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Seed].IsEnable(m_SeedData["seed_id"].ToInt()))
        {
            SoundSystem.PlaySE("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[243], null, false);
        }
        else
        { 
            if (MainSystem.Instance.Check_Cost(MainSystem.Instance.Get_ItemTypeStringToKey(m_SeedData["price_type"]), MainSystem.Instance.Get_ItemTypeStringToInt(m_SeedData["price_type"]), m_SeedData["price"].ToInt(), true, null, null))
            {
                SoundSystem.PlaySE("SE_Touch");
                UI_Public.m_Confirm.ShowConfirm(string.Format(MainSystem.Instance.StringDB[117], m_SeedData["buy_count"]), string.Format(MainSystem.Instance.StringDB[522], m_SeedData["buy_count"]), ConfirmBuySeed, true);
            }
        }
    }
    void ConfirmBuySeed(ClientConsts.Confirm Result)
    {
        // Only a Confirm result starts the request; any other result leaves the panel open and
        // unchanged.
        if(Result == ClientConsts.Confirm.Confirm)
        {
            UI_Public.Loading(true);
            GetComponent<ajax_Seed>().BuySeed(m_SeedData["seed_id"], m_SeedData["buy_count"], m_SeedData["price_type"], m_SeedData["price"], ResultBuySeed);
        }
    }

    /// <summary>
    /// Both outcomes end in OnClick_Close; only success notifies m_target, with no argument and no
    /// error if it has no such method.
    /// </summary>
    void ResultBuySeed(bool Result)
    {
        UI_Public.Loading(false);

        if (Result)
        {
            SoundSystem.PlaySE("SE_Success");
            UI_Game.OpenShowImage(string.Format(MainSystem.Instance.StringDB[244], m_SeedData["name"]), MainSystem.Instance.GemIcon[m_SeedData["gem_icon"]], 1.0f, null, null);

            if (m_target != null)
            {
                m_target.SendMessage(m_method, SendMessageOptions.DontRequireReceiver);
            }
        }
        else
        {
            SoundSystem.PlaySE("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201], null, false);
        }
        OnClick_Close();
    }
}
