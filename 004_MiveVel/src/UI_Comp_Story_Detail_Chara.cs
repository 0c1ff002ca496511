/*
 * Drives one character portrait in a story scene: a Spine skeleton, its shadow and an emoticon
 * bubble. Awake records the resting positions and hides the character. ShowCharacter then sets the
 * skin and a starting animation. Animation names that the animation table does not list are
 * treated as stage actions (IN, OUT, JUMP) while the body plays "stand". Visibility is driven by
 * scale rather than by activating objects, and isHide stops the talker highlight from making a
 * hidden character visible again.
 */
using UnityEngine;
using UnityEngine.UI;
using OwlCodeExtensions;
using Spine.Unity;


public class UI_Comp_Story_Detail_Chara : MonoBehaviour
{
	public GameObject Shadow;
	public SkeletonGraphic ArtistSpine;
	public SkeletonGraphic EmoticonSpine;
	public Logic_Artist_Jump LogicJump;
	
	private bool isHide;
	
	private Vector2 DefaultPos = new Vector2(0f, 14f);
	private string PrevAnimation = string.Empty;
	private string PrevSkinName = string.Empty;
	private SkeletonDataAsset PrevSDA;

	void Awake()
	{
		// Both positions are read from the scene at startup, so the DefaultPos initializer is
		// replaced by the object's actual layout position.
		LogicJump.a_DefaultPos = this.ArtistSpine.transform.localPosition;
		DefaultPos = this.transform.localPosition;
		
		HideCharacter();
	}

	public void ShowCharacter(SkeletonDataAsset a_SDA, string a_Spine, string a_Animation, int a_Index)
	{
		isHide = false;
		
		ArtistSpine.transform.localScale = Vector3.one;
		Shadow.transform.localScale = Vector3.one;
		this.transform.localPosition = DefaultPos;
		
		ArtistSpine.skeletonDataAsset = a_SDA;
		ArtistSpine.initialSkinName = a_Spine;
		
		// Skins whose name contains "story" always loop the "story" animation. Clearing
		// PrevSkinName makes the next ordinary call rebuild the skeleton and reapply the dress
		// slots.
		if( a_Spine.Contains("story") )
		{
			ArtistSpine.startingAnimation = "story";
			ArtistSpine.startingLoop = true;
			
			ArtistSpine.Initialize(true);
			PrevSkinName = string.Empty;
			
			if( a_Animation != "stand" )
			{
				ActionCharacter(a_Animation, a_Index);
			}
		}
		else
		{
			// A listed animation takes its loop flag from the table. For example, "IN" when it is
			// not listed gives a looping "stand" plus the slide-in action.
			if( MainSystem.Instance.SpineAnimationDB.ContainsKey(a_Animation) )
			{
				ArtistSpine.startingAnimation = a_Animation;
				ArtistSpine.startingLoop = MainSystem.Instance.SpineAnimationDB[a_Animation]["loop"].ToBoolean();
			}
			else
			{
				ArtistSpine.startingAnimation = "stand";
				ArtistSpine.startingLoop = true;
				ActionCharacter(a_Animation, a_Index);
			}

			// Rebuilding resets the skeleton and reapplies every dress slot, so it is skipped when
			// neither animation, skin nor skeleton data changed.
			if( PrevAnimation != ArtistSpine.startingAnimation || PrevSkinName != a_Spine || PrevSDA != a_SDA )
			{
				PrevAnimation = ArtistSpine.startingAnimation;
				PrevSkinName = a_Spine;
				PrevSDA = a_SDA;

				ArtistSpine.Initialize(true);
				
				SpineSlotManager.Instance.SetArtistSpineAll(ArtistSpine.Skeleton);
			}
		}
	}

	/// <summary>
	/// a_Index up to 2 counts as the left side and higher indices as the right side. Names other
	/// than IN, OUT and JUMP do nothing, whatever their case.
	/// </summary>
	void ActionCharacter(string a_ActionName, int a_Index)
	{
		switch( a_ActionName.ToUpper() )
		{
		case "IN":
			{
				// IN with index 1 snaps to x = -2000, then eases back to DefaultPos.x over 0.5 s.
				// With index 3 it starts from +2000 instead.
				Vector2 tPos = DefaultPos;
				
				if( a_Index <= 2 )
				{
					tPos.x = -2000f;
				}
				else
				{
					tPos.x = 2000f;
				}
				this.transform.localPosition = tPos;
				iTween.MoveTo( this.gameObject, iTween.Hash("x", DefaultPos.x, "time", 0.5f, "easeType", "easeOutQuad", "isLocal", true) );
			}
			break;
		case "OUT":
			// OUT first snaps back to the rest position, so the exit always travels the full 1500
			// units.
			this.transform.localPosition = DefaultPos;
			
			if( a_Index <= 2 )
			{
				iTween.MoveTo( this.gameObject, iTween.Hash("x", -1500, "time", 0.5f, "easeType", "easeInQuad", "isLocal", true) );
			}
			else
			{
				iTween.MoveTo( this.gameObject, iTween.Hash("x", 1500, "time", 0.5f, "easeType", "easeInQuad", "isLocal", true) );
			}
			break;
		case "JUMP":
			LogicJump.Jump();
			break;
		}
	}

	public void HideCharacter()
	{
		isHide = true;
		
		ArtistSpine.transform.localScale = Vector3.zero;
		Shadow.transform.localScale = Vector3.zero;
	}
	
	public void SetTalker()
	{
		if( isHide )
			return;

		// Speaking characters are drawn at 0.95 scale and listeners at 0.90, a small size cue for
		// who is talking.
		ArtistSpine.transform.localScale = Vector2.one * 0.95f;
	}
	
	public void NoTalker()
	{
		if( isHide )
			return;

		ArtistSpine.transform.localScale = Vector2.one * 0.90f;
	}
	
	public void ShowEmoticon(string a_Emoticon)
	{
		EmoticonSpine.initialSkinName = "default";
		
		EmoticonSpine.startingAnimation = a_Emoticon;
		EmoticonSpine.startingLoop = true;
		
		EmoticonSpine.Initialize(true);

		// An emoticon is shown by setting its scale to 0.8, and HideEmotion hides it again with a
		// scale of zero.
		EmoticonSpine.transform.localScale = Vector2.one * 0.8f;
	}
	
	public void HideEmotion()
	{
		EmoticonSpine.transform.localScale = Vector2.zero;
	}
}
