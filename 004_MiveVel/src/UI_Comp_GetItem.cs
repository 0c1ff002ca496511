/*
 * Shows a reward popup whose frame unfolds vertically with an icon and caption, then folds back
 * and destroys itself on a tap. ShowGetItem or ShowImage fills the panel, resets it through
 * InitPanel and starts the same open tween. The close buttons appear only once that tween ends. On
 * close it may auto-open an illust popup once, then SendMessages the stored method name to the
 * caller's target.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Comp_GetItem : MonoBehaviour {

	public GameObject BGCloseButton;
	public GameObject ButtonClose;
	public GameObject Frame;
	public Image IconImage;
	public Image CostumeImage;
	public Text lbl_text;
	
	private GameObject m_target = null;
	private string m_method = null;
	/// <summary>
	/// A y scale of zero collapses the frame to a line; StartAnimation grows y to 1 over 0.3
	/// seconds.
	/// </summary>
	private Vector3 DefaultScale = new Vector3(1F, 0F, 1F);
	private string ShowIllustID = null;
	
	/// <summary>
	/// Starts true so OnClick_Close is ignored until the open tween finishes, and is set true again
	/// on the first close tap so repeated taps cannot start a second close.
	/// </summary>
	private bool isTouched = true;
	
	private void InitPanel(){
		Frame.transform.localScale = DefaultScale;
		CostumeImage.gameObject.SetActive(false);
		BGCloseButton.SetActive(false);
		ButtonClose.SetActive(false);
	}
	
	public void ShowGetItem(string a_txt, GlobalConsts.ItemTypes ItemType, int ItemID, int ItemCount, GameObject a_target, string a_method) {

		ShowGetItem(a_txt, (int)ItemType, ItemID, ItemCount, a_target, a_method);
	}
	public void ShowGetItem(string a_txt, int ItemType, int ItemID, int ItemCount, GameObject a_target, string a_method) {
		if(ItemType == 9){// ILLUST
			// The auto-view after closing is armed only when the owned count has reached the
			// illust's unlock_count, e.g. 3 owned against 3 needed.
			int CurHave =  MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Illust].GetItemCount(ItemID);
			int NeedHave = MainSystem.Instance.IllustDB[ItemID.ToString()]["unlock_count"].ToInt();
			if( CurHave  >= NeedHave ){
				ShowIllustID = ItemID.ToString();
			}
		}
		
		InitPanel();
		
		m_target = a_target;
		m_method = a_method;
		
		if(ItemType == 11){// Dress
			// The base icon comes from the costume's artist_id, and a dress-type overlay from
			// PublicIcon is switched on over it.
			IconImage.sprite = MainSystem.Instance.Get_ItemIcon( GlobalConsts.ItemTypes.MANDRAKE_NORMAL, MainSystem.Instance.CostumeDB[ItemID.ToString()]["artist_id"].ToInt() );
			CostumeImage.sprite = MainSystem.Instance.PublicIcon[string.Format("icon_dress_{0}", MainSystem.Instance.CostumeDB[ItemID.ToString()]["type"])];
			CostumeImage.gameObject.SetActive(true);
		}else{
			IconImage.sprite = MainSystem.Instance.Get_ItemIcon( ItemType, ItemID );
		}
		
		IconImage.SetNativeSize();
		
		lbl_text.text = string.Format(a_txt, MainSystem.Instance.Get_ItemName( ItemType, ItemID, ItemCount ));
		
		StartAnimation();
	}
	
	public void ShowImage(string a_txt, Sprite a_Sprite, float a_Scale, GameObject a_target, string a_method) {
		
		
		InitPanel();
		
		m_target = a_target;
		m_method = a_method;
		
		IconImage.sprite = a_Sprite;
		IconImage.SetNativeSize();
		IconImage.transform.localScale = Vector2.one * a_Scale;
		
		lbl_text.text = a_txt;
		
		StartAnimation();
	}
	
	private void StartAnimation(){
		SoundSystem.PlaySE("SE_Good");
		
		// iTween calls the completion handler by name on this object, so the string must match
		// StartAnimationComplete.
		iTween.ScaleTo(Frame, iTween.Hash("y", 1F, "time", 0.3F, "easetype", "easeInOutQuad", "oncompletetarget", this.gameObject, "oncomplete", "StartAnimationComplete" ));
	}
	
	private void StartAnimationComplete() {
		isTouched = false;
		
		BGCloseButton.SetActive(true);
		ButtonClose.SetActive(true);
	}

	private void CloseAnimation(){
		BGCloseButton.SetActive(false);
		ButtonClose.SetActive(false);
		
		iTween.ScaleTo(Frame, iTween.Hash("y", 0F, "time", 0.3F, "easetype", "easeInOutQuad", "oncompletetarget", this.gameObject, "oncomplete", "CloseAnimationComplete" ));
	}
	
	private void CloseAnimationComplete() {
		
		// Destroy takes effect at the end of the frame, so the rest of this method still runs.
		Destroy(gameObject);
		if(!string.IsNullOrEmpty(ShowIllustID)){
			// The saved AutoViewIllust flag goes from "0" to "1" after the first auto-open, so
			// each illust opens here at most once.
			if(MainSystem.Instance.LoadLocal_String( string.Format("AutoViewIllust_{0}", ShowIllustID), "0") == "0"){
				UI_Game.OpenIllustInfo( ShowIllustID, null, null );
				MainSystem.Instance.SaveLocal_String( string.Format("AutoViewIllust_{0}", ShowIllustID), "1");
			}
			
		}
		
		if( m_target != null )
			m_target.SendMessage(m_method, SendMessageOptions.DontRequireReceiver);
	}
	
	public void OnClick_Close() {
		if(!isTouched){
			isTouched = true;
			SoundSystem.PlaySE("SE_Touch");
			CloseAnimation();
		}
	}
}
