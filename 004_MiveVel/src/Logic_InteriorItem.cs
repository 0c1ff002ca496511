using UnityEngine;
using System.Collections.Generic;
using SM_Share.ClientServerPacket.ShareFormat;

/// <summary>
/// One decoration placed in the town, created and driven by UI_Comp_TownEditor. In edit mode a
/// press selects it (the editor opens its sub menu) and dragging moves it; the new position is
/// written into TownSlotData and isChangePos is set so the editor sends it. An item that overlaps
/// another one's footprint (ItemSizeGrid) reports isPossible false, and the editor refuses to
/// save.
/// </summary>
public class Logic_InteriorItem : MonoBehaviour
{
	/// <summary>Footprint of the item; its RectTransform size is the area it takes.</summary>
	public GameObject ItemSizeGrid;

	[HideInInspector] public UI_Comp_TownEditor TownEditor;
	[HideInInspector] public Dictionary<string, string> ItemData;
	[HideInInspector] public TownObjectSlot TownSlotData;

	/// <summary>Placed in this edit session and not yet saved on the server.</summary>
	[HideInInspector] public bool isNewInstall;
	/// <summary>Moved since it was last saved.</summary>
	[HideInInspector] public bool isChangePos;
	[HideInInspector] public bool isPossible = true;

	bool isEditMode;
	bool isDrag;

	/// <summary>Places the item where its slot says; called again once the server saved it.</summary>
	public void Init()
	{
		transform.localPosition = new Vector3((float)TownSlotData.PositionX, (float)TownSlotData.PositionY, transform.localPosition.z);
		isPossible = true;
		isDrag = false;
	}

	public void EditMode(bool a_IsOn)
	{
		isEditMode = a_IsOn;
		isDrag = false;
		ItemSizeGrid.SetActive(a_IsOn);
	}

	// Pointer down on the item (event trigger).
	public void OnPress_Item()
	{
		if (!isEditMode)
			return;

		isDrag = true;
		TownEditor.SetItemSubMenuInit(this);
	}

	// Pointer up (event trigger).
	public void OnRelease_Item()
	{
		if (!isDrag)
			return;

		isDrag = false;
		CheckPossibleAll();
	}

	void Update()
	{
		if (!isDrag)
			return;

		Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position = new Vector3(pos.x, pos.y, transform.position.z);

		TownSlotData.PositionX = transform.localPosition.x;
		TownSlotData.PositionY = transform.localPosition.y;
		isChangePos = true;
	}

	/// <summary>Rechecks every item of the editor against all the others.</summary>
	void CheckPossibleAll()
	{
		List<Logic_InteriorItem> items = new List<Logic_InteriorItem>();
		for (int i = 0; i < TownEditor.ItemLayer.Length; i++)
			items.AddRange(TownEditor.ItemLayer[i].GetComponentsInChildren<Logic_InteriorItem>());

		for (int i = 0; i < items.Count; i++)
		{
			items[i].isPossible = true;
			for (int k = 0; k < items.Count; k++)
			{
				if (i != k && items[i].Overlaps(items[k]))
				{
					items[i].isPossible = false;
					break;
				}
			}
		}
	}

	bool Overlaps(Logic_InteriorItem a_Other)
	{
		Vector2 size = ItemSizeGrid.GetComponent<RectTransform>().sizeDelta;
		Vector2 otherSize = a_Other.ItemSizeGrid.GetComponent<RectTransform>().sizeDelta;
		Vector3 pos = transform.localPosition;
		Vector3 otherPos = a_Other.transform.localPosition;

		return System.Math.Abs(pos.x - otherPos.x) * 2f < size.x + otherSize.x
			&& System.Math.Abs(pos.y - otherPos.y) * 2f < size.y + otherSize.y;
	}
}
