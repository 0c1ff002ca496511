// The game's own ClientConsts namespace (missing from the sources): the client-side enums, written
// from their callers. Members are the ones the scripts use. Values are given only where the code
// casts them to numbers; the rest keep declaration order.
namespace ClientConsts
{
    public enum AnimationState
    {
        StandBy, MoveLeft, MoveRight, SitDown, Sit, StandUp, Hi, BowingStart, Bowing, BowingEnd,
        PickUp, Wink, Dance, Emoticon,
    }

    /// <summary>Spine animation names, used through ToString().</summary>
    public enum ArtistAnimationName
    {
        stand, walk, sit_sitdown, sit_sit, sit_standup, hi, bowing_start, bowing, bowing_end,
        put_up, wink, dance_1, emoticon_1,
    }

    public enum ArtistInfoType { ArtistInfo, SeedInven, PlantSeed }

    public enum ArtistListType { DogamOnly, InvenOnly, ShopOnly }

    public enum BottomUIType { Public, Garden, Friend, FriendFind, Town, TownFriend }

    public enum CollectionBook { None, Artist, Illust, Story, Furniture }

    /// <summary>Play: a concert is running (GetRunningExplore result 0); Standby: none (548).</summary>
    public enum ConcertState { Standby, Play, Short, Error }

    /// <summary>The answer of the confirm and input dialogs.</summary>
    public enum Confirm { Confirm, Cancel }

    public enum CoolTimeType
    {
        Concert, MeteorReset, InteriorItem, Cheerup, DailyLogin, DailyLimitLogin, UnityAds, Achievement,
    }

    public enum CountType { UnityAds }

    /// <summary>Sent as UserFlowerpotData.DisplayType (short). Ground (0) shows the purple flower set.</summary>
    public enum DisplayType { Ground = 0, Talk = 1 }

    public enum FacebookData { Token }

    public enum FacebookResult { LoginSuccess, LoginFail }

    /// <summary>Compared with UserFlowerpotData.DisplayType; 0 uses FlowerSprite (purple), others the yellow set.</summary>
    public enum FlowerColorType { Purple = 0, Yellow = 1 }

    public enum FriendCount { Count, MaxCount, CountPerPage }

    public enum GPGSData { ID, Name, Token }

    public enum GameCenterData { ID, Name, PublicKeyURL, Signature, Salt, Timestamp }

    public enum GameData
    {
        Artist, ArtistMix, Costume, Illust, IllustReward, Seed, Items, Interior, Concert,
        CollectionFurniture, CollectionReward, StoreBuyList,
    }

    public enum GameScene { Garden, Menu }

    public enum HarvestResult
    {
        PotSlotID, ArtistID, ArtistFullName, ArtistIcon, ArtistAsset, ArtistAssetVoice, ArtistSpineSkin,
        ArtistGem, New, Coin, Exp, CostumeID, CostumeName, CostumeType, GetItemID, GetItemCount,
    }

    public enum InteriorCategory { Normal, Deco, Special, SetItem }

    /// <summary>Interior table "type" values, compared through ToString().</summary>
    public enum InteriorItemTypes { Ceiling }

    public enum InteriorType { Background, Floor, Foreground }

    /// <summary>Item ids the client names. FriendPresent is GlobalConsts.FRIEND_PRESENT_ITEM_ID.</summary>
    public enum ItemIDCommon { FriendPresent = GlobalConsts.FRIEND_PRESENT_ITEM_ID }

    /// <summary>Item ids of the item table used by name (the watering can).</summary>
    public enum ItemProcName { WaterCan = 2 }

    /// <summary>Serialized in UI_Comp_Menu.MenuName; the order is the inspector's.</summary>
    public enum Menu
    {
        Account, CollectionArtist, CollectionIllust, CollectionStory, CollectionFurniture, Help, Mail,
        Notice, Option, Reward, Store, Bag, RecommendUser, Event,
    }

    /// <summary>Serialized in SystemConfig.Test_Mode; 0 is the normal (service) mode.</summary>
    public enum Mode { Service = 0, Test = 1 }

    public enum NoticeData { No, Type, TextOrImageFile, Link, ButtonText }

    public enum PlayerData { UUID, UserKey, SVKey, Nick, Comment, AvataIcon, LeaderID, IllustID, Equip1, Equip2, Equip3 }

    public enum PlayerInfo { Lv, Exp, Coin, Cash, Count1, Count2 }

    public enum ProbInfoType { InteriorShop }

    public enum PushType { Concert, Meteor, InteriorItem }

    public enum Reward { coin, star }

    public enum RewardItem { Type, ID, Count }

    /// <summary>Sound effect names, passed to SoundSystem.PlaySE through ToString().</summary>
    public enum SE { SE_Touch, SE_Alert, SE_WindowOpen, SE_Delivery, SE_DailyLove, SE_Candy }

    /// <summary>Scene names, used through ToString().</summary>
    public enum Scene { Title, Update, Game, Town, TownArtistSetting, Friend, Collection, Concert, Reset }

    public enum ServerState { Check_ServerState, Download_NewVersion, isSuccess }

    public enum ServerURL { Resource, Assetbundle, Notice, Public }

    public enum SoundChanel { MainBGM, SubBGM, PublicSE, SubSE, Voice }

    /// <summary>
    /// Store tab; the value is the index into UI_Comp_Store.StoreItemList (display_category 0-3).
    /// </summary>
    public enum StoreType { SPECIAL_EVENT = 0, STORE_FLOWER = 1, Coin = 2, POINT_SHOP = 3 }

    public enum TalkType { Start, Concert, Finish }

    public enum TermsType { TermsOfService, TermsOfPrivacy }

    /// <summary>MyInfo: the player's own top bar; FriendInfo: a friend's; HideAll: none.</summary>
    public enum TopUIType { MyInfo, FriendInfo, HideAll }

    /// <summary>Index into MainSystem.TutorialComplete; 0 is the first (garden) tutorial.</summary>
    public enum TUTORIAL_TYPE { EX_ARTIST = 0 }

    public enum UpdateData { Energy }
}
