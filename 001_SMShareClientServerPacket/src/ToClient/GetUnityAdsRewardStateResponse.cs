/*
 * Carries the reply to a reward-state query as a protobuf-net contract. It holds an int result
 * code taken from Results, play counters, and two remaining durations stored as TimeSpan fields.
 * Each TimeSpan has a companion int property, in whole seconds, that reads and writes that same
 * field. The int properties carry no ProtoMember tag, so only the TimeSpan is serialized.
 */
using System;
using ProtoBuf;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class GetUnityAdsRewardStateResponse : IToClientPacketBase
    {
        /// <summary>
        /// The codes are not consecutive, and ResultNumber stores them as a plain int, so callers
        /// cast: (int)Results.INVALID_INPUT_PARAMMETER gives 202.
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
		}


        /// <summary>
        /// 結果番号
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        /// <summary>
        /// 広告の再生回数
        /// </summary>
        [ProtoMember(2)]
        public int PlayCount;//入力も出力もあり


        /// <summary>
        /// あと何回広告を再生できるか
        /// </summary>
        [ProtoMember(3)]
        public int LeftPlayCount;//出力のみ


        /// <summary>
        /// 回数リセットまであと何秒か
        /// </summary>
        [ProtoMember(4)]
        public TimeSpan PlayCountResetLeftTime;//出力のみ
        public int PlayCountResetLeftSecond
        {
            get
            {
                // Holds no value of its own: each read takes PlayCountResetLeftTime and passes its
                // TotalSeconds double to RoundDown.DoubleToInt32 (for a span of 90.5 seconds, that
                // is 90.5).
                return RoundDown.DoubleToInt32(PlayCountResetLeftTime.TotalSeconds);
            }
            set
            {
                // Overwrites the serialized TimeSpan directly, so setting 90 stores 00:01:30.
                PlayCountResetLeftTime = TimeSpan.FromSeconds(value);
            }
        }

        /// <summary>
        /// 広告が再度再生可能になるまであと何秒か
        /// </summary>
        [ProtoMember(5)]
        public TimeSpan CooldownExpireLeftTime;//出力のみ
        public int CooldownExpireLeftSecond
        {
            get
            {
                // Same conversion as PlayCountResetLeftSecond, applied to CooldownExpireLeftTime.
                return RoundDown.DoubleToInt32(CooldownExpireLeftTime.TotalSeconds);
            }
            set
            {
                CooldownExpireLeftTime = TimeSpan.FromSeconds(value);
            }
        }


        /// <summary>
        /// リセットされるまで何回再生したか
        /// </summary>
        [ProtoMember(6)]
        public int TotalPlayCount;//出力のみ
    }
}
