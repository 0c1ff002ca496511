/*
 * Lists every avatar icon from AvataIconDB, each showing a lock when its unlock condition fails,
 * unless AllContent is set. A slot click checks that the icon is not the current one and is
 * unlocked, stores its id and closes. After the slide-out tween the id string goes to m_target
 * through SendMessage, and the panel destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class UI_Comp_SelectAvataIcon : MonoBehaviour
{
    public GameObject MainPanel;
    public Transform ListContent;
    public GameObject Slot;

    private float OriginalPosY;
    List<Dictionary<string, string>> m_ListData;

    GameObject m_target;
    string m_method;

    private bool isSelect;
    string SetAvataID;

    public void ShowSelectAvataIcon(GameObject a_Target, string a_Method)
    {
        m_target = a_Target;
        m_method = a_Method;
        isSelect = false;
        // Default reported when the -1 index is chosen.
        SetAvataID = "0";

        OriginalPosY = MainPanel.transform.localPosition.y;

        ShowList();
    }
    /// <summary>
    /// Copies AvataIconDB values in dictionary enumeration order; slot DataIndex values index into
    /// this order.
    /// </summary>
    List<Dictionary<string, string>> InitData()
    {
        List<Dictionary<string, string>> returnData = new List<Dictionary<string, string>>();
        foreach(KeyValuePair<string, Dictionary<string, string>> item in MainSystem.Instance.AvataIconDB)
        {
            returnData.Add(item.Value);
        }
        return returnData;
    }
    void ShowList()
    {
        m_ListData = InitData();
        Debug.Log(MainSystem.Instance.AvataIcon.Count);
        Debug.Log(m_ListData.Count);

        for (int i = 0; i < m_ListData.Count; i++)
        {
            Transform InstanceSlot = Instantiate(Slot).GetComponent<Transform>();
            InstanceSlot.SetParent(ListContent);
            InstanceSlot.name = string.Format("{0}", i);
            InstanceSlot.localScale = Vector3.one;

            UI_Comp_SelectAvataIcon_Slot InstanceBoardSlot = InstanceSlot.GetComponent<UI_Comp_SelectAvataIcon_Slot>();
            InstanceBoardSlot.MainPanel = this;
            InstanceBoardSlot.DataIndex = i;
            Debug.Log(m_ListData[i]["image"]);
            InstanceBoardSlot.ItemIcon.sprite = MainSystem.Instance.AvataIcon[m_ListData[i]["image"]];
            if (MainSystem.Instance.AllContent)
            {
                InstanceBoardSlot.LockIcon.SetActive(false);
            }
            else
            {
                // The lock is visible exactly when the icon's condition check fails.
                InstanceBoardSlot.LockIcon.SetActive(!ConditionManager.Instance.CheckCondition(m_ListData[i]["condition_type"], m_ListData[i]["condition"]));
            }
        }

        SoundSystem.PlaySE("SE_WindowOpen");
        LeanTween.moveLocalY(MainPanel, -15f, 0.3f).setEaseInOutQuad();
    }

    public void OnClick_Close()
    {
        SoundSystem.PlaySE("SE_Touch");
        LeanTween.moveLocalY(MainPanel, OriginalPosY, 0.3f).setEaseInOutQuad().
            setOnComplete(OnComplete_CloseWin);
    }
    void OnComplete_CloseWin()
    {
        // Only a successful slot click sets isSelect, so closing with the close button sends
        // nothing.
        if (isSelect && m_target != null)
        {
            Debug.Log(m_method + " / " + m_method);
            m_target.SendMessage(m_method, SetAvataID, SendMessageOptions.DontRequireReceiver);
        }

        GameObject.Destroy(gameObject);
    }

    /// <summary>
    /// The icon already in PlayerData is refused with an alert. Without AllContent, an icon whose
    /// condition fails is refused as well.
    /// </summary>
    public void OnClick_Slot(int a_index)
    {
        Debug.Log("Select ID : " + a_index);
        if(a_index == -1)
        {
            SetAvataID = "0";
        }
        else
        {
            if (m_ListData[a_index]["id"] == MainSystem.Instance.PlayerData[ClientConsts.PlayerData.AvataIcon])
            {
                SoundSystem.PlaySE("SE_alert");
                UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[292], null, false);
                return;
            }
            else
            {
                if (MainSystem.Instance.AllContent)
                {
                    SetAvataID = m_ListData[a_index]["id"];
                }
                else
                {
                    if (!ConditionManager.Instance.CheckCondition(m_ListData[a_index]["condition_type"], m_ListData[a_index]["condition"]))
                    {
                        SoundSystem.PlaySE("SE_alert");
                        UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[293], null, false);
                        return;
                    }
                    else
                    {
                        SetAvataID = m_ListData[a_index]["id"];
                    }
                }
            }
        }
        isSelect = true;
        OnClick_Close();
    }
}
