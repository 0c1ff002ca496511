/*
 * Shows the garden's meteor items as gem icons and counts down to the next meteor reset. When the
 * reset time has passed and nothing else in the garden is busy, the panel slides up and the
 * attached ajax_Meteor asks the server to reset. On success an effect plays, then UpdateList
 * rebuilds the icons and slides the panel back down. A failed reset falls back to refetching the
 * list.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class UI_Comp_Garden_Meteor : MonoBehaviour {

    public UI_Comp_Garden PanelGarden;
    public GameObject PanelGardenLoading;
    public Transform SeedListGrid;
    public Text Cooltime;
    private Image[] Charms;
    private TimeSpan SetCooltime;
    private DateTime PauseTime;

    void Start()
    {
        // Starts off screen at y 1000, the same spot HideMeteorUI(false) slides to, so the first
        // UpdateList can slide it in to 230.
        transform.localPosition = new Vector3(0, 1000, 0);
        gameObject.AddComponent<ajax_Meteor>();

        Charms = new Image[SeedListGrid.childCount];
        for (var i = 0; i < SeedListGrid.childCount; ++i)
        {
            Charms[i] = SeedListGrid.GetChild(i).GetComponent<Image>();
            // Each charm is renamed to its index and hidden; UpdateList later turns on only the
            // first MeteorItems.Count of them.
            Charms[i].name = i.ToString();
            Charms[i].gameObject.SetActive(false);
        }
        UpdateList();
    }

    public void UpdateList()
    {
        PanelGarden.UnLockBottomButtons();

        for (int i = 0; i < SeedListGrid.childCount; i++)
        {
            // Slots at or past the item count are left as they are. Each icon is looked up through
            // seed_id, then SeedDB artist_id, then ArtistDB gem_icon, then the GemIcon sprite.
            if (i < MainSystem.Instance.MeteorItems.Count)
            {
                Charms[i].gameObject.SetActive(true);
                string artist = MainSystem.Instance.SeedDB[MainSystem.Instance.MeteorItems[i]["seed_id"]]["artist_id"];
                Charms[i].sprite = MainSystem.Instance.GemIcon[MainSystem.Instance.ArtistDB[artist]["gem_icon"]];
            }
        }


        ResultNewMetero();
    }

    void ResultNewMetero()
    {
        if (PanelGarden.PanelAvataInfo != null) PanelGarden.PanelAvataInfo.HideAvataUI(true);

        HideMeteorUI(true);

        // Re-arms the countdown in FixedUpdate; ResetMeteor clears it so that only one reset runs
        // at a time.
        isEnable = true;
    }


    /// <summary>
    /// Starts at 1 so the first FixedUpdate after isEnable turns on refreshes the text at once;
    /// inside FixedUpdate Time.deltaTime is the fixed step, so the check runs about once a second.
    /// </summary>
    private float CheckTimer = 1.0f;
    private bool isEnable = false;
    void FixedUpdate()
    {
        if (!isEnable) return;

        if (CheckTimer >= 1.0f)
        {
            SetCooltime = MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.MeteorReset] - System.DateTime.Now;
            Cooltime.text = String.Format(MainSystem.Instance.StringDB[1184], SetCooltime.Hours, SetCooltime.Minutes, SetCooltime.Seconds);

            if (SetCooltime.TotalSeconds <= 0)
            {
                Cooltime.text = MainSystem.Instance.StringDB[1118];
                // If something else is busy, isEnable stays true and the check repeats on the next
                // pass, about a second later.
                if (CheckResetEnable())
                {
                    isEnable = false;
                    ResetMeteor();
                }
            }
            CheckTimer = 0;
        }
        CheckTimer += Time.deltaTime;
    }

    /// <summary>
    /// Allows the reset only when the garden is not harvesting or seeding, the harvest result is
    /// closed, no effect is playing and no public or game UI window reports as open.
    /// </summary>
    bool CheckResetEnable()
    {
        if (PanelGarden.isHarvesting || PanelGarden.isSeeding || PanelGarden.HarvestResult.gameObject.activeSelf)
            return false;

        if (Fx_Manager.isFxManagerEnable())
            return false;

        if (UI_Public.isPublicUIEnable() != null)
            return false;

        if (UI_Game.isGameUIEnable(null, null) != null)
            return false;

        return true;
    }

    void ResetMeteor()
    {
        // An open meteor info window blocks the reset; isEnable is set back to true, so the timer
        // tries again next second.
        if (GameObject.Find("Canvas_MeteorInfo(Clone)") != null)
        {
            Debug.Log("Dead!");
            isEnable = true;
            return;
        }


        // Buttons stay locked and the loading panel stays shown until ResultResetMeteorSeed or
        // CheckMeteorState clears isResetMeteor; the server call starts only after the half-second
        // slide ends.
        PanelGarden.LockBottomButtons();

        PanelGarden.isResetMeteor = true;
        PanelGardenLoading.SetActive(PanelGarden.isResetMeteor);

        if (PanelGarden.PanelAvataInfo != null) PanelGarden.PanelAvataInfo.HideAvataUI(false);

        LeanTween.moveLocalY(gameObject, 1000f, 0.5f).setEase(LeanTweenType.easeInOutQuad).setOnComplete(UI_HideAndReset);
    }

    /// <summary>
    /// isShow true slides the panel down into view at y 230; false slides it back up to 1000.
    /// </summary>
    public void HideMeteorUI(bool isShow)
    {
        if (isShow)
        {
            LeanTween.moveLocalY(gameObject, 230f, 0.3f).setEase(LeanTweenType.easeInOutQuad);
        }
        else
        {
            LeanTween.moveLocalY(gameObject, 1000f, 0.5f).setEase(LeanTweenType.easeInOutQuad);
        }
    }

    void UI_HideAndReset()
    {
        GetComponent<ajax_Meteor>().ResetMeteorList(ResultResetMeteorSeed, "0");
    }

    void ResultResetMeteorSeed(bool Result)
    {
        if (Result)
        {
            PanelGarden.isResetMeteor = false;
            PanelGardenLoading.SetActive(PanelGarden.isResetMeteor);
            SoundSystem.PlaySE("SE_success");
            Fx_Manager.FX_MeteroChange.ShowChangeFx(MainSystem.Instance.GemIcon[MainSystem.Instance.GemDB[MainSystem.Instance.MeteorID]["image"]], OnCompleteResetMeteor);
        }
        else
        {
            // A failed reset request fetches the list again, and CheckMeteorState decides whether
            // the garden can go on.
            GetComponent<ajax_Meteor>().GetMeteorList(CheckMeteorState);
        }
    }

    void OnCompleteResetMeteor()
    {
        if (PanelGarden.PanelAvataInfo != null) PanelGarden.PanelAvataInfo.ShowGardenAvataText(MainSystem.Instance.StringDB[900]);
        UpdateList();
    }

    void CheckMeteorState(bool result)
    {
        if (result)
        {
            PanelGarden.isResetMeteor = false;
            PanelGardenLoading.SetActive(PanelGarden.isResetMeteor);
            SoundSystem.PlaySE("SE_success");
            UpdateList();
        }
        else
        {
            SoundSystem.PlaySE("SE_Alert");
            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
            MainSystem.Instance.LoadScene(ClientConsts.Scene.Update);
        }
    }

    /// <summary>
    /// On resume, the remaining time is recomputed from the stored reset time and the current
    /// clock.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if (!pauseStatus)
            SetCooltime = MainSystem.Instance.CoolTimeData[ClientConsts.CoolTimeType.MeteorReset] - System.DateTime.Now;
    }
}
