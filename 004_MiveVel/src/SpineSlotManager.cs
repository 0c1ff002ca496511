/*
 * Turns the "spine_slot" data table into per-dress-part lists of Spine slot names, then shows or
 * hides those slots on an avatar skeleton by setting each slot's alpha. InitSlotData must run
 * before any other call. It fills SpineSlotDB, the two facing lists and AnimationName, which the
 * later methods read. SetArtistSpine is the core toggle: it sets a clothing part one way and its
 * matching skin part the other way. The SetArtistDress variants choose which parts to pass to it
 * from an artist's dress data, and ChangeDirection hides one facing's slots and shows the other's
 * while walking.
 */
using UnityEngine;
using Spine;
using Spine.Unity;
using System.Collections.Generic;
using System.Linq;
using OwlCodeExtensions;
using OwlDataAssetComponent;
using ShareUserGameDataFormat;

public class SpineSlotManager
{
    /// <summary>
    /// Slot names hidden while moving left (lst_off_LDrection) or right (lst_off_RDrection); filled
    /// from rows whose use_flip is "2" or "1" respectively.
    /// </summary>
    List<string> lst_off_LDrection;
    List<string> lst_off_RDrection;

    /// <summary>
    /// Raw rows of the "spine_slot" table keyed by row index; each row must provide the columns
    /// "slot", "part" and "use_flip".
    /// </summary>
    Dictionary<int, Dictionary<string, string>> AllSpineSlotList;
    /// <summary>
    /// Maps each dress part to the slot names it owns; a slot name can sit under more than one
    /// part, since OnePiece holds every top and bottom slot.
    /// </summary>
    public Dictionary<GlobalConsts.AvataDressTypes, List<string>> SpineSlotDB;
    /// <summary>
    /// Created by InitSlotData (through InitAnimationNameList); null until that runs.
    /// </summary>
    public Dictionary<ClientConsts.AnimationState, string> AnimationName;
    public List<GlobalConsts.AvataDressTypes> DressTypeList;

    /// <summary>
    /// Dress lists without Top and Bottom, or without OnePiece; the SetArtistDress methods pass
    /// only one of them, so OnePiece and Top/Bottom, whose slots overlap, are never both toggled in
    /// one pass.
    /// </summary>
    List<GlobalConsts.AvataDressTypes> DressTypeListNoTwopiece;
    List<GlobalConsts.AvataDressTypes> DressTypeListNoOnepiece; 

    private SpineSlotManager()
    {
        lst_off_LDrection = new List<string> ();
        lst_off_RDrection = new List<string> ();

        AllSpineSlotList = new Dictionary<int, Dictionary<string, string>> ();

        SpineSlotDB = new Dictionary<GlobalConsts.AvataDressTypes, List<string>> ();
        
        DressTypeList = new List<GlobalConsts.AvataDressTypes>
        {
            GlobalConsts.AvataDressTypes.Makeup,
            GlobalConsts.AvataDressTypes.Hat,
            GlobalConsts.AvataDressTypes.Ear,
            GlobalConsts.AvataDressTypes.Top,
            GlobalConsts.AvataDressTypes.Bottom,
            GlobalConsts.AvataDressTypes.Shoes,
            GlobalConsts.AvataDressTypes.Cape,
            GlobalConsts.AvataDressTypes.LeftHand,
            GlobalConsts.AvataDressTypes.RightHand,
            GlobalConsts.AvataDressTypes.GemStone,
            GlobalConsts.AvataDressTypes.OnePiece,
        };

        DressTypeListNoTwopiece = new List<GlobalConsts.AvataDressTypes>
        {
            GlobalConsts.AvataDressTypes.Makeup,
            GlobalConsts.AvataDressTypes.Hat,
            GlobalConsts.AvataDressTypes.Ear,
            GlobalConsts.AvataDressTypes.Shoes,
            GlobalConsts.AvataDressTypes.Cape,
            GlobalConsts.AvataDressTypes.LeftHand,
            GlobalConsts.AvataDressTypes.RightHand,
            GlobalConsts.AvataDressTypes.GemStone,
            GlobalConsts.AvataDressTypes.OnePiece,
        };

        DressTypeListNoOnepiece = new List<GlobalConsts.AvataDressTypes>
        {
            GlobalConsts.AvataDressTypes.Makeup,
            GlobalConsts.AvataDressTypes.Hat,
            GlobalConsts.AvataDressTypes.Ear,
            GlobalConsts.AvataDressTypes.Top,
            GlobalConsts.AvataDressTypes.Bottom,
            GlobalConsts.AvataDressTypes.Shoes,
            GlobalConsts.AvataDressTypes.Cape,
            GlobalConsts.AvataDressTypes.LeftHand,
            GlobalConsts.AvataDressTypes.RightHand,
            GlobalConsts.AvataDressTypes.GemStone,
        };
    }

    /// <summary>
    /// Eagerly built singleton; the constructor is private, so this is the only instance.
    /// </summary>
    private static readonly SpineSlotManager instance = new SpineSlotManager();

    public static SpineSlotManager Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// Rebuilds SpineSlotDB from the "spine_slot" table and then rebuilds AnimationName; the show
    /// and hide methods depend on both.
    /// </summary>
    public void InitSlotData ()
    {
        // Clearing first is needed because the Add calls below throw on a key that already exists
        // when this method runs again.
        SpineSlotDB.Clear ();

        AllSpineSlotList = OwlDataAssetManager.Instance.FindData ("spine_slot");

        List<string> lst_SkinTop = new List<string> ();
        List<string> lst_SkinBottom = new List<string> ();
        List<string> lst_shoes = new List<string> ();
        List<string> lst_makeup = new List<string> ();
        List<string> li_hat = new List<string> ();
        List<string> lst_ear = new List<string> ();

        List<string> li_top = new List<string> ();
        List<string> lst_bottom = new List<string> ();

        List<string> lst_cape = new List<string> ();
        List<string> lst_shoes_tmp = new List<string>();

        List<string> lst_left = new List<string> ();
        List<string> lst_right = new List<string> ();

        List<string> lst_gem = new List<string> ();

        List<string> lst_onepiece = new List<string>();


        // Rows are read by keys 0 to Count-1, so the table's row keys must run consecutively from
        // zero.
        for (int i = 0; i < AllSpineSlotList.Count; i++)
        {
            // "1" means the slot is hidden when moving right, "2" when moving left; any other
            // value leaves the slot untouched by ChangeDirection.
            if (AllSpineSlotList [i] ["use_flip"] == "1")
            {
                lst_off_RDrection.Add (AllSpineSlotList [i] ["slot"]);
            } else if (AllSpineSlotList [i] ["use_flip"] == "2")
            {
                lst_off_LDrection.Add (AllSpineSlotList [i] ["slot"]);
            }

            // Routes the slot name by its part column; a part value not listed here is ignored.
            switch(AllSpineSlotList [i] ["part"]) {
            case "skin_top":
                lst_SkinTop.Add (AllSpineSlotList [i] ["slot"]);
                break;
            case "skin_bottom":
                lst_SkinBottom.Add (AllSpineSlotList [i] ["slot"]);
                break;
            case "skin_shoes":
                lst_shoes.Add (AllSpineSlotList [i] ["slot"]);
                break;
            case "makeup":
                lst_makeup.Add (AllSpineSlotList [i] ["slot"]);
                break;
            case "hat":
                li_hat.Add (AllSpineSlotList [i] ["slot"]);
                break;
            case "ear":
                lst_ear.Add (AllSpineSlotList [i] ["slot"]);
                break;
            // Top and bottom slots are also collected into the OnePiece list, so a one-piece
            // outfit covers the same slots as Top plus Bottom.
            case "top":
                li_top.Add (AllSpineSlotList [i] ["slot"]);
                lst_onepiece.Add (AllSpineSlotList [i] ["slot"]);
                break;
            case "bottom":
                lst_bottom.Add (AllSpineSlotList [i] ["slot"]);
                lst_onepiece.Add (AllSpineSlotList [i] ["slot"]);
                break;
            case "cape":
                lst_cape.Add (AllSpineSlotList [i] ["slot"]);
                break;
            case "shoes":
                lst_shoes_tmp.Add (AllSpineSlotList [i] ["slot"]);
                break;
            case "left":
                lst_left.Add (AllSpineSlotList [i] ["slot"]);
                break;
            case "right":
                lst_right.Add (AllSpineSlotList [i] ["slot"]);
                break;
            case "gem":
                lst_gem.Add (AllSpineSlotList [i] ["slot"]);
                break;
            }
        }

        // Every one of these fourteen parts gets an entry, possibly an empty list, so later
        // lookups by any of them do not throw.
        SpineSlotDB.Add (GlobalConsts.AvataDressTypes.SkinTop, lst_SkinTop);
        SpineSlotDB.Add (GlobalConsts.AvataDressTypes.SkinBottom, lst_SkinBottom);
        SpineSlotDB.Add (GlobalConsts.AvataDressTypes.SkinShose, lst_shoes);
        SpineSlotDB.Add (GlobalConsts.AvataDressTypes.Makeup, lst_makeup);
        SpineSlotDB.Add (GlobalConsts.AvataDressTypes.Hat, li_hat);
        SpineSlotDB.Add (GlobalConsts.AvataDressTypes.Top, li_top);
        SpineSlotDB.Add (GlobalConsts.AvataDressTypes.Bottom, lst_bottom);
        SpineSlotDB.Add (GlobalConsts.AvataDressTypes.Shoes, lst_shoes_tmp);
        SpineSlotDB.Add (GlobalConsts.AvataDressTypes.Ear, lst_ear);
        SpineSlotDB.Add (GlobalConsts.AvataDressTypes.Cape, lst_cape);
        SpineSlotDB.Add (GlobalConsts.AvataDressTypes.LeftHand, lst_left);
        SpineSlotDB.Add (GlobalConsts.AvataDressTypes.RightHand, lst_right);
        SpineSlotDB.Add (GlobalConsts.AvataDressTypes.GemStone, lst_gem);
        SpineSlotDB.Add (GlobalConsts.AvataDressTypes.OnePiece, lst_onepiece);

        InitAnimationNameList ();
    }

    /// <summary>
    /// Maps each animation state to a clip name taken from the ArtistAnimationName member name via
    /// ToString; Add throws if the same state is added twice.
    /// </summary>
    void InitAnimationNameList ()
    {
        AnimationName = new Dictionary<ClientConsts.AnimationState, string> ();

        AnimationName.Add (ClientConsts.AnimationState.StandBy, ClientConsts.ArtistAnimationName.stand.ToString ());
        AnimationName.Add (ClientConsts.AnimationState.MoveLeft, ClientConsts.ArtistAnimationName.walk.ToString ());
        // Both walking states use the one walk clip; left and right differ only through the slot
        // visibility set by ChangeDirection.
        AnimationName.Add (ClientConsts.AnimationState.MoveRight, ClientConsts.ArtistAnimationName.walk.ToString ());
        AnimationName.Add (ClientConsts.AnimationState.SitDown, ClientConsts.ArtistAnimationName.sit_sitdown.ToString ());
        AnimationName.Add (ClientConsts.AnimationState.Sit, ClientConsts.ArtistAnimationName.sit_sit.ToString ());
        AnimationName.Add (ClientConsts.AnimationState.StandUp, ClientConsts.ArtistAnimationName.sit_standup.ToString ());
        AnimationName.Add (ClientConsts.AnimationState.Hi, ClientConsts.ArtistAnimationName.hi.ToString ());
        AnimationName.Add (ClientConsts.AnimationState.BowingStart, ClientConsts.ArtistAnimationName.bowing_start.ToString ());
        AnimationName.Add (ClientConsts.AnimationState.Bowing, ClientConsts.ArtistAnimationName.bowing.ToString ());
        AnimationName.Add (ClientConsts.AnimationState.BowingEnd, ClientConsts.ArtistAnimationName.bowing_end.ToString ());
        AnimationName.Add (ClientConsts.AnimationState.PickUp, ClientConsts.ArtistAnimationName.put_up.ToString ());
        AnimationName.Add (ClientConsts.AnimationState.Wink, ClientConsts.ArtistAnimationName.wink.ToString ());
        AnimationName.Add (ClientConsts.AnimationState.Dance, ClientConsts.ArtistAnimationName.dance_1.ToString ());
        AnimationName.Add (ClientConsts.AnimationState.Emoticon, ClientConsts.ArtistAnimationName.emoticon_1.ToString ());
    }

    /// <summary>
    /// For MoveLeft, sets alpha 0 on the left-hidden slots and 1 on the right-hidden ones;
    /// MoveRight does the reverse, and any other state changes nothing. Each listed name must be
    /// found in the skeleton, because the FindSlot result is used directly.
    /// </summary>
    public void ChangeDirection (SkeletonGraphic arg_Renderer, ClientConsts.AnimationState arg_State)
    {
        if (arg_State == ClientConsts.AnimationState.MoveLeft)
        {
            for (int i = 0; i < lst_off_LDrection.Count; ++i)
            {
                arg_Renderer.Skeleton.FindSlot (lst_off_LDrection [i]).a = 0.0f;
            }

            for (int i = 0; i < lst_off_RDrection.Count; ++i)
            {
                arg_Renderer.Skeleton.FindSlot (lst_off_RDrection [i]).a = 1.0f;
            }
        } else if (arg_State == ClientConsts.AnimationState.MoveRight)
        {
            for (int i = 0; i < lst_off_LDrection.Count; ++i)
            {
                arg_Renderer.Skeleton.FindSlot (lst_off_LDrection [i]).a = 1.0f;
            }

            for (int i = 0; i < lst_off_RDrection.Count; ++i)
            {
                arg_Renderer.Skeleton.FindSlot (lst_off_RDrection [i]).a = 0.0f;
            }
        }
    }

    /// <summary>
    /// Same logic as the SkeletonGraphic overload, applied to a SkeletonAnimation renderer.
    /// </summary>
    public void ChangeDirection (SkeletonAnimation arg_Renderer, ClientConsts.AnimationState arg_State)
    {
        if (arg_State == ClientConsts.AnimationState.MoveLeft)
        {
            for (int i = 0; i < lst_off_LDrection.Count; ++i)
            {
                arg_Renderer.Skeleton.FindSlot (lst_off_LDrection [i]).a = 0.0f;
            }

            for (int i = 0; i < lst_off_RDrection.Count; ++i)
            {
                arg_Renderer.Skeleton.FindSlot (lst_off_RDrection [i]).a = 1.0f;
            }
        } else if (arg_State == ClientConsts.AnimationState.MoveRight)
        {
            for (int i = 0; i < lst_off_LDrection.Count; ++i)
            {
                arg_Renderer.Skeleton.FindSlot (lst_off_LDrection [i]).a = 1.0f;
            }

            for (int i = 0; i < lst_off_RDrection.Count; ++i)
            {
                arg_Renderer.Skeleton.FindSlot (lst_off_RDrection [i]).a = 0.0f;
            }
        }
    }

    /// <summary>
    /// Makes one named slot fully visible or fully invisible; the name must exist in the skeleton.
    /// </summary>
    public void DirectionRight (SkeletonAnimation arg_Renderer, string arg_SlotName, bool isShow)
    {
        if (isShow) {
            arg_Renderer.Skeleton.FindSlot (arg_SlotName).a = 1.0f;
        } else {
            arg_Renderer.Skeleton.FindSlot (arg_SlotName).a = 0.0f;
        }
    }

    /// <summary>
    /// Shows only one part's slots. For example, with Hat every slot whose name is in the Hat list
    /// gets alpha 1, and every other slot, skin included, gets alpha 0.
    /// </summary>
    public void ShowOnlyParts (Skeleton arg_Renderer, GlobalConsts.AvataDressTypes arg_Parts)
    {
        foreach (Slot arg_slot in arg_Renderer.Slots)
        {
            // SpineSlotDB must already hold arg_Parts, so InitSlotData has to have run.
            if (SpineSlotDB [arg_Parts].Contains (arg_slot.Data.Name))
            {
                arg_slot.a = 1.0f;
            } else
            {
                arg_slot.a = 0.0f;
            }
        }
    }

    /// <summary>
    /// Sets alpha on each slot of one part. The "9_clippingMask" slot is handled instead by
    /// removing its attachment, and only when hiding; showing the part leaves that slot as it is.
    /// </summary>
    void SpineSlotOnOff (Skeleton skeleton, GlobalConsts.AvataDressTypes arg_Parts, bool isShow)
    {
        for (int i = 0; i < SpineSlotDB[arg_Parts].Count; ++i)
        {
            Slot slot = skeleton.FindSlot(SpineSlotDB [arg_Parts] [i]);

            if (SpineSlotDB [arg_Parts] [i] == "9_clippingMask") {
                if (isShow == false) {
                    slot.Attachment = null;
                }
            } else {
                if (isShow) {
                    slot.a = 1.0f;
                } else {
                    slot.a = 0.0f;
                }  
            }
        }
    }

    /// <summary>
    /// Toggles a clothing part and the skin under it in opposite directions. For example,
    /// SetArtistSpine(skeleton, Top, true) gives the top slots alpha 1 and the SkinTop slots alpha
    /// 0, while false hides the top and shows SkinTop. OnePiece flips both SkinTop and SkinBottom,
    /// and other parts have no skin counterpart.
    /// </summary>
    public void SetArtistSpine (Skeleton skeleton, GlobalConsts.AvataDressTypes arg_Parts, bool isShow)
    {
        SpineSlotOnOff (skeleton, arg_Parts, isShow);

        if (arg_Parts == GlobalConsts.AvataDressTypes.Top) {
            SpineSlotOnOff (skeleton, GlobalConsts.AvataDressTypes.SkinTop, !isShow);
        } else if (arg_Parts == GlobalConsts.AvataDressTypes.Bottom) {
            SpineSlotOnOff (skeleton, GlobalConsts.AvataDressTypes.SkinBottom, !isShow);
        } else if (arg_Parts == GlobalConsts.AvataDressTypes.Shoes) {
            SpineSlotOnOff (skeleton, GlobalConsts.AvataDressTypes.SkinShose, !isShow);
        } else if (arg_Parts == GlobalConsts.AvataDressTypes.OnePiece) {
            SpineSlotOnOff (skeleton, GlobalConsts.AvataDressTypes.SkinTop, !isShow);
            SpineSlotOnOff (skeleton, GlobalConsts.AvataDressTypes.SkinBottom, !isShow);
        }
    }

    /// <summary>
    /// Walks DressTypeList in order; it holds Top, Bottom and OnePiece together, and OnePiece is
    /// last, so its setting is applied last to the slots it shares. With the default true, all
    /// clothing shows and SkinTop, SkinBottom and SkinShose are hidden.
    /// </summary>
    public void SetArtistSpineAll(Skeleton arg_Renderer, bool isShow = true)
    {
        for (int i = 0; i < DressTypeList.Count; i++) {
            SetArtistSpine (arg_Renderer, DressTypeList [i], isShow);
        }
    }

    /// <summary>
    /// Dresses the skeleton from the artist's entry in MainSystem.ArtistDB, whose keys are
    /// dress-part names and whose values are integers checked against the Costume bool data. A part
    /// with a key is shown only if its value is enabled there, and a part without a key is hidden.
    /// Only Top or OnePiece writes Result, and each chosen list holds just one of them. So the
    /// return value tells whether that piece is shown; for example, no Top key gives false.
    /// </summary>
    public bool SetArtistDress (Skeleton arg_Renderer, string ArtistID)
    {
        bool Result = true;
        List<GlobalConsts.AvataDressTypes> lst_dress = new List<GlobalConsts.AvataDressTypes> ();

        // An OnePiece key selects the list without Top and Bottom; otherwise OnePiece is skipped,
        // so the shared slots are set by only one of them.
        if (MainSystem.Instance.ArtistDB [ArtistID].ContainsKey (GlobalConsts.AvataDressTypes.OnePiece.ToString ())) {
            lst_dress = DressTypeListNoTwopiece;
        } else {
            lst_dress = DressTypeListNoOnepiece;
        }

        for (int i = 0; i < lst_dress.Count; ++i) {
            if (MainSystem.Instance.ArtistDB [ArtistID].ContainsKey (lst_dress [i].ToString ())) {
                SetArtistSpine (arg_Renderer, lst_dress [i], MainSystem.Instance.DataList_BoolType [ClientConsts.GameData.Costume].IsEnable (MainSystem.Instance.ArtistDB [ArtistID] [lst_dress [i].ToString ()].ToInt ()));

                if (lst_dress [i] == GlobalConsts.AvataDressTypes.Top || lst_dress [i] == GlobalConsts.AvataDressTypes.OnePiece) {
                    Result = MainSystem.Instance.DataList_BoolType [ClientConsts.GameData.Costume].IsEnable (MainSystem.Instance.ArtistDB [ArtistID] [lst_dress [i].ToString ()].ToInt ());
                }
            } else {
                SetArtistSpine (arg_Renderer, lst_dress [i], false);

                if (lst_dress [i] == GlobalConsts.AvataDressTypes.Top || lst_dress [i] == GlobalConsts.AvataDressTypes.OnePiece) {
                    Result = false;
                }
            }
        }

        return Result;
    }

    /// <summary>
    /// Uses the same part selection as SetArtistDress. It shows every part the artist has a key for
    /// without checking the Costume data, and hides the rest.
    /// </summary>
    public void SetArtistAllDressPartsEnable (Skeleton arg_Renderer, string ArtistID)
    {
        List<GlobalConsts.AvataDressTypes> DressParts = new List<GlobalConsts.AvataDressTypes>();

        if (MainSystem.Instance.ArtistDB [ArtistID].ContainsKey (GlobalConsts.AvataDressTypes.OnePiece.ToString ())) {
            DressParts = DressTypeListNoTwopiece;
        } else {
            DressParts = DressTypeListNoOnepiece;
        }

        for (int i = 0; i < DressParts.Count; ++i) {
            if (MainSystem.Instance.ArtistDB [ArtistID].ContainsKey (DressParts [i].ToString ())) {
                SetArtistSpine (arg_Renderer, DressParts [i], true);

            } else {
                SetArtistSpine (arg_Renderer, DressParts [i], false);
            }
        }
    }
        
    /// <summary>
    /// Same flow as the ID-based SetArtistDress, with each part's visibility read from
    /// ArtistData.IsEnable. When OnePiece is enabled the result is true; otherwise it is whether
    /// Top is enabled.
    /// </summary>
    public bool SetArtistDress (Skeleton arg_Renderer, AvataDressEnableStore ArtistData)
    {
        bool Result = true;
        List<GlobalConsts.AvataDressTypes> lst_dress = new List<GlobalConsts.AvataDressTypes> ();

        if (ArtistData.IsEnable (GlobalConsts.AvataDressTypes.OnePiece)) {
            lst_dress = DressTypeListNoTwopiece;
        } else {
            lst_dress = DressTypeListNoOnepiece;
        }

        for (int i = 0; i < lst_dress.Count; ++i)
        {
            SetArtistSpine (arg_Renderer, lst_dress [i], ArtistData.IsEnable (lst_dress [i]));

            if (lst_dress [i] == GlobalConsts.AvataDressTypes.Top || lst_dress [i] == GlobalConsts.AvataDressTypes.OnePiece) {
                Result = ArtistData.IsEnable (lst_dress [i]);
            }
        }

        return Result;
    }
}
