/*
 * Builds the events menu. Start records the panel's Y and maps each event type to a string table
 * index, then ShowList clears the content, spawns one slot per entry in ListByType and slides the
 * panel in. Each slot keeps its index, so a click comes back through OnClick_Item, which opens the
 * matching event window. Closing slides the panel back and destroys it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UI_Comp_EventList : MonoBehaviour
{
    public GameObject MainPanel;
    public Transform ListContent;
    public GameObject GenSlot;

    private float OriginalPosY = 0f;

    public enum EventType
    {
        DailyLogin = 0,
        CreateAccount = 1,
    }

    public EventType[] ListByType = new EventType[0];

    /// <summary>
    /// Filled in Start before ShowList, which looks up every listed type here; a type without an
    /// entry would throw KeyNotFoundException.
    /// </summary>
    Dictionary<EventType, int> MenuText = new Dictionary<EventType, int>();

    void Start()
    {
        OriginalPosY = MainPanel.transform.localPosition.y;
        MenuText.Add(EventType.DailyLogin, 417);
        MenuText.Add(EventType.CreateAccount, 1151);

        this.ShowList();
    }

    void ShowList()
    {
        for (int i = 0; i < ListContent.childCount; i++)
        {
            Destroy(ListContent.GetChild(i).gameObject);
        }

        for (int i = 0; i < ListByType.Length; i++)
        {
            Transform _List = Instantiate(GenSlot).GetComponent<Transform>();
            _List.SetParent(ListContent);
            _List.name = string.Format("{0}", i);
            _List.localScale = Vector3.one;
            UI_Comp_EventList_Slot _Slot = _List.GetComponent<UI_Comp_EventList_Slot>();
            _Slot.MainPanel = this;
            // Index into ListByType, which the slot sends back on click.
            _Slot.DataIndex = i;
            _Slot.HelpTitle.text = MainSystem.Instance.StringDB[MenuText[ListByType[i]]];
        }

        UI_Public.Loading(false);

        SoundSystem.PlaySE("SE_WindowOpen", false);
        LeanTween.moveLocalY(MainPanel, -15f, 0.3f).setEaseInOutQuad();
    }


    public void OnClick_Close()
    {
        SoundSystem.PlaySE("SE_Touch", false);
        LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEaseInOutQuad().setOnComplete(OnComplete_CloseWin);
    }

    void OnComplete_CloseWin()
    {
        Destroy(gameObject);
    }

    public void OnClick_Item(int a_index)
    {
        SoundSystem.PlaySE("SE_Touch", false);

        switch (ListByType[a_index])
        {
            case EventType.DailyLogin:
                {
                    // Opened with no callback target or method.
                    UI_Game.OpenDailyLoginReward(null, null);
                }
                break;
            case EventType.CreateAccount:
                {
                    UI_Game.OpenDailyLimitLogin();
                }
                break;
        }
    }
}
