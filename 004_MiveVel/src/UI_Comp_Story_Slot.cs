/*
 * Renders one story entry in a list. It shows up to three text conditions (types 1–3) and up to
 * five character conditions (types 4–8), each marked met or unmet through ConditionManager. Awake
 * must run first: it caches the child widgets of both condition lists by child order and by fixed
 * child names. SetCondition then writes them by position. Clicking reports DataIndex back to the
 * owning panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class UI_Comp_Story_Slot : MonoBehaviour
{
	public UI_Comp_Story MainPanel;
	
	[HideInInspector]
	public int DataIndex;
	
	public GameObject DisableSlot;
	
	public Text TextName;
	public Text TextChapter;
	public GameObject ButtonPlay;
	public Text ButtonText;
	
	public Transform NormalConditionList;
	GameObject[] ConditionSlots = new GameObject[3];
	GameObject[] ConditionCheckIcons = new GameObject[3];
	Text[] ConditionText = new Text[3];
	
	public Transform CharacterConditionList;
	GameObject[] CharacterConditionSlots = new GameObject[5];
	Image[] CharacterSlot = new Image[5];
	Image[] CharacterIcon = new Image[5];
	GameObject[] CharacterIconBlind = new GameObject[5];
	GameObject[] CharacterCheckIcons = new GameObject[5];
	GameObject[] CharacterCheckMaster = new GameObject[5];
	GameObject[] CharacterNameGroup = new GameObject[5];
	Image[] CharacterName_C = new Image[5];
	Image[] CharacterName_N = new Image[5];
	
	void Awake()
	{
		// Array slot i is the list's i-th child, so the order of children in the hierarchy decides
		// which condition each widget shows.
		for( int i = 0; i < NormalConditionList.childCount; i++ )
		{
			ConditionSlots[i] = NormalConditionList.GetChild(i).gameObject;
			
			ConditionCheckIcons[i] = ConditionSlots[i].transform.Find("CheckCondition").gameObject;
			ConditionText[i] = ConditionSlots[i].transform.Find("TextConditon").GetComponent<Text>();
		}
		
		for( int i = 0; i < CharacterConditionList.childCount; i++ )
		{
			CharacterConditionSlots[i] = CharacterConditionList.GetChild(i).gameObject;
			
			CharacterSlot[i] = CharacterConditionSlots[i].transform.Find("IconBG").GetComponent<Image>();
			CharacterIcon[i] = CharacterSlot[i].transform.GetChild(0).GetComponent<Image>();
			CharacterIconBlind[i] = CharacterIcon[i].transform.GetChild(0).gameObject;
			
			CharacterCheckIcons[i] = CharacterConditionSlots[i].transform.Find("CheckCondition").gameObject;
			CharacterCheckMaster[i] = CharacterConditionSlots[i].transform.Find("IconMaster").gameObject;
			
			CharacterNameGroup[i] = CharacterConditionSlots[i].transform.Find("ArtistNameIcon").gameObject;
			CharacterName_C[i] = CharacterNameGroup[i].transform.Find("ArtistNameIC").GetComponent<Image>();
			CharacterName_N[i] = CharacterNameGroup[i].transform.Find("ArtistNameIN").GetComponent<Image>();
		}
	}
	
	public void OnClick_Slot()
	{
		MainPanel.OnClick_Item( DataIndex );
	}

	/// <summary>
	/// Each row names its conditions "condition_typeN" and "condition_valueN", and "-" marks an
	/// empty slot. Slot positions are fixed, so condition 2 always fills the second widget even
	/// when condition 1 is empty.
	/// </summary>
	public void SetCondition(Dictionary<string, string> Data)
	{
		{
			int tCount = 0;
			
			// Text conditions: condition i uses widget i-1. Its text and check mark come from
			// ConditionManager.
			for( int i = 1; i <= 3; i++ )
			{
				if( Data[string.Format("condition_type{0}", i)] != "-" )
				{
					ConditionText[tCount].text = ConditionManager.Instance.StringCondition( Data[string.Format("condition_type{0}", i)], Data[string.Format("condition_value{0}", i)] );
					ConditionCheckIcons[tCount].SetActive( ConditionManager.Instance.CheckCondition( Data[string.Format("condition_type{0}", i)], Data[string.Format("condition_value{0}", i)] ) );
				}
				else
				{
					ConditionSlots[tCount].SetActive(false);
				}
				
				tCount++;
			}
		}
		
		{
			int tCount = 0;
			
			// Character conditions: condition i uses widget i-4, so condition_type6 fills the
			// third character slot. The value is the artist key into ArtistDB.
			for( int i = 4; i <= 8; i++ )
			{
				if( Data[string.Format("condition_type{0}", i)] != "-" )
				{
					string tValue = Data[string.Format("condition_value{0}", i)];
					
					CharacterSlot[tCount].sprite = MainSystem.Instance.PublicIcon[ MainSystem.Instance.ArtistDB[tValue]["back_icon"] ];
					CharacterIcon[tCount].sprite = MainSystem.Instance.ArtistIcon[ MainSystem.Instance.ArtistDB[tValue]["icon"] ];
					
					bool tCheckCondition = ConditionManager.Instance.CheckCondition( Data[string.Format("condition_type{0}", i)], Data[string.Format("condition_value{0}", i)] );
					
					// A met condition shows the artist's colored icon without the blind and name
					// plate. An unmet one keeps those elements and loads both name sprites for the
					// plate.
					if( tCheckCondition )
					{
						CharacterNameGroup[tCount].SetActive(false);
						CharacterIconBlind[tCount].SetActive(false);

						CharacterIcon[tCount].color = Color.white;
					}
					else
					{
						CharacterName_C[tCount].sprite = MainSystem.Instance.NameIcon[ MainSystem.Instance.ArtistDB[tValue]["name_icon_c"] ];
						CharacterName_N[tCount].sprite = MainSystem.Instance.NameIcon[ MainSystem.Instance.ArtistDB[tValue]["name_icon_n"] ];
					}
						
					CharacterCheckIcons[tCount].SetActive( tCheckCondition );
					// The master badge stays visible only on "artist_master" conditions.
					if( Data[string.Format("condition_type{0}", i)] != "artist_master" )
					{
						CharacterCheckMaster[tCount].SetActive(false);
					}
				}
				else
				{
					CharacterConditionSlots[tCount].SetActive(false);
				}
				
				tCount++;
			}
		}
	}
}
