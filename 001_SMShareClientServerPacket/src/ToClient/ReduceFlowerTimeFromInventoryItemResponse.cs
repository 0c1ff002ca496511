/*
 * Response to spending inventory items to shorten a flower's growing time. It reports the item ID
 * and count used, the time removed, the updated flowerpot and the achievement status. ReduceTime
 * travels as a TimeSpan with an unserialized whole-second view. ToShareUserDataFormat converts the
 * flowerpot to the shared user-data format, stamped with the current local time.
 */
namespace SM_Share.ClientServerPacket.ToClient
{
	using OwlLibForUnity.Types;
	using ProtoBuf;
	using ShareUserGameDataFormat;
	using SM_Share.ClientServerPacket.ShareFormat;
	using System;

	/// <summary>
	/// アイテムで育成時間を短縮するリクエストの返り値となるレスポンスです
	/// </summary>
	[ProtoContract]
	public class ReduceFlowerTimeFromInventoryItemResponse : IToClientPacketBase
	{
        /// <summary>
        /// 処理の結果
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

		
		/// <summary>
		/// 使ったアイテムID
		/// </summary>
		[ProtoMember(2)]
		public int UseItemId;

		/// <summary>
		/// 使ったアイテムの数
		/// </summary>
		[ProtoMember(3)]
		public int UseItemCount;

		/// <summary>
		/// 短縮された時間
		/// </summary>
		[ProtoMember(4)]
		public TimeSpan ReduceTime;
		/// <summary>
		/// This property has no ProtoMember, so it is never sent. The getter turns
		/// ReduceTime.TotalSeconds into an int via RoundDown.DoubleToInt32, and the setter replaces
		/// ReduceTime; for example, 120 stores two minutes.
		/// </summary>
		public int ReduceSecond
		{
			get { return RoundDown.DoubleToInt32(this.ReduceTime.TotalSeconds); }
			set { this.ReduceTime = TimeSpan.FromSeconds(value); }
		}

		/// <summary>
		/// Backing field for Flowerpot; it is null until read or set.
		/// </summary>
		private FlowerpotData flowerpot;
		/// <summary>
		/// 利用したフラワーポットの情報
		/// </summary>
		[ProtoMember(5)]
		public FlowerpotData Flowerpot
		{
			// FlowerpotData is created lazily, so the conversion below has an object to call even
			// when tag 5 was absent.
			get { return this.flowerpot ?? (this.flowerpot = new FlowerpotData()); }
			set { this.flowerpot = value; }
		}
		public UserFlowerpotData ToShareUserDataFormat()
		{
			// Each call takes a fresh DateTime.Now as the update time passed to
			// FlowerpotData.ToShareUserDataFormat.
			DateTime updateTime = DateTime.Now;
			return this.Flowerpot.ToShareUserDataFormat(updateTime);
		}

        private AchievementAmountStatus achievementStatus;
        /// <summary>
        /// キャラクターのレベルや経験値の情報
        /// </summary>
        [ProtoMember(6)]
        public AchievementAmountStatus AchievementStatus
        {
            // Same lazy pattern: reads never return null, and assigning null makes the next read
            // create a new empty AchievementAmountStatus.
            get { return this.achievementStatus ?? (this.achievementStatus = new AchievementAmountStatus()); }
            set { this.achievementStatus = value; }
        }

		/*-------------------------------------------------------*/

		public enum Results
        {
            /// <summary>
            /// 処理の正常終了を意味します
            /// </summary>
            Success = 0,

            /// <summary>
            /// 処理の結果を特定できない失敗を意味します
            /// </summary>
            UnkownFailed = 2,

            /// <summary>
            /// UUIDから記録上のアカウントが見つかりませんでした
            /// </summary>
            NotExistAccountFromUUID = 502,

            /// <summary>
            /// リクエストのパラメータが、無効な値を持っています。
            /// サーバー側が受け付けられない値でした
            /// </summary>
            INVALID_INPUT_PARAMMETER = 202,

            /// <summary>
            /// 指定したバージョンのロジックは既に非対応となっているため、処理できませんでした
            /// パッケージバージョンチェック処理などの実行をアプリ側が忘れている場合発生する事があります。
            /// </summary>
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,


			/// <summary>
			/// フラワーポットの同期を行ってください
			/// </summary>
			NEED_SNYC_FLOWERS = 512,

			/// <summary>
			/// アイテムの同期を行ってください
			/// </summary>
			NEED_SYNC_INVENTORY = 515,
			
			/// <summary>
			/// 実績の増加に失敗しました
			/// </summary>
			ACHIEVEMENT_INCREASE_FAILED = 671,
		}

	}
}
