using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToClient
{
    /// <summary>
    /// Server answer to growing mandrakes by spending an inventory item; the fields echo the
    /// mandrake and item used and the number gained.
    /// </summary>
    [ProtoContract]
    public class IncreaseMandrakeByInventoryItemResponse : IToClientPacketBase
    {
        /// <summary>
        /// Values mirror the other responses, so 573 and 515 mean missing mandrake and missing item
        /// here just as elsewhere.
        /// </summary>
        public enum Results
        {
			/// <summary>
			/// Only with Success are UseInventoryItemCount and MandrakeIncreaseCount the amounts
			/// actually applied.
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
            /// 指定されたマンドレイクがない
            ///</summary>
            NEED_SYNC_MANDRAKE_NORMAL = 573,


			///<summary>
            /// 指定された持ち物がない
            ///</summary>
            NEED_SYNC_INVENTORY = 515,
		}


        /// <summary>
        /// 結果番号
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }


        /// <summary>
        /// 使用するマンドレイクのID
        /// </summary>
        [ProtoMember(2)]
        public int MandrakeId;

        /// <summary>
        /// 使用する持ち物のID
        /// </summary>
        [ProtoMember(3)]
        public int UseInventoryItemId;
        /// <summary>
        /// 使用した持ち物の数
        /// </summary>
        [ProtoMember(4)]
        public int UseInventoryItemCount;

        /// <summary>
        /// 増殖させるマンドレイクの数
        /// </summary>
        [ProtoMember(5)]
        public int MandrakeIncreaseCount;
    }
}
