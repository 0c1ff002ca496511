/*
 * Fills a costume result panel from child objects laid out in the scene. Awake indexes the zoom
 * slots by dress type: the Ear slot keeps two Spine views, left and right, and every other slot
 * keeps one. It also indexes the icon list by child name and sets each icon's sprite from
 * PublicIcon. SetArtistCostumeData shows only the zoom slot for the received dress type and loads
 * the artist's skeleton into it, frozen in the stand animation with only that part visible. It
 * then sets the name and icon. ShowCostumeList shows an icon for each dress type the artist has
 * and a lock over those that are not enabled.
 */
using UnityEngine;
using System.Collections.Generic;
using Spine.Unity;
using UnityEngine.UI;

public class UI_Comp_HarvestResult_Costume : MonoBehaviour
{
	public GameObject       PanelCostumeData;
	public Text             TextGetCostumeName;
	public Image            GetCostumeIcon;

	public Transform        ListContent_CostumeZoom;
	public Transform        ListContent_CostumeIcon;

	// Costume Info Page
	private Dictionary<GlobalConsts.AvataDressTypes, GameObject>        CostumeZoomSlot = new Dictionary<GlobalConsts.AvataDressTypes, GameObject>();
	/// <summary>
	/// Keyed by dress type; holds one Spine view per zoom slot except Ear, whose views sit in
	/// CostumeSlotSpineEar.
	/// </summary>
	private Dictionary<GlobalConsts.AvataDressTypes, SkeletonGraphic>   CostumeZoomSpine = new Dictionary<GlobalConsts.AvataDressTypes, SkeletonGraphic>();
	/// <summary>
	/// Left and right ear views, found under Mask/MaskL and Mask/MaskR of the Ear slot.
	/// </summary>
	private SkeletonGraphic[]                                           CostumeSlotSpineEar = new SkeletonGraphic[2];

	// Costume List Page
	private Dictionary<string, GameObject>   CostumeIcon = new Dictionary<string, GameObject>();
	/// <summary>
	/// Both icon maps are keyed by child name, which must equal the dress type's ToString for
	/// ShowCostumeList to find the entries.
	/// </summary>
	private Dictionary<string, GameObject>   CostumeIconLock = new Dictionary<string, GameObject>();

	//--------------------------------------------------------------------------------
	void Awake()
	{
		for (int i=0; i<ListContent_CostumeZoom.childCount; i++)
		{
			// Child names are parsed with ToDressType; two children with the same type would make
			// Add throw.
			CostumeZoomSlot.Add(ListContent_CostumeZoom.GetChild(i).name.ToDressType(), ListContent_CostumeZoom.GetChild(i).gameObject);

			// The Ear child has split masks, so its Spine views are found by a different path and
			// it gets no CostumeZoomSpine entry.
			if (ListContent_CostumeZoom.GetChild(i).name == "Ear")
			{
				CostumeSlotSpineEar[0] = ListContent_CostumeZoom.GetChild(i).transform.Find("Mask").transform.Find("MaskL").transform.Find("Spine").GetComponent<SkeletonGraphic>();
				CostumeSlotSpineEar[1] = ListContent_CostumeZoom.GetChild(i).transform.Find("Mask").transform.Find("MaskR").transform.Find("Spine").GetComponent<SkeletonGraphic>();
			}
			else
			{
				CostumeZoomSpine.Add(ListContent_CostumeZoom.GetChild(i).name.ToDressType(), ListContent_CostumeZoom.GetChild(i).transform.Find("Mask").transform.Find("Spine").GetComponent<SkeletonGraphic>());
			}
		}

		for (int i=0; i<ListContent_CostumeIcon.childCount; i++)
		{
			CostumeIcon.Add(ListContent_CostumeIcon.GetChild(i).name, ListContent_CostumeIcon.GetChild(i).gameObject);
			// The second child is used as the lock overlay. The first child's Image gets the
			// sprite named icon_dress_ plus the child name.
			CostumeIconLock.Add(ListContent_CostumeIcon.GetChild(i).name, ListContent_CostumeIcon.GetChild(i).transform.GetChild(1).gameObject);

			// Spine을 쓰지 않고 Image을 사용할 때
			ListContent_CostumeIcon.GetChild(i).transform.GetChild(0).GetComponent<Image>().sprite = MainSystem.Instance.PublicIcon[string.Format("icon_dress_{0}", ListContent_CostumeIcon.GetChild(i).name)];
		}		
	}

	//--------------------------------------------------------------------------------
	public void SetArtistCostumeData(SkeletonGraphic a_ArtistSpine, GlobalConsts.AvataDressTypes a_GetDressType, string a_CostumeName)
	{
		// 착용할 Dress 타입에 따라 Dress부를 표시한다.
		for (int i=0; i<SpineSlotManager.Instance.DressTypeList.Count; i++)
		{
			// Every dress type in DressTypeList needs a zoom slot, because both branches index
			// CostumeZoomSlot; only the slot for the matching type is activated.
			if (SpineSlotManager.Instance.DressTypeList[i] == a_GetDressType)
			{
				CostumeZoomSlot[SpineSlotManager.Instance.DressTypeList[i]].SetActive(true);

				if (a_GetDressType == GlobalConsts.AvataDressTypes.Ear)
				{
					for (int j = 0; j < CostumeSlotSpineEar.Length; j++)
					{
						// Both ear views get the artist's asset and skin. Freezing on the stand
						// animation gives a still pose, and Initialize(true) rebuilds the skeleton
						// so the new asset takes effect before ShowOnlyParts hides the other
						// parts.
						CostumeSlotSpineEar[j].skeletonDataAsset = a_ArtistSpine.skeletonDataAsset;
						CostumeSlotSpineEar[j].initialSkinName = a_ArtistSpine.initialSkinName;
						CostumeSlotSpineEar[j].startingAnimation = ClientConsts.ArtistAnimationName.stand.ToString();
						CostumeSlotSpineEar[j].freeze = true;
						CostumeSlotSpineEar[j].Initialize(true);

						// Slot 설정
						SpineSlotManager.Instance.ShowOnlyParts(CostumeSlotSpineEar[j].Skeleton, SpineSlotManager.Instance.DressTypeList[i]);
					}

				}
				else
				{
					// A single view gets the same setup as the ear views: same asset and skin,
					// frozen stand pose, rebuild, then only this dress type's parts shown.
					CostumeZoomSpine[SpineSlotManager.Instance.DressTypeList[i]].skeletonDataAsset = a_ArtistSpine.skeletonDataAsset;
					CostumeZoomSpine[SpineSlotManager.Instance.DressTypeList[i]].initialSkinName = a_ArtistSpine.initialSkinName;
					CostumeZoomSpine[SpineSlotManager.Instance.DressTypeList[i]].startingAnimation = ClientConsts.ArtistAnimationName.stand.ToString();
					CostumeZoomSpine[SpineSlotManager.Instance.DressTypeList[i]].freeze = true;	// Spine 플레이 중지
					CostumeZoomSpine[SpineSlotManager.Instance.DressTypeList[i]].Initialize(true);

					// Slot 설정
					SpineSlotManager.Instance.ShowOnlyParts(CostumeZoomSpine[SpineSlotManager.Instance.DressTypeList[i]].Skeleton, SpineSlotManager.Instance.DressTypeList[i]);
				}

			}
			else
			{
				CostumeZoomSlot[SpineSlotManager.Instance.DressTypeList[i]].SetActive(false);
			}
		}

		// The icon is looked up by the dress type's ToString, the same naming Awake uses for the
		// list icons.
		TextGetCostumeName.text = a_CostumeName;

		// Spine을 쓰지 않고 Image을 사용할 때
		GetCostumeIcon.sprite = MainSystem.Instance.PublicIcon[string.Format("icon_dress_{0}", a_GetDressType.ToString())];

		PanelCostumeData.SetActive(true);
	}

	//--------------------------------------------------------------------------------
	public void HideArtistCostumeData()
	{
		PanelCostumeData.SetActive(false);
	}

	//--------------------------------------------------------------------------------
	public void ShowCostumeList(string ArtistID)
	{
		for (int i=0; i<SpineSlotManager.Instance.DressTypeList.Count; i++)
		{
			string DressType = SpineSlotManager.Instance.DressTypeList[i].ToString();

			// An artist has a dress type when its ArtistDB entry contains a key with that name.
			// The value is parsed to int and checked against the enabled costume list, and the
			// lock shows when that check is false.
			if (MainSystem.Instance.ArtistDB[ArtistID].ContainsKey(DressType) == true)
			{
				CostumeIcon[DressType].SetActive(true);
				CostumeIconLock[DressType].SetActive(! MainSystem.Instance.DataList_BoolType[ClientConsts.GameData.Costume].IsEnable(MainSystem.Instance.ArtistDB[ArtistID][DressType].ToInt()));
			}
			else
			{
				CostumeIcon[DressType].SetActive(false);
			}
		}
	}

}
