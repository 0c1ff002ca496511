using OwlLibForUnity.Encript;
using System;

/// <summary>
/// Constants and enums used by the packet code and the user game data format in this project. Enum
/// members below are numeric ids. Renumbering one changes what an already stored or sent number
/// means.
/// </summary>
public static class GlobalConsts
{
	public const int DEFAULT_HTTP_REQUEST_RETRY_COUNT_WITH_CLIENT = 2;
	public readonly static TimeSpan DEFAULT_HTTP_REQUEST_TIMEOUT_WITH_CLINET = TimeSpan.FromSeconds( 10);

    public const int CURRENT_LOGIC_VERSION = 1;
    public static char encriptKey = 'K';
    public static readonly string encripy_string = "<ENCRYPTION_STRING_PLACEHOLDER>";

    /// <summary>
    /// The value below is a compile-time constant, so using it before its declaration is fine. 9 *
    /// 3600 gives 32400 seconds, an offset of 9 hours ahead of UTC.
    /// </summary>
    public static readonly TimeSpan TIME_ZONE_INTERVAL_FROM_UTC = TimeSpan.FromSeconds(TIME_ZONE_INTERVAL_SECOND_FROM_UTC);
    public const int TIME_ZONE_INTERVAL_SECOND_FROM_UTC = 9 * 3600;

    public const int MAX_NICK_LENGHT = 16;

    public const int LIMIT_RECOMMEND_MANDRAKE_COUNT = 20;

    public const int MAX_USER_MAIL_COUNT = 50;
    public const int MAIL_PAGE_PER_COUNT = 10;
	
	public const int MAX_EXPLORE_AVATA_SLOT_COUNT = 9;

    public const int LIMIT_FLOWERPOT_BUY_COIN_ID     = 10;

    public const int MAX_FLOWER_COUNT = 20;

    public const int MAX_COUPON_SERIAL_LENGTH = 40;

    public const int LIMIT_ACQUIRE_CURRENCY_STAR_FOR_ITEM = 1000;
    public const int LIMIT_ACQUIRE_CURRENCY_MONEY_FOR_ITEM = 10000;
    
    public const int FRIEND_PRESENT_ITEM_ID = 1;
    
    public const int MAX_ACCOUNT_ID_LENGTH = 100;
    public const int MIN_ACCOUNT_ID_LENGTH = 4;

    public const int MAX_PUSH_TOKEN_LENGHT = 250;

    public const int MAX_COMMENT_LENGHT = 120;
	
	/// <summary>
	/// 3600 * 20 is 72000 seconds, so this limit spans 20 hours.
	/// </summary>
	public const int PRESENT_LIMIT_TIMEPERSECOND = 3600 * 20;

    /// <summary>
    /// Measured in hours, unlike the seconds-based limit above. 12d is half a day.
    /// </summary>
    public const double REMOVE_FRIEND_LIMIT_TIMEPERHOUR = 12d;

    public const int MAX_ILLUST_ID = 600;
    public const int MAX_SEED_UNCONSUMABLE_ID = 600;
    public const int MAX_SEED_UNCONSUMABLE_COUNT = 1;
    public const int MAX_TALK_COLLECTION_ID = 3600;

    public const int MAX_INVENTORY_ITEM_ID = 600;
    public const int MAX_INVENTORY_ITEM_COUNT = 9999;

    public const int MAX_LIMITED_EXPLORE_ID = 600;
    public const int MAX_UNLIMITED_EXPLORE_ID = 10000;

    public const int MAX_MANDRAKE_NORMAL_ID = 600;
    public const int MAX_MANDRAKE_RARE_ID = 0;
    public const int MAX_MANDRAKE_COMPOSITE_ID = 300;

    public const int MAX_COLLECT_QUEST_ID = 1200;
    
    public const int MAX_MATEOR_SLOT = 10;

    /// <summary>
    /// When a size here is passed as the chunkSize of LinearDataStorageWithEnable, it is the number
    /// of ids packed into one long of a chunk list. It must stay between 1 and 64. A value of 60
    /// leaves bits 60 to 63 of each chunk unused.
    /// </summary>
    public const int CHUNK_SIZE_COMPLETE_COLLECT_REWARD_BLOCK = 60;
    public const int CHUNK_SIZE_REWARDSYSTEM_ACQUIRE_BLOCK = 60;
    public const int CHUNK_SIZE_BADGE_INVENTORY_ACQUIRE_BLOCK = 60;
    public const int CHUNK_SIZE_SHOP_PRODUCT_BUY_RECORD_BLOCK = 60;

    public const int CHUNK_SIZE_TALK_COLLECTION_BLOCK = 60;
    public const int CHUNK_SIZE_ITEM_COLLECTION_BLOCK = 60;
    public const int CHUNK_SIZE_COLLECT_QUEST_BLOCK = 60;
    public const int CHUNK_SIZE_EXPLORE_COMPLETE_BLOCK = 60;
    public const int CHUNK_SIZE_MANDRAKE_COMPOSITE_BLOCK = 60;
    public const int CHUNK_SIZE_INTERIOR_INVENTORY_BLOCK = 60;
    public const int CHUNK_SIZE_ILLUST_REWARD_RECORD_BLOCK = 60;
    public const int CHUNK_SIZE_SEED_BOOK__BLOCK = 60;

    /// <summary>
    /// 클라이언트 기반 모든 Aes Encript에 사용되는 키
    /// FOM의 Sm_Share 에서 사용되는  GlobalConsts.DEFAULT_AES_ENCRIPT_KEY 와 두 값은 동일합니다.
    /// </summary>
    public const string DEFAULT_AES_ENCRIPT_KEY = "<AES_KEY_PLACEHOLDER>";
    /// <summary>
    /// 클라이언트 기반 모든 Aes Encript에 사용되는 솔트
    /// FOM의 Sm_Share 에서 사용되는  GlobalConsts.DEFAULT_AES_ENCRIPT_SALT 와 두 값은 동일합니다.
    /// </summary>
    public const string DEFAULT_AES_ENCRIPT_SALT = "<AES_SALT_PLACEHOLDER>";
    /// <summary>
    /// 클라이언트 기반 모든 Aes Encript에 사용되는 키와 솔트를
    /// 관리하는 AESKey 객체입니다.
    /// </summary>
    public readonly static AESKey DEFAULT_AESKEY = new AESKey(DEFAULT_AES_ENCRIPT_KEY, DEFAULT_AES_ENCRIPT_SALT);

    public class DataStorageLabel
    {
        public const string MANDRAKE_NORMAL = "MANDRAKE_NORMAL";
        public const string MANDRAKE_COMPOSITE = "MANDRAKE_COMPOSITE";
        public const string INVENTORY = "INVENTORY";
        public const string ILLUST = "ILLUST";
        public const string SEED_UNCONSUMABLE_INVENTORY_COMPOSITE = "SEED_UNCONSUMABLE_INVENTORY_COMPOSITE";
        public const string EXPLORE_COMPLETE = "EXPLORE_COMPLETE";
        public const string TALK_COLLECION = "TALK_COLLECION";
        public const string ITEM_COLLECION = "ITEM_COLLECION";
        public const string SHOP_PRODUCT_BUY_RECORD = "SHOP_PRODUCT_BUY_RECORD";
        public const string BADGE_INVENTORY = "BADGE_INVENTORY";
        public const string REWARD_RECORD = "REWARD_RECORD";
        public const string COMPLETE_COLLECTION_QUEST = "COMPLETE_COLLECTION_QUEST";
        public const string INTERIOR_INVENTORY = "INTERIOR_INVENTORY";
        public const string ILLUST_REWARD_RECORD = "ILLUST_REWARD_RECORD";
        public const string SEED_BOOK = "SEED_BOOK";
    }

    public static class ClientShareEncriptKeys
    {
        /// <summary>
        /// Each get builds a new array. A caller that writes into the array it received cannot
        /// change the key handed to later callers.
        /// </summary>
        private static byte[] PACKET_ENCRIPT_XOR_KEY_LIST_1
        {
            get
            {
                return new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            }
        }

        private static byte[] PACKET_ENCRIPT_XOR_KEY_LIST_2
        {
            get
            {
                return new byte[] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            }
        }

        /// <summary>
        /// Sending and receiving use separate lists. Each direction can be undone only with the
        /// list it was encoded with, so the two properties must not be swapped on one side alone.
        /// </summary>
        public static byte[] PACKET_ENCRIPT_XOR_TO_SERVER_KEY_LIST
        {
            get
            {
                return PACKET_ENCRIPT_XOR_KEY_LIST_1;
            }
        }

        public static byte[] PACKET_DECRIPT_XOR_TO_CLIENT_KEY_LIST
        {
            get
            {
                return PACKET_ENCRIPT_XOR_KEY_LIST_2;
            }
        }
    }

	/// <summary>
	/// Values after NONE are implicit: HARVEST_COUNT is 1 and CNT ends at 7, one past the last
	/// type. New types go just before CNT, because inserting one earlier shifts every later value.
	/// </summary>
	public enum AcheivementTypes : int
	{
        NONE = 0,
		HARVEST_COUNT,
		PLANT_BY_METEOR_COUNT,
		EXPLORE_COMPLETE_COUNT,
		SEND_PRESENT_TO_FRIEND_COUNT,
		USE_ITEM_WITH_FLOWER_REDUCE_TIME_COUNT,
		USE_RANDOM_EXPLORE_DECREASE_TIME_COUNT,
		CNT
	}
    public enum EventLimitType : short
    {
        None = 0,
        LoginAccumulateDay = 1,
        Level = 2,
        LoginAccumulateDayAndLevel = 3,
    }
    public enum UserStatisticsGroups : int
    {
        NONE = 0,
        PAYMENT_USER = 1,
        PAYMENT_USER_IN_1_DAY = 2,
        PAYMENT_USER_IN_2_DAY = 3,

        AD_USER = 21,
        AD_USER_IN_1_DAY = 22,

        FREE_USER = 31,
    }
    public enum SeedTypes : int
    {
        NONE = 0,
        SEED_DFAULT = 1,    //파종시 아이템을 소모하지 않는 기본 씨앗
        SEED_CONSUMABLE = 2,    //파종시 아이템을 소모하는 씨앗
        SEED_UNCONSUMABLE = 3
    }

    /// <summary>
    /// 파종타입
    /// </summary>
    public enum PlantTypes : short
    {
        None = 0,
        Meteor = 1,     //유성에 파종 *
        SeedInventory = 2,  //씨앗아이템 벨트별 파종 *
    }

    public enum DeviceTypes : int
    {
        Unknown = 0,
        IOS = 1,
        ANDROID = 2
    }
    public enum MarketTypes : int
    {
        None = 0,
        Apple = 1,
        Google = 2,
        TStore = 3,
        NStore = 4,
        Rakuten = 5,
        OneStore = 6
    }

    /// <summary>
    /// 언어 타입
    /// </summary>
    public enum LanguageCodeTypes : int
    {
        DEFAULT = 0,
        KOREAN = 1,
        ENGLISH = 2,
        JAPANESE = 3,
    }

    public enum AcccountLinkBenderType : int
    {
        NONE = 0,
        SYDEREX_LOGIN_TICKET = 1,
        FACEBOOK = 2,
        GOOGLE_PLAY = 3,
        APPLE_GAME_CENTER = 4,
    }

    /// <summary>
    /// 아아템의 부드러운 교환을 지원하는 통화 타입들
    /// </summary>
    public enum CurrencyTypes : int
    {
        COIN = 1,       //코인
        CASH = 2,		//캐시	
        HEART = 8,      //인연의 하트

        REAL_MONEY = 10,	//과금으로 지불하는 가격 표시단위
    }

    /// <summary>
    /// 인터버 리젠 타입
    /// </summary>
    public enum IntervalRegenTypes : int
    {
        RANDOM_TIME_REWARD_1 = 1, //무작위 수확물 리젠 1타입
        RANDOM_TIME_REWARD_2 = 2, //무작위 수확물 리젠 2타입

        EVENT_BOX_REGEN = 3, //이벤트 상자

        RANDOM_EXPLORE_DECREASE_TIME = 4, //모험시간 감소 아이템 ID
        RANDOM_INTERIOR_ITEM = 5, //무작위 완제품(Interior) 획득
    }
    
    /// <summary>
    /// 아이템 통합 카테고리
    /// </summary>
    public enum ItemTypes : Int16
    {
        /// <summary>
        /// Leading zeros are only padding. C# has no octal literals, so 0010 is 10 and 0101 is 101,
        /// all well within Int16.
        /// </summary>
        NONE                       = 0000,  //소모
        CURRENCY                   = 0001,  //재화
        INVENTORY                  = 0002,  //인벤토리
        MANDRAKE_NORMAL            = 0003,  //노말만드라고라
        MANDRAKE_COMPOSITE         = 0005,  //혼합만드라고라
        EXPLORE                    = 0007,  //모험
        BADGE                      = 0008,  //뱃지
        ILLUST                     = 0009,  //일러스트
        SEED_INVENTORY_UNCONSUMABLE = 0010,//씨앗 인벤토리(소비 안되는 소비)
        TALK_COLLECTION            = 0011, //만드라고라의 대화
        INTERIOR                   = 0012, //장식품  

        EVENTSYSTEM				    = 0101, //이벤트
        FLOWER						= 0102, //꽃
        FLOWER_TIME					= 0104, //한시간에 받을 수 있는 꽃
        COUPON                      = 0106, //쿠폰
        REWARDSYSTEM                = 0107, //보상
        TREASURE_HUNT               = 0108, //보물찾기
        COLLECT_QUEST               = 0109, //모음 보상
        LOGINREWARD                 = 0110, //로그인 보상
        UNITY_ADS_REWARD            = 0111, //UnityAds 보상

        SHOP_PRODUCT                = 0112, //유료상품

        LOGIN_INTERVAL              = 0113, //로긴 시간
        SYSTEM_LOG                  = 0114, //시스템 로그
        LIMIT_SYSTEM                = 0115, //제한처리
        FLOWER_SEED                 = 0116, //씨앗원소
        METEOR                      = 0117, //유성
        CHARACTER_LEVEL             = 0118, //사용자 레벨
        CHARACTER_EXP               = 0119, //사용자 경험치   
        INTERVAL_REGEN              = 0120, //인터벌 재생 아이템 유형들

        EXPLORE_AVATA               = 0121, //무한 모험의 아바타

        ACHIEVEMENT_DAILY           = 0122, //일일 달성 업적
        ACHIEVEMENT_TOTAL           = 0123, //전체 달성 업적
        
        TOWN_AVATA_SLOT             = 0124, //마을 아바타 슬롯
        ILLUST_REWARD_RECORD        = 0125, //일러스트 보상 로그

        TOWN_OBJECT_SLOT            = 0126, //마을의 오브젝트 슬롯
    }

    /// <summary>
    /// 만드라고라 타입
    /// </summary>
    public enum MandrakeTypes : int
    {
        /// <summary>
        /// Values are implicit: NONE 0, MANDRAKE_NORMAL 1, MANDRAKE_RARE 2, MANDRAKE_COMPOSITE 3.
        /// </summary>
        NONE,
        MANDRAKE_NORMAL,        // 노말 만드라고라
        MANDRAKE_RARE,          // 레어 만드라고라
        MANDRAKE_COMPOSITE,     // 혼합 만드라고라
    }

    /// <summary>
    /// 안경을 장착할 수 있는 슬롯.
    /// </summary>
    public enum BadgeSlotNumber : int
    {
        BadgeSlot1 = 1,
        BadgeSlot2 = 2,
        BadgeSlot3 = 3,
    }

    public enum RewardRecordType : int
    {
        //2 - 만타입 노멀 / 3 - 만타입 레어 / 4 - 만타입 혼합
        TwitterShareMandrakeNormal = 2,
        TwitterShareMandrakeRare = 3,
        TwitterShareMandrakeMix = 4,
    }
    /// <summary>
    /// 쿨타임 상세 타입
    /// </summary>
    public enum ChangeCoolTimeKeyCategoryType : int
    {
        /// <summary>
        /// Values are explicit, so declaring 4 before 1, 2 and 3 does not change any number.
        /// </summary>
        DEFFERENT_CURRENT_ITEM_ID = 4,
            
        ITEM_ID = 1,//아이템의 Id를 비교하여 최대 값으로 쿨타임 변경
        EXPIRE_TIME = 2,//쿨타임 만료시간을 비교하여 최대 값으로 변경
        ITEM_ID_ONLY = 3, //Id비교로 변경하되 변경되는 Id만 표시함
    }
    public enum EventTypes : Int16
    {
        /// <summary>
        /// CoolTime is set to 1 and the rest follow it: Explore 2, RewardMail 3, LoginAccumulateDay
        /// 4, Max 5.
        /// </summary>
        None,
        CoolTime = 1,
        Explore,
        RewardMail,
        LoginAccumulateDay,
        Max,
    }

    /// <summary>
    /// 리밋 시스템의 형태
    /// </summary>
    public enum LimitSystemTypes : int
    {
        NONE = 0,
        MANDRAKE_INCREASE_WITH_CURRENCY = 1,
    }

    /// <summary>
    /// 의상 종류
    /// </summary>
    public enum AvataDressTypes : int
    {
        /// <summary>
        /// Each value is a bit position in the int field of AvataDressEnableStore. Makeup is 1 and
        /// OnePiece 11, then SkinTop jumps to 28, so SkinShose is 30. Int shifts use only the low 5
        /// bits of the count, so a value of 32 or more would land on the same bit as that value
        /// minus 32.
        /// </summary>
        None = 0,
        Makeup, //화장
        Hat, //모자
        Top, //상의
        Ear, //귀
        Bottom, //하의
        Cape, //망토

        Shoes, //신발
        LeftHand, //왼손
        RightHand,//오른손
        GemStone, //보석
        OnePiece, //한벌옷

        SkinTop = 28, //몸-상의
        SkinBottom, //몸-허리
        SkinShose, //몸-신발
    }

    /// <summary>
    /// 마을 오브젝트 슬롯 종류
    /// </summary>
    public enum TownObjectSlotTypes : int
    {
        NONE = 0,
        STICKER,    // 스티커
        FURNITURE,  // 가구
    }

    ///<summary>
    ///우편물 타입
    /// </summary>
    public enum MailCategory : int
    {
        //서버 700번대 에러 메세지 테이블 의 Cause 값을 넣어주세요.
        NONE = 0,
        TOTAL_GM_MAIL = 1,
        PERSONAL_GM_MAIL = 2,
        GROUP_GM_MAIL = 3,
        COUPON_MAIL = 4,
        IGAW_MAIL = 5,
        TAPJOY_MAIL = 6,
        EVENT_SYSTEM_MAIL = 7,
        ACCOUNT_CREATE_MAIL = 8,
        REWARD_SYSTEM_MAIL = 9,
        APPANG_NAS_MAIL = 10,
        NOMINATE_SYSTEM_MAIL = 11,
    }
}
