/*
 * Carries the reply to a harvest-and-plant request as a protobuf-net contract. It holds an int
 * result code from Results, the flowerpot state afterwards, the harvested ids, the money,
 * experience, item and star amounts, and achievement progress. The two object members create an
 * empty instance on first read, so their getters never return null. ToShareUserDataFormat hands
 * the flowerpot to that type's own conversion, stamped with the local current time.
 */
using System;
using ProtoBuf;
using SM_Share.ClientServerPacket.ShareFormat;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class HarvestAndPlantResponse : IToClientPacketBase
    {
        /// <summary>
        /// Besides the codes shared with the other responses, 512, 515 and 535 each name the
        /// server-side data set found stale and needing a sync, and 671 reports a failed
        /// achievement-count increase.
        /// </summary>
        public enum Results
        {
			Success = 0,

            ///<summary>
            /// 本来なら訪れないはずだったルート エラー系
            ///</summary>
            UnkownFailed = 2,//失敗


			///<summary>
            ///ユーザーがいねえぞ
            /// KA_IncreaseMandrakeByCurrencyWithLimitSystem_002
            /// KA_IncreaseMandrakeByAdReward_002
            ///</summary>
           	NotExistAccountFromUUID = 502,


            	
			///<summary>
            /// 引数が正しくない
            /// KA_IncreaseMandrakeByCurrencyWithLimitSystem_007
            /// KA_IncreaseMandrakeWithLimitSystem_011
            /// KA_IncreaseMandrakeByAdReward_005
            ///</summary>
            INVALID_INPUT_PARAMMETER = 202,



			///<summary>
            ///このロジックバージョンではサポートしていません
            ///</summary>
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,


			///<summary>
            /// 花鉢のデータが収穫条件を満たしているかをサーバー側で調べようとしたときに、サーバー側の花鉢のデータが古い→「花鉢データ」をシンクしないと行けないよ
            ///</summary>
            NEED_SNYC_FLOWERS = 512,
			///<summary>
            /// 入手したお金もしくは経験値を使ってレベルを上げようとした時に、サーバー側のレベル発生の条件を調べようとしたら、サーバー側の「レベル・経験値データ」が古かったので、「レベル・経験値データ」をシンクしないと行けないよ
            ///</summary>
            NEED_SYNC_LEVEL_OR_EXP = 535,
			///<summary>
            /// 入手したアイテムを所持品に加えようとしたら、サーバー側の持ち物と、クライアント側のアップロードした花鉢で合計して「所持品の最大値」を超えるため、所持品の増分ツリーが作れなかったので、「所持品データ」をシンクしないと行けないよ
            ///</summary>
            NEED_SYNC_INVENTORY = 515,



			///<summary>
            ///アチーブメント達成数増加に失敗しました
            ///</summary>
            ACHIEVEMENT_INCREASE_FAILED = 671,
		}


        /// <summary>
        /// 結果番号
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        /// <summary>
        /// Null until Flowerpot is first read or assigned.
        /// </summary>
        private FlowerpotData flowerpot;

        /// <summary>
        /// 収穫・植えた後のプランター
        /// </summary>
        [ProtoMember(2)]
        public FlowerpotData Flowerpot
        {
            // The assignment inside ?? stores the new object, so later reads return that same
            // instance rather than a fresh one each time.
            get { return flowerpot?? (flowerpot = new FlowerpotData()); }
            // Null is accepted, and the next read then replaces it with a new empty FlowerpotData.
            set { flowerpot = value; }
        }



        /// <summary>
        /// 引き抜かれたマンドレイクのID
        /// </summary>
        [ProtoMember(3)]
        public int HarvestMandrakeId;



        /// <summary>
        /// 開花したトークコレクションID
        /// </summary>
        [ProtoMember(4)]
        public int HarvestTalkCollectionId;
        /// <summary>
        /// 試験管のトーク機能を利用可能というフラグですよ
        /// </summary>
        [ProtoMember(5)]
        public bool IsEnabledHarvestTalkCollection;

        /// <summary>
        /// 得たお金
        /// </summary>
        [ProtoMember(6)]
        public int AcquireMoney;

        /// <summary>
        /// 得た経験値
        /// </summary>
        [ProtoMember(7)]
        public int AcquireExp;

        /// <summary>
        /// 得た持ち物ID
        /// </summary>
        [ProtoMember(8)]
        public int AcquireInventoryItemId;

        /// <summary>
        /// 得た持ち物の数
        /// </summary>
        [ProtoMember(9)]
        public int AcquireInventoryItemCount;

        /// <summary>
        /// 使用したスター
        /// </summary>
        [ProtoMember(10)]
        public int UseStar;



        private AchievementAmountStatus harvestAchievementState;

        /// <summary>
        /// 収穫による前進の進捗状態
        /// </summary>
        [ProtoMember(11)]
        public AchievementAmountStatus HarvestAchievementState
        {
            get {
                // Same lazy creation as Flowerpot: the first read stores a new empty status, and
                // later reads reuse it.
                return harvestAchievementState?? (harvestAchievementState = new AchievementAmountStatus());
            }
            set {
                // Assigning null only means the next read creates a fresh empty status.
                harvestAchievementState = value;
            }
        }



        public ShareUserGameDataFormat.UserFlowerpotData ToShareUserDataFormat() {
            // DateTime.Now is local time, not UTC, and it is read once, so the conversion sees a
            // single instant; two calls can give different results.
            var now = DateTime.Now;
            // The Flowerpot getter guarantees an object here, so an unset flowerpot converts as an
            // empty FlowerpotData and no null check is needed.
            return Flowerpot.ToShareUserDataFormat(now);
        }
    }
}
