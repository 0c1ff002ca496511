/*
 * Shows one collection book panel at a time, built from one of four prefab fields, and returns to
 * the Game scene when the shared bottom menu's close button fires. Start registers OnClick_Close
 * with the bottom bar and opens the book held in MainSystem.Instance.LoadCollectionBook, and
 * OnDisable clears that handler. m_LoadPanel and m_LoadType hold the current instance and its book
 * type, and OpenCollectionBook, DestroyPanel and RegenPanel all share them.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scene_Collection : MonoBehaviour {

	public GameObject UI_CollectionBook_Artist;
    public GameObject UI_CollectionBook_Illust;
    public GameObject UI_CollectionBook_Story;
    public GameObject UI_CollecionBook_Furniture;


    private GameObject m_LoadPanel;
    private ClientConsts.CollectionBook m_LoadType;
    private GameObject Panel_TownArtistSetting;

    public UnityEngine.EventSystems.EventSystem eventSystem;
    private const float inchToCm = 2.54f;
    private float dragThresholdCM = 0.5f;

    /// <summary>
    /// Converts the drag threshold from centimetres to pixels. At 254 dpi, 0.5 * 254 / 2.54 gives
    /// 50 pixels; the cast truncates, and a reported dpi of 0 gives 0.
    /// </summary>
    private void SetDragThreshold()
    {
        if (eventSystem != null)
        {
            eventSystem.pixelDragThreshold = (int)(dragThresholdCM * Screen.dpi / inchToCm);
        }
    }

    private void Awake()
    {
        Fx_Manager.ResetFx();
        SetDragThreshold();
        
    }

	// Use this for initialization
	void Start () {

        UI_Main.ShowBottomMenu(ClientConsts.BottomUIType.Public);
        UI_Main.m_Bottom.SetResultHander(OnClick_Close);
        
        this.OpenCollectionBook(MainSystem.Instance.LoadCollectionBook);

	}
    public void OnClick_Close() {        
        SoundSystem.PlaySE("SE_Touch", false, 0);
        MainSystem.Instance.LoadScene(ClientConsts.Scene.Game, true);
	}

    void OnDisable()
    {
        // Unhooks the close handler so the shared bottom bar stops calling into this scene after
        // it is disabled.
        UI_Main.m_Bottom.SetResultHander(null);
    }

    private void OpenCollectionBook(ClientConsts.CollectionBook a_type)
    {
        // Reopening the book already shown is ignored (m_LoadType starts at None).
        if (m_LoadType == a_type) {
            return;
        }

        // The previous panel is destroyed before m_LoadPanel is replaced. A type outside the four
        // listed still destroys it and creates nothing, yet that type is recorded in m_LoadType.
        Destroy(m_LoadPanel);

        if (a_type == ClientConsts.CollectionBook.Artist) {
            m_LoadPanel = Instantiate(UI_CollectionBook_Artist) as GameObject;
        }
        else if (a_type == ClientConsts.CollectionBook.Illust) {
            m_LoadPanel = Instantiate(UI_CollectionBook_Illust) as GameObject;
        }
        else if (a_type == ClientConsts.CollectionBook.Story) {
            m_LoadPanel = Instantiate(UI_CollectionBook_Story) as GameObject;
        }
        else if (a_type == ClientConsts.CollectionBook.Furniture)
        {
            m_LoadPanel = Instantiate(UI_CollecionBook_Furniture) as GameObject;
        }

        m_LoadType = a_type;
    }

    public void DestroyPanel() {
        Destroy(m_LoadPanel);
    }

    /// <summary>
    /// Rebuilds the panel for the recorded m_LoadType without destroying the current one;
    /// DestroyPanel is the separate step that removes it.
    /// </summary>
    public void RegenPanel()
    {
        if (m_LoadType == ClientConsts.CollectionBook.Artist) {
            m_LoadPanel = Instantiate(UI_CollectionBook_Artist) as GameObject;
        }
        else if (m_LoadType == ClientConsts.CollectionBook.Illust)
        {
            m_LoadPanel = Instantiate(UI_CollectionBook_Illust) as GameObject;
        }
        else if (m_LoadType == ClientConsts.CollectionBook.Story)
        {
            m_LoadPanel = Instantiate(UI_CollectionBook_Story) as GameObject;
        }
        else if (m_LoadType == ClientConsts.CollectionBook.Furniture)
        {
            m_LoadPanel = Instantiate(UI_CollecionBook_Furniture) as GameObject;
        }
    }

    public void OnClick_Collection(GameObject a_btn) {

        SoundSystem.PlaySE("SE_Touch", false, 0);
        // Dispatches on the clicked GameObject's name. Only Artist and Illust open a book; any
        // other name just plays the touch sound.
        switch (a_btn.name) {
            case "Artist":
                {
                    this.OpenCollectionBook(ClientConsts.CollectionBook.Artist);
                }
                break;
            case "Illust":
                {
                    this.OpenCollectionBook(ClientConsts.CollectionBook.Illust);
                }
                break;
        }

    }
}
