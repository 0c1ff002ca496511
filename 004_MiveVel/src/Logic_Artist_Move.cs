/*
 * Lets the player drag an artist in town: a press held over 0.2 seconds picks it up, then the
 * object follows the mouse each frame until release drops it. isTouch and isMoveMode carry state
 * between the touch callbacks and Update.
 */
using UnityEngine;

public class Logic_Artist_Move : MonoBehaviour
{
	private Camera TownCamera;
	private Logic_Artist LogicArtist;
	private bool isTouch;
	private bool isMoveMode;
	private float ClickTime;
	private Vector3 MousePos = Vector3.zero;

	public Logic_Artist_Move()
	{
	}

	private void Start()
	{
		this.TownCamera = GameObject.Find("Canvas_Town(Clone)").GetComponent<Camera>();
		this.LogicArtist = base.GetComponent<Logic_Artist>();
	}

	private void Update()
	{
		if (this.isMoveMode)
		{
			this.MousePos = this.TownCamera.ScreenToWorldPoint(Input.mousePosition);
			// Keeps the dragged artist inside a fixed world-space box, Y between -0.7 and -0.36
			// and X between -1001.7 and -998.3.
			if (this.MousePos.y > -0.36f)
			{
				this.MousePos.y = -0.36f;
			}
			else
			{
				if (this.MousePos.y < -0.7f)
				{
					this.MousePos.y = -0.7f;
				}
			}
			if (this.MousePos.x > -998.3f)
			{
				this.MousePos.x = -998.3f;
			}
			else
			{
				if (this.MousePos.x < -1001.7f)
				{
					this.MousePos.x = -1001.7f;
				}
			}
			base.gameObject.transform.position = this.MousePos;
		}
		else
		{
			if (this.isTouch)
			{
				this.ClickTime += Time.deltaTime;
				if (this.ClickTime > 0.2f)
				{
					SoundSystem.PlaySE("SE_Candy", false, 0);
					this.LogicArtist.PickArtist();
					this.isMoveMode = true;
				}
			}
		}
	}

	public void OnPress_Touch()
	{
		// A press starts counting only if artist touch is enabled and both UI checks return null.
		if (MainSystem.Instance.IsArtistTouchInTownAndConcert)
		{
			if (UI_Public.isPublicUIEnable() == null)
			{
				if (UI_Game.isGameUIEnable(null, "Scene_Town") == null)
				{
					this.isTouch = true;
				}
			}
		}
	}

	public void OnRelease_Touch()
	{
		if (this.isMoveMode)
		{
			this.LogicArtist.DropArtist();
		}
		this.ClickTime = 0f;
		this.isTouch = false;
		this.isMoveMode = false;
	}
}
