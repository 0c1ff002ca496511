namespace TalraDor
{
    // 0이하는 공통 코드
    // 1~10	: SQL
    // 200 : 공통
    // 300대 : 계정 연동
    // 500대 : 계정
    // 1300 : 예외 상황
    public enum ErrorNumbers
    {
        /// <summary>
        /// Values at or below zero are shared codes for failures that happen before feature logic
        /// runs. Success is zero, so callers can test against zero alone.
        /// </summary>
        ASP_Exception = -2,    // ASP 내부적으로 처리한 예외
        SQL_Exception = -1,    // SQL 구문 실행 실패시 발생
        Success = 0,           // 성공
        /// <summary>
        /// Codes 1 to 10 come from SQL execution. The header's range list is only a rough guide,
        /// because later feature codes run past 600 and 700.
        /// </summary>
        SQL_UNKNOWN_FAILED = 1,        // SQL이 알 수 없는 이유로 실행 실패시 (데이터베이스에서 정상적으로 확인하지 못한 이유)
        UnkownFailed = 2,              // 알 수 없는 에러로 실패삿
        SQL_NotExist_Owner = 10,    //  Food SceneName 실행중 오너가 없을떈 리턴

        /// <summary>
        /// Codes in the 200s are common request checks, such as identity, parameters and payment
        /// token validity. Any request type may return them.
        /// </summary>
        Invalid_UUID = 201,         // UUID의 값이 비정상일 경우 발생 함
        INVALID_INPUT_PARAMMETER = 202,    // 요청 파라미터 검증 안됨.
        NotAValidPurchaseToken = 203,        // 변조된 구매 토큰의 경우
        InsufficientAmountOfPayment = 204,    //  결제  수단 부족
        /// <summary>
        /// Returned when the request asks for a shared logic version that the server does not
        /// support. Client and server must agree on this enum's numbering.
        /// </summary>
        NOT_SUPPORT_SHARE_LOGIC_VERSION = 205, // 요청 지원하지 않는 비전 요청

        // 계정 연동 처리
        NOT_EXIST_ACCOUNT_LINK = 301,    // 링크 계정 존재하지 않음
        /// <summary>
        /// Codes in the 300s cover account linking. They are separate from the 500-range game
        /// account codes below.
        /// </summary>
        ALREADY_EXIST_ACCOUNT_LINK = 302,    // 이미 회원가입된 계정 링크 정보
        NOT_REGISTED_ACCOUNT_LINK_BENDER = 303,    // 링크 계정이 존재하지 않는 bender 타입으로 요청할 경우
        ALREADY_REGISTED_ACCOUNT_LINK_BENDER_TYPE = 304,    // 이미 가입된 Bender 타입으로 링크 가입 시도시 응답
        ACCOUNT_STATE_BLOCK = 305,    // 블록된 계정의 경우 반환
        ACCOUNT_STATE_DELETE = 306,    // 제제된 계정의 경우 반환

        INVALID_NICK_NAME = 307,    // 이상한 닉네임 사용시 사용
        CANNOT_FOUND_USER = 308,    // 친구 조회에서 대상을 찾을 수 없을 경우
        ALREADY_REGISTED_ACCOUNT_LINK_OF_REQUEST_ACCOUNT_LINK_ID = 309,    // 동일한 Account Link Id로 요청시 사용된다.

        // 게임 계정
        NotExistAccountFromUUID = 502,    // 계정 혹은 User Key가 존재 하지 않음.
        IsExistAccountFromUUID = 503,    // 계정이 존재하고 있을때 회원 가입 실패
        WrongPassword = 504,    // 비밀번호가 틀림을 알림
        WrongMandrakeTableKey = 505,    // 캐릭터 테이블키가 틀림을 알림
        ACCOUNT_ANSWER_MISMATCH = 506, // 회원탈퇴 시도시 패스워드가 일치하지 않는경우

        // 유저 Data 동기화
        NEED_SYNC = 510,    // 동기화 강제하기.

        NEED_SYNC_CURRENCY = 511,    // 재화 정보 동기화하기
        NEED_SNYC_FLOWERS = 512,    // 최신 버젼 재화
        NEED_SNYC_MAIL = 513,    // 메일 동기화
        NEED_SYNC_INVENTORY = 515,    // 인벤토리 동기화
        NEED_SYNC_ILLUST = 517,    // 새로운 일러스트 추가시
        NEED_SYNC_POD_LEVEL = 518,    // 파드 레벨 정보 전송
        NEED_SYNC_FRIEND = 519,    // 친구 정보 동기화
        NEED_SYNC_SHOP = 520,    // 상점 정보 최신화
        NEED_SYNC_DAILYREWARD = 521,    // 일일 보상 정보 최신화

        NEED_SYNC_USERPUBLICDATA = 522, // 유저 공개 요청
        NEED_SYNC_MANDRAKE = 523, // Mandrake 갱신

        // 요청 버젼이 동일하다.
        SHOP_SAME_VERSION = 530,    // 버젼이 동일하다.
        DAILYREWARD_SAME_VERSION = 531,
        SAME_NICK = 532, //닉네임 변경이 내용 같을경우 에러 처리

        // 친구 관련
        FRIEND_FULL = 533,    // 보유하고 있는 친구가 만원
        FRIEND_TARGET_FULL = 534,    // 타겟 친구의 보유 칸이 부족함.

        // 갱신이 필요함.
        NEED_SYNC_LEVEL_OR_EXP = 535,    // 경험치 레벨 갱신 필요

        // 존재하지 않는 테이블 키
        INVALID_TABLE_KEY = 536,    // 없는 테이블 키로 던짐
        NEED_SYNC_COOLTIME = 537, // 쿨타임 정보 필요함

        // 존재하지 않는 정보
        NOT_EXIST_REQUEST_FRIEND = 538,    // 지우려는 친구가 내 친구 리스트에 존재하지 않음
        /// <summary>
        /// Friend removal is time-gated. The comment states a 24 hour wait, but the check itself
        /// lives on the server.
        /// </summary>
        NOT_ENOUGH_FRIEND_REMOVE_TIME = 539,    // 24시간이 지나지 않아서 친구 지울 수 없음
        INVITED_FRIEND = 540, // 초대로 넘어온 친구 리스트에서 친구 포인트 받으려하는데 아직 친구가 초대로 넘어오지 않음
        ALREAY_INVITE_FRIEND = 541, // 초대한 유저의 경우
        NOT_EXIST_FRIEND = 542, // 친구가 존재하지 않는 경우
        ALREAY_PRESENT = 543, // 이미 일일 선물을 받은 경우 (Friend 유저는 선물 요청을 자주해서는 안된다)
        FAILED_DELETE_ACCOUNT = 544,    // 계정 삭제 요청 실패
        DUPLICATED_NICK_NAME = 545,    // 중복된 닉네임으로 설정됨

        InvalidExplorationID = 546,    // 탐사 ID 유효하지않음
        ExistRunningExplore = 547, // 탐사을 진행중일 경우
        NotExistRunningExpore = 548, // 진행중인 탐사가 없는경우
        CannotHelpedExploreFriend = 549, // 자신의 탐사에는 도와줄 수 없음
        CannotSuccessExplore = 550, // 탐사 성공판정이 아님
        AlradyCompletedExplore = 551, // 이미 탐사를 완료한경우
        NotExistExploreReward = 552, // 탐사 보상이 없는경우

        INVALID_REWARD_ITEM = 553, // 잘못된 보상 아이템코드

        DUPLICATED_SERVICE_SERIAL = 554, // 클로즈베타로 서버 이전시 동일한 Service Serial 체크해서 리젝

        NEED_SYNC_EXPLORE = 555,    // 탐사정보 갱신 필요

        NOT_EXIST_COOLTIME = 557, // 요청한 쿨타임이 없음

        INVALID_EVENT_INFO = 558, // 이벤트 쿠폰 정보가 정상적이지않음
        NEED_SYNC_EVENT = 559, // 이벤트 보상정보 변경 필요
        DUPLICATED_EVENT_TERM = 560, // 이벤트 쿠폰 기간 중복

        REWARD_SYSTEM_ALREADY_ACQUIRE = 561,    // 이미 Daily Reward 수령함.
        REWARD_SYSTEM_INVALID_REWARD_RECORD_ID = 562,    // Invalid Daily Reward RecordId

        TREASURE_HUNT_FAILED_COMPLETE = 563,    // 이미 모든 보물을 찾음
        TREASURE_HUNT_FAILED_RESET = 564,    // 리셋 실패

        NEED_SYNC_LOGINREWARD_ITEM = 565,        // 로그인 보상 아이템 리스트가 일치하지 않음.
        NEED_SYNC_LOGINREWARD_DAY = 566,        // 로그인 보상 현재 일자가 일치하지 않음

        ALREADY_REGISTER_REVIEW_USER = 567,        // 이미 리뷰 유저로 등록됬다.

        NEED_SYNC_MANDRAKE_COMPOSITE = 568,        //   조합가능한 몬스터 목록이 변합

        INVALID_DECREASE_ITEM = 569, // Require Decrease Item is Over Contain.
        NEED_SYNC_RUNNING_EXPLORE = 570,    // 탐험 정보 갱신 필요
        NEED_SYNC_LIMIT_DATA = 571,
        NEED_SYNC_USER_PUBLIC_DATA = 572,   // 공개 탐색 데이터 갱신 필요
        NEED_SYNC_MANDRAKE_NORMAL = 573,
        NEED_SNYC_MANDRAKE_RARE = 574,
        NEED_SYNC_SEED_UNCONSUMABLE = 575,  // 소모하는 않는 씨앗 갱신
        INVALID_SEED_UNCONSUMABLE_ID = 576, // 소모하는 않는 씨앗 잘못된 아이디
        NOT_ENOUGH_SEED_UNCONSUMABLE_COUNT = 577, // 소모하는 않는 씨앗 개수 부족
        INVALID_SEED_TYPE = 578, // 유효하지않은 씨앗 종류

        NEED_SYNC_METEOR = 579, // 유효하지않은 메테오 정보
        INVALID_PLANT_SEED_TPYE_OR_ID = 580, // 유효하지 않은 씨앗 타입 혹은 아이디

        #region Coupon
        /// <summary>
        /// Coupon codes start at 601. The comment on 614 gives the server-side nomination limit as
        /// ten or more.
        /// </summary>
        COUPON_INVALID = 601, // 존재하지 않는 쿠폰 코드
        COUPON_NOTEXIST_REWARD = 602, // 보상 정보가 존재하지 않는 쿠폰 코드
        COUPON_ALREADY_EXPIRED = 603, // 기간 만료된 쿠폰
        COUPON_ALREADY_USED_SAME_EVENT = 604, // 동일 이벤트에서 사용한 사용자의 경우
        COUPON_ALREADY_USED = 605, // 이미 사용한 쿠폰 코드

        NOMINATE_TARGET_NOT_EXISTS = 612, // 없는 타겟의 이름을 적은 경우
        NOMINATE_ALREADY_NOMINATED = 613, // 이미 타인을 추천한 사람이 또 추천을 보내는 경우
        NOMINATE_TARGET_ALREADY_FULL_NOMINATED = 614, // 추천인이 이미 10명 이상인 경우
        NOMINATE_ALREADY_EXIST_NOMINATER_SAME_ADID = 615, // 같은 ADID를 가진 사람이 또 타겟을 추천하는 경우
        #endregion

        EVENT_REWARD_MAIL_NOT_ENOUGH_MAIL = 621, // 빈 메일 슬롯이 부족함
        EVENT_REWARD_MAIL_ACQUIRE_FAILED = 622, // 메일 슬롯 확보 실패
        EVENT_REWARD_MAIL_ALREAY_ACQUIRE = 623, // 이미 이 이벤트 보상 메일을 거의 다 받았음
        EVENT_REWARD_MAIL_NOT_EXIST = 624, // 이벤트 보상메일 계산시 정보 없음
        EVENT_REWARD_MAIL_SEND_FAILED = 625, // 이벤트 보상 메일 전송 실패

        COLLECTQUEST_WRONG_ID = 631,     // 잘못된 컬랙션 퀘스트 ID
        COLLECTQUEST_NOT_ENOUGH_CONDITION = 632,     // 충분하지 않은 컬랙션수
        COLLECTQUEST_ALREADY_COMPLETE = 633,     // 이미 완료하였음.
        COLLECTQUEST_WRONG_REWARD = 634,     // 잘못된 보상 

        UNITY_ADS_NOT_EXPIRE_COOLDOWN = 641,    // 아직 광고 쿨다운이 만료 되지 않았음
        UNITY_ADS_NOT_ENOUGH_DAILY_PLAY_COUNT = 642,    // 하루 광고 플레이 가능 횟수가 넘음.
        NEED_SYNC_UNITY_ADS = 643,    // 유니티 광고 동기화 필요

        BADGE_NOT_ENOUGH_MONEY = 644,    // 결제할 수 있는 돈이 충분하지 않을시 반환
        BADGE_ALREADY_EXIST = 645,    // 이미 배지를 습득했음.
        BADGE_NOT_EXIST = 646,    // 배치가 존재하지 않음.
        BADGE_INVALID = 647,    // 잘못된 배지 정보
        BADGE_ALREADY_SETTING = 648,    // 배지가 이미 장착되어 있는 상태

        // 우리들은 서로 운명을 가르는 Shop에서 만나지
        SHOP_INVALID_PRODUCT_ID = 651,         // 스트어에 등록된 프로덕트 ID가 아님.
        SHOP_ALREADY_BUY_PRODUCT = 652,     // 구매 허용 갯수를 넘어 구매할 경우
        SHOP_MARKET_RECEIPT_DUPLICATE_ORDER_ID = 653, // 이미 저장된 Order ID 발생 
        SHOP_MARKET_RECEIPT_DUPLICATE_TOKEN = 654,           // 이미 저장된 토큰이 발생
        SHOP_MARkET_RECEIPT_APPLY_ACQUIRE_STATE_FAILED = 655, // Apply Product Failed
        SHOP_MARKET_RECEIPT_CHANGE_VALIDATE_STATE_FAILED = 656, // Validate Receipt Failed
        SHOP_INVALID_SYNC_PRODUCT_INFO = 657,                // 클라이언트의 상품 정보 동기화가 정상적이지 않음.

        INVALID_ACCOUNT_ID = 658,                            // QA탭에서 잘못된 model account id를 입력하면 반환합니다.

        INTERVAL_REGEN_NOT_EXIST_FROM_REGEN_ID = 661,    // 리젠 정보를 찾을 수 없음...
        INTERVAL_REGEN_DECREASE_FAILED = 662,    // 감소 실패

        ACHIEVEMENT_INCREASE_FAILED = 671,        // 업적 누적 갱신 실패
        ACHIEVEMENT_RESET_FAILED = 672,        // 업적 누적 초기화 실패
        ACHIEVEMENT_REWARD_POINT_SAVE_FAILED = 673,        // 업적 누적 보상 누적 실패

        NEED_SYNC_INTERIOR_INVENTORY = 681,        // 내부 가구 정보 갱신 필요 상태

        NEED_SYNC_TOWN_AVATA = 691,        // 무녀씨네 마을 아바타 갱신 필요
        NEED_SYNC_ILLUST_REWARD_RECORD = 701,    // 일러스트 보상 정보 갱신 필요
        NEED_SYNC_TOWN_OBJECT = 711,        // 마을 오브젝트 갱신 필요

        /// <summary>
        /// Codes from 1300 cover exceptions and malformed HTTP requests. Some later members use
        /// 1033 to 1043, which is below 1300.
        /// </summary>
        UnkownException = 1300,    // 예외 발생 

        /// <summary>
        /// Error【Http 정상 POST 요청이 아님】
        /// </summary>
        WrongRequest_WrongBrower = 1302,    // Error【Http 정상 POST 요청이 아님】
        WrongRequest_GET = 1033,    // Error【전달된 값이 General.BoardPage가 아님】

        //전송 관련
        Failed_IOSPush = 1034,    // ios 푸쉬 전송 에러

        Failed_AndroidPush = 1035,    // android 푸쉬 메시지 전송 에러

        Failed_Regist_Facebook = 1036,    // 페이스북에 등록 실패

        //계정 관련
        INSERT_BLOCK_USER = 1037,    // 금지 계정 등록

        REQUEST_FROM_BLOCK_USER = 1038,    // 요청 삭제됨

        FAILED_CERTIFY_FACEBOOK = 1039,    // Facebook 인증 실패

        Failed_Excute_SQL = 1040,    // 정상적으로 쿼리 실행 실패시... 처리

        FAILED_CERTIFY_GOOGLE_PLAY_ACCOUNT = 1041,    // Google play 인증 실패
        MISSMATCH_GOOGLE_PLAY_ACCOUNT_CLIENT_ID = 1042,    // Google play client id mismatch
        FAILED_CERTIFY_APPLE_GAME_CENTER_ACCOUNT = 1043,    // Apple game center 인증 실패
    }
}
