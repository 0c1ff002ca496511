/*
 * Lists collected concert rewards one slot at a time, then, when the list is closed, opens any
 * newly unlocked illustrations before handing control back. ShowTotalReward stores the list and
 * the callback. StartReward and ShowRewardSlot then alternate through Invoke every 0.3 s until
 * every entry has a slot and the close button appears. Illustrations whose owned count has reached
 * their unlock count are queued. Closing opens each queued illustration at most once per device,
 * then runs the callback, clears the list and destroys the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using SM_Share.ClientServerPacket.ToClient;
using System.Collections.Generic;
using OwlCodeExtensions;

public class UI_Concert_TotalReward : MonoBehaviour {
	public delegate void delegate_ResultHandler();
	delegate_ResultHandler        m_ResultHandler;
	
	public Transform ListContent;
	public GameObject Slot;
	public GameObject CloseButton;
	
	List<AcquireExploreRewardResponse> TotalReward       = new List<AcquireExploreRewardResponse>();
	
	int ShowStep            =0;
	int ShowIllustStep      =0;
	bool isUpdateCount      =false;

    /// <summary>
    /// Holds each illustration id at most once.
    /// </summary>
    public List<string> ShowIllustIDs        = new List<string>();
    
	
	public void ShowTotalReward( List<AcquireExploreRewardResponse> a_TotalReward, delegate_ResultHandler a_ResultHandler ){
		// This is the caller's list object, so the Clear in OnCompleteTotalReward empties the
		// caller's list as well.
		TotalReward			= a_TotalReward;
		m_ResultHandler		= a_ResultHandler;
		if (TotalReward == null) {
			OnCompleteTotalReward();
		}else{
			ShowStep			= 0;
			StartReward();
		}
	}
	
	void StartReward(){
		// For example, with 3 rewards, three slots appear about 0.3 s apart, and then the close
		// button is shown.
		if (TotalReward.Count <= ShowStep) {
			CloseButton.SetActive(true);
		}else{
			ShowRewardSlot();
		}
	}
	
	public void ShowRewardSlot(){
		SoundSystem.PlaySE("SE_Good", false, 0);
		Transform tmp      = Instantiate(Slot).GetComponent<Transform>();
		tmp.SetParent(ListContent);
		tmp.localScale         =Vector3.one;
		UI_Comp_Public_Slot tmpScript           = tmp.GetComponent<UI_Comp_Public_Slot>();
		tmpScript.MainText.text	= MainSystem.Instance.Get_ItemName(TotalReward[ShowStep].RewardItemType, TotalReward[ShowStep].RewardItemId, TotalReward[ShowStep].RewardItemCount);
		// The small icon shows the artist who earned the reward, found through ArtistDB's "icon"
		// entry for AvataId.
		tmpScript.ReserveIcon[0].sprite			= MainSystem.Instance.ArtistIcon[MainSystem.Instance.ArtistDB[TotalReward[ShowStep].AvataId.ToString()]["icon"]];
		if (TotalReward[ShowStep].RewardItemType == GlobalConsts.ItemTypes.TALK_COLLECTION) {
			// Costume rewards show the MANDRAKE_NORMAL icon of the costume's artist, with a
			// sub-icon chosen by the costume type.
			tmpScript.MainIcon.sprite			= MainSystem.Instance.Get_ItemIcon(GlobalConsts.ItemTypes.MANDRAKE_NORMAL, MainSystem.Instance.CostumeDB[TotalReward[ShowStep].RewardItemId.ToString()]["artist_id"].ToInt());
			tmpScript.SubIcon.sprite			= MainSystem.Instance.PublicIcon[string.Format("icon_dress_{0}",MainSystem.Instance.CostumeDB[TotalReward[ShowStep].RewardItemId.ToString()]["type"])];
			tmpScript.SubIcon.gameObject.SetActive(true);
		}else{
			tmpScript.SubIcon.gameObject.SetActive(false);
			if( TotalReward[ShowStep].RewardItemType == GlobalConsts.ItemTypes.ILLUST ){
				int tmpValue    = MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Illust].GetItemCount(TotalReward[ShowStep].RewardItemId);
				int tmpValue2   =MainSystem.Instance.IllustDB[TotalReward[ShowStep].RewardItemId.ToString()]["unlock_count"].ToInt();
				// The real icon is shown and the illustration is queued only once the owned count
				// reaches "unlock_count"; otherwise a placeholder icon is used.
				if( tmpValue >= tmpValue2){
					tmpScript.MainIcon.sprite   = MainSystem.Instance.Get_ItemIcon(TotalReward[ShowStep].RewardItemType, TotalReward[ShowStep].RewardItemId);
                    if (!ShowIllustIDs.Contains(TotalReward[ShowStep].RewardItemId.ToString())) {
                        ShowIllustIDs.Add(TotalReward[ShowStep].RewardItemId.ToString());
                    }
				}else{
					tmpScript.MainIcon.sprite   = MainSystem.Instance.IllustIcon["i_none"];
				}
			}else{
				tmpScript.MainIcon.sprite			= MainSystem.Instance.Get_ItemIcon(TotalReward[ShowStep].RewardItemType, TotalReward[ShowStep].RewardItemId);
			}
		}
		ShowStep++;
		// Schedules the next step by method name.
		Invoke("StartReward",0.3f);
	}
	
	public void OnClick_Close(){
		SoundSystem.PlaySE("SE_Touch", false, 0);
        if (ShowIllustIDs == null) {
			OnCompleteTotalReward();
		}else{
			ShowIllustStep		=0;
			ShowIllustInfo();
		}
	}
	void ShowIllustInfo(){
		if ( ShowIllustIDs.Count <= ShowIllustStep) {
				OnCompleteTotalReward();
		}else{
				// The per-illustration local flag defaults to "0" and is saved as "1" once the
				// illustration is opened, so each one opens automatically only once.
				if(MainSystem.Instance.LoadLocal_String(string.Format("AutoViewIllust_{0}",ShowIllustIDs[ShowIllustStep]), "0") == "0" ){
                    // Records that at least one illustration was opened, which triggers a user
                    // data refresh at the end.
                    isUpdateCount = true;
                    // The illustration window calls OnCompleteShowIllustInfo by method name on
                    // this object when it closes.
                    UI_Game.OpenIllustInfo(ShowIllustIDs[ShowIllustStep], this.gameObject, "OnCompleteShowIllustInfo");
					MainSystem.Instance.SaveLocal_String(string.Format("AutoViewIllust_{0}",ShowIllustIDs[ShowIllustStep]), "1");
				}else{
					OnCompleteShowIllustInfo();
				}
		}
		
		
	}
	void OnCompleteShowIllustInfo(){
		ShowIllustStep++;
		ShowIllustInfo();
	}
	
	void OnCompleteTotalReward(){
		if (isUpdateCount) {
			GetComponent<ajax_UserData>().UpdateUserData();
		}
		// The handler runs before the list is cleared and the panel is destroyed.
		m_ResultHandler();
		if (TotalReward != null) TotalReward.Clear();
		Destroy( this.gameObject );
	}
}
