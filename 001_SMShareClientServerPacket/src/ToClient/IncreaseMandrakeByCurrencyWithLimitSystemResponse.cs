using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToClient
{
    /// <summary>
    /// Server answer to growing mandrakes by spending currency under the limit system.
    /// </summary>
    [ProtoContract]
    public class IncreaseMandrakeByCurrencyWithLimitSystemResponse : IToClientPacketBase
    {
        /// <summary>
        /// NEED_SYNC codes ask the client to resync the named data (mandrakes, currency or limit
        /// data) before retrying.
        /// </summary>
        public enum Results
        {
			/// <summary>
			/// Only with Success do MandrakeId, the spent amounts and LimitSystemCount describe an
			/// applied change.
			/// </summary>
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
            /// KA_IncreaseMandrakeByCurrencyWithLimitSystem_003
            /// KA_IncreaseMandrakeWithLimitSystem_005
            /// 指定されたマンドレイクIdが見つかりません、持ってないぞ
            ///</summary>
            NEED_SYNC_MANDRAKE_NORMAL = 573,


			///<summary>
            /// KA_IncreaseMandrakeByCurrencyWithLimitSystem_004
            ///</summary>
            NEED_SYNC_CURRENCY = 511,


			///<summary>
            /// KA_IncreaseMandrakeWithLimitSystem_009
            ///</summary>
            NEED_SYNC_LIMIT_DATA = 571,
		}


        /// <summary>
        /// 結果番号
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }


        /// <summary>
        /// 増殖させたマンドレイクのID
        /// </summary>
        [ProtoMember(2)]
        public int MandrakeId;

        /// <summary>
        /// 使用した電池の数
        /// </summary>
        [ProtoMember(3)]
        public int UseMoney;
        /// <summary>
        /// 使用したスターの数
        /// </summary>
        [ProtoMember(4)]
        public int UseStar;

        /// <summary>
        /// 増殖させるマンドレイクの数
        /// </summary>
        [ProtoMember(5)]
        public int MandrakeIncreaseCount;

        /// <summary>
        /// 限界システムの引いた後の値
        /// </summary>
        [ProtoMember(6)]
        public int LimitSystemCount;
    }
}
