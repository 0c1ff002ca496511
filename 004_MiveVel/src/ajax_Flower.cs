/*
 * Client-side requester for flowerpot actions: fetching one or all pots, planting by meteor or
 * from the seed inventory, harvesting, clearing, unlocking and speeding up growth. Each public
 * method returns at once while m_running is set. Otherwise it clears every stored callback, keeps
 * the one it was given, fills a request packet and sends it through
 * Public_Control.HttpGameRequster with a matching Succ_Connection overload and the shared
 * Fail_Connection. The success overload, picked by the packet types, checks the result through
 * MainSystem.PublicResultConnect, clears m_running, writes the returned pot and any coin, cash,
 * experience or item changes into MainSystem.Instance, then calls the stored callback. Planting
 * and harvesting roll growth times, costumes and master-artist item drops on the client and send
 * those rolled values to the server.
 */
using System;
using System.Collections.Generic;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;
using UnityEngine;
using OwlLibForUnity.Network.Http;
using OwlCodeExtensions;

public class ajax_Flower : MonoBehaviour {
	/// <summary>
	/// Callback shapes for the four kinds of request; the first argument is false on connection
	/// failure or a nonzero ResultNumber, and on connection failure the remaining arguments are 0
	/// or null rather than real pot data.
	/// </summary>
	public delegate void delegate_ResultHandler_PlantSeed(bool arg_connection, int arg_SlotID, int arg_SeedID);
	public delegate void delegate_ResultHandler(bool arg_connection);
	public delegate void delegate_ResultHandler_SyncFlowerData(bool arg_connection, int PotSlotID);
	public delegate void delegate_ResultHandler_Harvest(bool arg_connection, Dictionary<ClientConsts.HarvestResult, string> arg_Result);

	/// <summary>
	/// At most one of these four is non-null once a request starts, because each request method
	/// clears all of them before storing its own; Fail_Connection relies on that to call whichever
	/// one was set.
	/// </summary>
	private delegate_ResultHandler_PlantSeed m_ResultHandler_PlantSeed;
	private delegate_ResultHandler m_ResultHandler;
	private delegate_ResultHandler_SyncFlowerData m_ResultHandler_SyncFlowerData;
	private delegate_ResultHandler_Harvest m_ResultHandler_Harvest;

	/// <summary>
	/// Busy flag set after a request is sent and cleared by the success overloads and
	/// Fail_Connection; while it is true every public method returns without sending anything or
	/// calling its callback, so a second request during a pending one is dropped silently.
	/// </summary>
	private bool m_running;
	/// <summary>
	/// Pot data captured by Harvest and HarvestNow at request time.
	/// </summary>
	private ShareUserGameDataFormat.UserFlowerpotData m_fdata;


	/// <summary>
	/// Shared failure callback for every request type: clears m_running and reports false to the
	/// stored callback, passing 0 for slot and seed IDs and null for the harvest result.
	/// </summary>
	private void Fail_Connection(HttpRequesterBase.ResponseState state,string message){
		m_running = false;
		// Handlers are copied to locals and the fields cleared before any call, so a callback that
		// immediately starts another request keeps the handler it registers instead of having it
		// wiped afterwards.
		delegate_ResultHandler rHandler = m_ResultHandler;
		delegate_ResultHandler_PlantSeed rHandler_PlantSeed = m_ResultHandler_PlantSeed;
		delegate_ResultHandler_SyncFlowerData rHandler_SyncFlowerData = m_ResultHandler_SyncFlowerData;
		delegate_ResultHandler_Harvest rHandler_Harvest = m_ResultHandler_Harvest;
		ClearResultHandlers ();
		if(rHandler != null){
			rHandler (false);
		}
		if(rHandler_PlantSeed != null){
			rHandler_PlantSeed (false,0,0);
		}
		if(rHandler_SyncFlowerData != null){
			rHandler_SyncFlowerData (false,0);
		}
		if(rHandler_Harvest != null){
			rHandler_Harvest (false,null);
		}
	}

	private void ClearResultHandlers(){
		m_ResultHandler = null;
		m_ResultHandler_PlantSeed = null;
		m_ResultHandler_SyncFlowerData = null;
		m_ResultHandler_Harvest = null;
	}

	#region Talk

	/// <summary>
	/// Picks the costume a newly planted artist will wear, 0 meaning none. It returns 0 when the
	/// player holds no copy of the artist, when CheckArtistMaster is true for it, when its costume
	/// list is empty, when the weighted draw lands on a costume already owned, or when any pot
	/// keyed 1 to 20 in FlowerData already carries that costume ID.
	/// </summary>
	private int GetCostumeID(int a_ArtistID){
		//該当のアーティストが持っているか
		if (MainSystem.Instance.DataList_SlotType [ClientConsts.GameData.Artist].GetItemCount (a_ArtistID) == 0) {
			return 0;
		}
		//該当顔に掛かるリストがなかったらコスチューム出さない
		if (MainSystem.Instance.CheckArtistMaster (a_ArtistID.ToString ())) {
			return 0;
		}
		//該当顔で掛かるコスチュームの確保
		List<Dictionary<string,string>> db = MainSystem.Instance.GetCostumeListWithPlantSeed (a_ArtistID.ToString ());
		if (db.Count == 0) {
			return 0;
		}
		//そこから当選コスチュームの決定
		int prod = MainSystem.Instance.Get_ProbIndex (db, "prob");
		int costume_id = db [prod] ["id"].ToInt ();
		//抽選したコスチュームを持ってるか
		if (MainSystem.Instance.DataList_BoolType [ClientConsts.GameData.Costume].IsEnable (costume_id)) {
			return 0;
		}
		//一部育成以外をコスチューム無しとする処理
		for(int i=1 ; i<=20 ; i++){
			if (MainSystem.Instance.FlowerData [i].TalkCollectionId == costume_id) {
				return 0;
			}
		}

		//チェック完了
		return costume_id;
	}

	/// <summary>
	/// Only the talk collection ID decides the result: any positive value gives Talk, and zero or a
	/// negative value gives Ground.
	/// </summary>
	private short GetFlowerDisplayType(int a_PlantTalkCollectionId, int a_ArtistID){
		if (a_PlantTalkCollectionId > 0) {
			//Talk
			return (short)ClientConsts.DisplayType.Talk;
		}
		//何もなしなら地面
		return (short)ClientConsts.DisplayType.Ground;
	}

	/// <summary>
	/// Returns 0 when there is no costume; otherwise a random extra growth time between the
	/// costume's grow_time_min and grow_time_max, both inclusive.
	/// </summary>
	private int GetCostumeGrowTime(int CostumeID){
		if(CostumeID == 0){
			return 0;
		}
		int min = MainSystem.Instance.CostumeDB [CostumeID.ToString()] ["grow_time_min"].ToInt ();
		// UnityEngine.Random.Range with int arguments excludes the upper bound, so the +1 makes
		// grow_time_max reachable; with min 60 and max 120 the result is any whole number from 60
		// to 120.
		int max = MainSystem.Instance.CostumeDB [CostumeID.ToString ()] ["grow_time_max"].ToInt () + 1;
		return UnityEngine.Random.Range (min,max);
	}

	#endregion

	/// <summary>
	/// Refreshes one pot from the server; SlotID is narrowed to short for the packet.
	/// </summary>
	public void GetFlower(int SlotID,delegate_ResultHandler_SyncFlowerData a_ResultHandler){
		if (m_running) {
			return;
		}
		// Clearing before storing the new callback keeps a leftover handler from an earlier
		// request from firing for this one.
		ClearResultHandlers ();
		this.m_ResultHandler_SyncFlowerData = a_ResultHandler;
		GetFlowerpotValueRequest send_data = new GetFlowerpotValueRequest ();
			send_data.FlowerpotSlotId = (short)SlotID;
		Public_Control.HttpGameRequster.RequestUser<GetFlowerpotValueRequest,GetFlowerpotValueResponse>
		(send_data,Succ_Connection,Fail_Connection,true);
		m_running = true;
	}

	private void Succ_Connection(GetFlowerpotValueResponse result,GetFlowerpotValueRequest delivery){
		if(!MainSystem.Instance.PublicResultConnect(delivery.PageName,result.ResultNumber)){
			return;
		}
		m_running = false;
		// ResultNumber 0 means success: the pot is inserted or replaced under its slot ID in
		// FlowerData before the callback runs, so the callback can read the fresh data.
		if(result.ResultNumber == 0){
			if (!MainSystem.Instance.FlowerData.ContainsKey (result.Flowerpot.SlotId)) {
				MainSystem.Instance.FlowerData.Add (result.Flowerpot.SlotId, result.ToShareUserDataFormat ());
			} else {
				MainSystem.Instance.FlowerData [result.Flowerpot.SlotId] = result.ToShareUserDataFormat ();
			}
			m_ResultHandler_SyncFlowerData (true,result.Flowerpot.SlotId);
		}else{
			m_ResultHandler_SyncFlowerData (false,result.Flowerpot.SlotId);
		}

	}

	/// <summary>
	/// ホーム画面の花リスト取得
	/// </summary>
	public void GetFlowerList(delegate_ResultHandler a_ResultHandler){
		if (m_running) {
			return;
		}
		ClearResultHandlers ();
		this.m_ResultHandler = a_ResultHandler;
		GetFlowerpotListRequest send_data = new GetFlowerpotListRequest ();
		Public_Control.HttpGameRequster.RequestUser<GetFlowerpotListRequest,GetFlowerpotListResponse>
		(send_data,Succ_Connection,Fail_Connection,true);
		m_running = true;
	}

	private void Succ_Connection(GetFlowerpotListResponse result,GetFlowerpotListRequest delivery){
		if(!MainSystem.Instance.PublicResultConnect(delivery.PageName,result.ResultNumber)){
			return;
		}
		m_running = false;
		if(result.ResultNumber == 0){
			// Each pot is stored under its own SlotId; entry i of ToShareUserDataFormat() is
			// paired with FlowerpotList[i], so the two lists are taken to share order and length.
			for(int i=0;i<result.FlowerpotList.Count;i++){
				if (!MainSystem.Instance.FlowerData.ContainsKey (result.FlowerpotList [i].SlotId)) {
					MainSystem.Instance.FlowerData.Add (result.FlowerpotList [i].SlotId, result.ToShareUserDataFormat () [i]);
				} else {
					MainSystem.Instance.FlowerData [result.FlowerpotList [i].SlotId] = result.ToShareUserDataFormat () [i];
				}
			}
			// The callback fires once, after every pot in the list has been stored.
			m_ResultHandler (true);
		}else{
			m_ResultHandler (false);
		}
	}

	/// <summary>
	/// 流れ星を使って花に種を植える
	/// </summary>
	/// <param name="fdata"></param>
	/// <param name="a_ResultHandler"></param>
	public void SetSeedWithMeteor(ShareUserGameDataFormat.UserFlowerpotData fdata,delegate_ResultHandler_PlantSeed a_ResultHandler){
		// Seed, artist, costume and growth interval are all chosen here on the client and sent
		// along with the pot's current contents and the coin count.
		if (m_running) {
			return;
		}
		ClearResultHandlers ();
		this.m_ResultHandler_PlantSeed = a_ResultHandler;
		PlantSeedUseMeteorRequest send_data = new PlantSeedUseMeteorRequest ();
		//今のデータたちをサーバーに投げておこう
		send_data.FlowerpotSlotId = fdata.SlotId;
		send_data.CurrentPlantType = fdata.PlantType;
		send_data.CurrentSeedId = fdata.SeedId;
		send_data.CurrentMandrakeId = fdata.MandrakeId;
		send_data.CurrentTalkCollectionId = fdata.TalkCollectionId;
		send_data.CurrentMoney = MainSystem.Instance.PlayerInfo [ClientConsts.PlayerInfo.Coin];
		//ここは流れ星で落とす
		for(int i=0;i < MainSystem.Instance.MeteorItems.Count;i++){
			if (!MainSystem.Instance.MeteorItems [i].ContainsKey ("prob_set")) {
				MainSystem.Instance.MeteorItems [i].Add ("prob_set", MainSystem.Instance.MeteorItems [i] ["prob"]);
			} else {
				MainSystem.Instance.MeteorItems [i] ["prob_set"] = MainSystem.Instance.MeteorItems [i] ["prob"];
			}
			//流れ星IDと当選したsubにある流れ星IDが被っているとき
			if (MainSystem.Instance.MeteorID ==
				/*アーティストに紐付く流れ星ID*/MainSystem.Instance.ArtistDB [/*シードに紐付くアーティストID*/MainSystem.Instance.SeedDB [/*subで紐付くシードID*/MainSystem.Instance.MeteorItems [i] ["seed_id"]] ["artist_id"]] ["gem"]) {
				//本来のprobからどれくらい上がるのか。倍率を確保する
				float res = 1f;
				//レアリティの確保
				if (MainSystem.Instance.MeteorItems [i] ["quota"] != "0") {
					res = MainSystem.Instance.SettingDB[string.Format ("meteor_id_bonus_{0}",MainSystem.Instance.MeteorItems [i] ["quota"])].ToSingle();
				}
				// Items whose seed's artist has a gem equal to the current MeteorID get prob times
				// meteor_id_bonus_{quota}, or times 1 when quota is "0"; for example prob 40 with
				// a bonus of 1.5 gives RoundToInt(60.0), stored as "60".
				int prod = Mathf.RoundToInt (MainSystem.Instance.MeteorItems [i] ["prob"].ToSingle () * res);
				MainSystem.Instance.MeteorItems [i] ["prob_set"] = string.Format ("{0}", prod);
			}
			//マスター顔の場合は確率を一気に減らす処理
			if (MainSystem.Instance.CheckArtistMaster (MainSystem.Instance.SeedDB [MainSystem.Instance.MeteorItems [i] ["seed_id"]] ["artist_id"])) {
				float minus_persent_mvp = 1f;
				//レアリティの確保
				if (MainSystem.Instance.MeteorItems [i] ["quota"] != "0") {
					minus_persent_mvp = MainSystem.Instance.SettingDB[string.Format ("meteor_master_minus_{0}",MainSystem.Instance.MeteorItems [i] ["quota"])].ToSingle();
				}
				// Master artists then have prob_set divided by meteor_master_minus_{quota}, after
				// the gem boost so both can stack; this quotient is not rounded, so the stored
				// string may carry a fraction.
				MainSystem.Instance.MeteorItems[i]["prob_set"] = string.Format("{0}",(
					MainSystem.Instance.MeteorItems [i] ["prob_set"].ToSingle() / minus_persent_mvp)
				);
			}
		}
		// Weighted draw over all meteor items by prob_set, returning the winner's seed_id; that
		// seed's artist_id becomes the mandrake to plant.
		int SeedID = MainSystem.Instance.Get_ProbValue (MainSystem.Instance.MeteorItems, "seed_id", "prob_set").ToInt ();
		int MandrakeID = MainSystem.Instance.SeedDB [SeedID.ToString ()] ["artist_id"].ToInt ();
		//流れ星でとったアーティストからのレア当選処理とハーレクイン当選処理の切り分け
		//まずは花が余裕で成長する30秒から、アーティスト成長報酬時間取ってくる
		int recompense_time = UnityEngine.Random.Range (30, MainSystem.Instance.ArtistDB [MandrakeID.ToString ()] ["grow_time"].ToInt () + 1);
		//コスチュームシートからコスチュームIDを取ってきて、コスチューム成長時間を取ってくる
		send_data.PlantTalkCollectionId = GetCostumeID (MandrakeID);
		int costume_time = GetCostumeGrowTime (send_data.PlantTalkCollectionId);
		//返却
		send_data.PlantSeedId = SeedID;
		send_data.PlantMandrakeId = MandrakeID;
		// The rolled artist and costume times make up the interval only when collection reward 599
		// is enabled; otherwise it is a flat 30 seconds, even when a costume was drawn.
		if (MainSystem.Instance.DataList_BoolType [ClientConsts.GameData.CollectionReward].IsEnable (599)) {
			//グラフィック実装までが面倒なので、アーティストの報酬と、コスチュームの時間をそのまま足し算して成長時間にする（599 = ハーレクイン実績）
			send_data.PlantIntervalSecond = recompense_time + costume_time;
		} else {
			//30秒固定
			send_data.PlantIntervalSecond = 30;
		}
		send_data.UseMoney = 0;//コイン使用なし
		send_data.PlantDisplayType = GetFlowerDisplayType (send_data.PlantTalkCollectionId, send_data.PlantMandrakeId);
		Public_Control.HttpGameRequster.RequestUser<PlantSeedUseMeteorRequest,PlantSeedUseMeteorResponse>
		(send_data,Succ_Connection,Fail_Connection,true);
		m_running = true;
	}

	/// <summary>
	/// On success the server's UseMoney is subtracted from the local coin count, even though the
	/// request sent 0, so the client matches whatever the server charged; the top bar is then
	/// redrawn.
	/// </summary>
	private void Succ_Connection(PlantSeedUseMeteorResponse result,PlantSeedUseMeteorRequest delivery){
		if(!MainSystem.Instance.PublicResultConnect(delivery.PageName,result.ResultNumber)){
			return;
		}
		m_running = false;
		if(result.ResultNumber == 0){
			//達成実績がある時にデータを持っておく
			MainSystem.Instance.UpdateAchievementData (result.PlantByMeteorAchievementState);
			if (!MainSystem.Instance.FlowerData.ContainsKey (result.Flowerpot.SlotId)) {
				MainSystem.Instance.FlowerData.Add (result.Flowerpot.SlotId, result.Flowerpot.ToShareUserDataFormat (DateTime.Now));
			} else {
				MainSystem.Instance.FlowerData [result.Flowerpot.SlotId] = result.Flowerpot.ToShareUserDataFormat (DateTime.Now);
			}
			MainSystem.Instance.PlayerInfo [ClientConsts.PlayerInfo.Coin] -= result.UseMoney;
			UI_Main.m_Top.Update_UI_Top ();
			m_ResultHandler_PlantSeed (true,result.Flowerpot.SlotId,result.Flowerpot.SeedId);
		}else{
			m_ResultHandler_PlantSeed (false,result.Flowerpot.SlotId,result.Flowerpot.SeedId);
		}
	}

	/// <summary>
	/// Plants a chosen seed from the inventory. Unlike the meteor path, the interval always
	/// includes the rolled artist and costume times, and no coin fields are sent.
	/// </summary>
	public void SetSeedWithInven(string set_seed_id,ShareUserGameDataFormat.UserFlowerpotData fdata,delegate_ResultHandler_PlantSeed a_ResultHandler){
		if (m_running) {
			return;
		}
		ClearResultHandlers ();
		this.m_ResultHandler_PlantSeed = a_ResultHandler;
		PlantSeedUseSeedBookRequest send_data = new PlantSeedUseSeedBookRequest ();
		send_data.FlowerpotSlotId = fdata.SlotId;
		send_data.CurrentPlantType = fdata.PlantType;
		send_data.CurrentSeedId = fdata.SeedId;
		send_data.CurrentMandrakeId = fdata.MandrakeId;
		send_data.CurrentTalkCollectionId = fdata.TalkCollectionId;
		int MandrakeID = MainSystem.Instance.SeedDB [set_seed_id.ToString()] ["artist_id"].ToInt ();
		//まずは花が余裕で成長する30秒から、アーティスト成長報酬時間取ってくる
		int recompense_time = UnityEngine.Random.Range (30, MainSystem.Instance.ArtistDB [MandrakeID.ToString ()] ["grow_time"].ToInt () + 1);
		// When the pot's current seed ID is 0, the costume draw is skipped and 0 is sent; any
		// other value goes through GetCostumeID.
		if (send_data.CurrentSeedId == 0) {
			//初花消費の場合普通に呼んでしまうと、該当のアーティストがいると普通にトーク抽選してしまうので
			send_data.PlantTalkCollectionId = 0;
		} else {
			//コスチュームシートからコスチュームIDを取ってきて、コスチューム成長時間を取ってくる
			send_data.PlantTalkCollectionId = GetCostumeID (MandrakeID);
		}
		int costume_time = GetCostumeGrowTime (send_data.PlantTalkCollectionId);			
		//返却
		send_data.PlantSeedId = set_seed_id.ToInt ();
		send_data.PlantMandrakeId = MandrakeID;
		//流れ星とのデータ不公を無くすように
		send_data.PlantIntervalSecond = recompense_time + costume_time;
		send_data.PlantDisplayType = GetFlowerDisplayType (send_data.PlantTalkCollectionId, send_data.PlantMandrakeId);

		Public_Control.HttpGameRequster.RequestUser<PlantSeedUseSeedBookRequest,PlantSeedUseSeedBookResponse>
		(send_data,Succ_Connection,Fail_Connection,true);
		m_running = true;
	}

	private void Succ_Connection(PlantSeedUseSeedBookResponse result,PlantSeedUseSeedBookRequest delivery){
		if(!MainSystem.Instance.PublicResultConnect(delivery.PageName,result.ResultNumber)){
			return;
		}
		m_running = false;
		if(result.ResultNumber == 0){
			if (!MainSystem.Instance.FlowerData.ContainsKey (result.Flowerpot.SlotId)) {
				MainSystem.Instance.FlowerData.Add (result.Flowerpot.SlotId, result.Flowerpot.ToShareUserDataFormat (DateTime.Now));
			} else {
				MainSystem.Instance.FlowerData [result.Flowerpot.SlotId] = result.Flowerpot.ToShareUserDataFormat (DateTime.Now);
			}
			m_ResultHandler_PlantSeed (true,result.Flowerpot.SlotId,result.Flowerpot.SeedId);
		}else{
			m_ResultHandler_PlantSeed (false,result.Flowerpot.SlotId,result.Flowerpot.SeedId);
		}
	}

	/// <summary>
	/// Builds the harvest-and-replant packet from the pot's current contents: rewards for what is
	/// harvested and, for meteor-grown pots, the next planting of the same artist.
	/// </summary>
	private SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest GetHarvestData(ShareUserGameDataFormat.UserFlowerpotData fdata) {
		SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest send_data = new HarvestAndPlantRequest ();
		send_data.FlowerpotSlotId = fdata.SlotId;
		send_data.CurrentPlantType = fdata.PlantType;
		send_data.CurrentSeedId = fdata.SeedId;
		send_data.CurrentMandrakeId = fdata.MandrakeId;
		send_data.CurrentTalkCollectionId = fdata.TalkCollectionId;
		int costume_exp = 0;
		int costume_coin = 0;
		if (fdata.TalkCollectionId > 0) {
			// Costume bonuses apply only when the pot carries a costume; otherwise both stay 0.
			costume_exp = MainSystem.Instance.CostumeDB[fdata.TalkCollectionId.ToString()] ["exp"].ToInt ();
			costume_coin = MainSystem.Instance.CostumeDB[fdata.TalkCollectionId.ToString()] ["coin"].ToInt ();
		}
		// The artist is found through the pot's seed, not its MandrakeId, and this aid keys every
		// ArtistDB lookup below.
		string aid = MainSystem.Instance.SeedDB [fdata.SeedId.ToString()] ["artist_id"];
		// Seed-inventory pots send 0 for the next mandrake, costume and interval; meteor pots roll
		// a fresh interval and costume for the same mandrake; any other plant type leaves these
		// fields at their defaults.
		if (fdata.PlantType == GlobalConsts.PlantTypes.SeedInventory) {//種から育っているならパターン
			send_data.PlantMandrakeId = 0;
			send_data.PlantTalkCollectionId = 0;
			send_data.PlantIntervalSecond = 0;
		} else if (fdata.PlantType == GlobalConsts.PlantTypes.Meteor) {//休耕地から育っているならパターン
			//アーティストからの成長速度を決める
			int recompense_Time = UnityEngine.Random.Range (30, MainSystem.Instance.ArtistDB [aid] ["grow_time"].ToInt () + 1);
			//▼事前計算の困難なコスチュームや、成長速度は基準点を確保しDB抽選をここでやらせる
			send_data.PlantTalkCollectionId = GetCostumeID (aid.ToInt ());
			int costume_time = GetCostumeGrowTime (send_data.PlantTalkCollectionId);			
			//返却
			send_data.PlantIntervalSecond = recompense_Time + costume_time;
			send_data.PlantMandrakeId = fdata.MandrakeId;
		}
		//アーティストからのコインとコスチュームによるコインをアドする
		send_data.HarvestRewardMoney = MainSystem.Instance.ArtistDB [aid] ["get_coin"].ToInt () + costume_coin;
		//トークされる経験値 レベル上限までは
		if (MainSystem.Instance.PlayerInfo [ClientConsts.PlayerInfo.Lv] >= MainSystem.Instance.SettingDB ["level_limit"].ToInt ()) {
			send_data.HarvestRewardExp = 0;
		} else {
			send_data.HarvestRewardExp = MainSystem.Instance.ArtistDB [aid] ["get_exp"].ToInt () + costume_exp;
		}
		//ハーレクイン先輩収穫のみ持ち物確率付与
		if (MainSystem.Instance.CheckArtistMaster (aid)) {
			//パーセンテージに直すために100をかけて、
			float persent = MainSystem.Instance.ArtistDB [aid] ["master_item_persent"].ToSingle () * 100; 
			//当たり判定に使用するランダムを切り出す
			float rand = UnityEngine.Random.Range (0f, 10000f);
			// master_item_persent is scaled by 100 and compared with a float drawn from 0 to
			// 10000; a value of 2.5 becomes 250, so the item is sent when the roll is 250 or
			// lower, about 2.5 percent of the range.
			if (rand <= persent) {
				//確率以下なら当たり
				send_data.HarvestRewardInventoryItemId = MainSystem.Instance.ArtistDB [aid] ["master_item_id"].ToInt ();
				send_data.HarvestRewardInventoryItemCount = MainSystem.Instance.ArtistDB [aid] ["master_item_count"].ToInt ();
			} else {
				//外れたらサーバーへの通信は0で返す。
				send_data.HarvestRewardInventoryItemId = 0;
				send_data.HarvestRewardInventoryItemCount = 0;
			}
		} else {
			//該当アーティストじゃなければ0で
			send_data.HarvestRewardInventoryItemId = 0;
			send_data.HarvestRewardInventoryItemCount = 0;
		}
		// Display type depends only on the costume picked for the next planting, so seed-inventory
		// harvests always send Ground.
		send_data.PlantDisplayType = GetFlowerDisplayType(send_data.PlantTalkCollectionId, send_data.PlantMandrakeId);
		//ハーベスト即時はディフォルトしか出さないよ。
		send_data.HarvestUseStar = 0;
		// Star fields start at 0 here; HarvestNow overwrites them after this method returns.
		send_data.ReduceSecondPerStar = 0;
		return send_data;
	}
	/// <summary>
	/// ハーベストの結果を一つのDictionaryにして返します。
	/// </summary>
	/// <returns>The harvest result data.</returns>
	/// <param name="Result">Result.</param>
	private Dictionary<ClientConsts.HarvestResult,string> SetHarvestResultData(HarvestAndPlantResponse Result){
		Dictionary<ClientConsts.HarvestResult,string> result_array = new Dictionary<ClientConsts.HarvestResult, string> ();
		//花のID
		result_array.Add (ClientConsts.HarvestResult.PotSlotID,Result.Flowerpot.SlotId.ToString());
		//アーティストのＩＤ
		result_array.Add (ClientConsts.HarvestResult.ArtistID, Result.HarvestMandrakeId.ToString());
		// Artist display fields are read from ArtistDB by the harvested mandrake ID, so that ID
		// must be present there.
		result_array.Add (ClientConsts.HarvestResult.ArtistIcon,MainSystem.Instance.ArtistDB [Result.HarvestMandrakeId.ToString()] ["icon"]);
		result_array.Add (ClientConsts.HarvestResult.ArtistAsset,MainSystem.Instance.ArtistDB [Result.HarvestMandrakeId.ToString()] ["asset_artist"]);
		result_array.Add (ClientConsts.HarvestResult.ArtistAssetVoice,MainSystem.Instance.ArtistDB [Result.HarvestMandrakeId.ToString()] ["asset_voice"]);
		result_array.Add (ClientConsts.HarvestResult.ArtistSpineSkin,MainSystem.Instance.ArtistDB [Result.HarvestMandrakeId.ToString()] ["spine"]);
		result_array.Add (ClientConsts.HarvestResult.ArtistGem,MainSystem.Instance.ArtistDB [ Result.HarvestMandrakeId.ToString()] ["gem_icon"]);
		result_array.Add (ClientConsts.HarvestResult.ArtistFullName,MainSystem.Instance.ArtistDB [Result.HarvestMandrakeId.ToString()] ["concept_name"]);
		result_array.Add (ClientConsts.HarvestResult.New,string.Format("{0}",0));//初回収穫か？New表示判定用のデータも入れておきます。
		//コスチュームのＩＤ
		if (Result.HarvestTalkCollectionId > 0) {
			MainSystem.Instance.DataList_BoolType [ClientConsts.GameData.Costume].SetEnable (Result.HarvestTalkCollectionId);
			result_array.Add (ClientConsts.HarvestResult.CostumeID, MainSystem.Instance.CostumeDB[Result.HarvestTalkCollectionId.ToString ()] ["id"]);
			result_array.Add (ClientConsts.HarvestResult.CostumeName,MainSystem.Instance.CostumeDB[Result.HarvestTalkCollectionId.ToString ()] ["name"]);
			//ちゃんと6桁数字で返すのは、該当の顔を見つけやすくするためです、一応顔判別はタイプでしてます。
			result_array.Add (ClientConsts.HarvestResult.CostumeType,MainSystem.Instance.CostumeDB[Result.HarvestTalkCollectionId.ToString ()] ["type"]);
			result_array [ClientConsts.HarvestResult.New] = string.Format ("{0}",1);
		} else {
			// Without a costume the same three keys are still added with the placeholders "0",
			// empty and "-", so readers can index every key without checking.
			result_array.Add (ClientConsts.HarvestResult.CostumeID, "0");
			result_array.Add (ClientConsts.HarvestResult.CostumeName,string.Empty);
			result_array.Add (ClientConsts.HarvestResult.CostumeType, "-");

		}
		//収穫の際に追加する経験値
		result_array.Add (ClientConsts.HarvestResult.Exp,Result.AcquireExp.ToString());
		//収穫の際にに追加するお金
		result_array.Add (ClientConsts.HarvestResult.Coin,Result.AcquireMoney.ToString());
		//収穫の時にもらえる可能性があるアイテムのデータ
		result_array.Add (ClientConsts.HarvestResult.GetItemID,Result.AcquireInventoryItemId.ToString());
		result_array.Add (ClientConsts.HarvestResult.GetItemCount,Result.AcquireInventoryItemCount.ToString());
		//収穫したアーティストが初回収穫の時
		if(MainSystem.Instance.DataList_SlotType[ClientConsts.GameData.Artist].GetItemCount(Result.HarvestMandrakeId) == 1){
			result_array [ClientConsts.HarvestResult.New] = string.Format ("{0}",1);
		}
		return result_array;
	}

	//即時収穫用
	public void HarvestNow(ShareUserGameDataFormat.UserFlowerpotData fdata,int price,int per_sec,delegate_ResultHandler_Harvest a_ResultHandler){
		if (m_running) {
			return;
		}
		this.m_fdata = fdata;
		ClearResultHandlers ();
		this.m_ResultHandler_Harvest = a_ResultHandler;
		HarvestAndPlantRequest send_data = GetHarvestData (fdata);
		// price is sent as the stars spent and per_sec as seconds removed per star; the success
		// overload later subtracts the server's UseStar from cash.
		send_data.HarvestUseStar = price;
		send_data.ReduceSecondPerStar = per_sec;
		Public_Control.HttpGameRequster.RequestUser<HarvestAndPlantRequest,HarvestAndPlantResponse>
		(send_data,Succ_Connection,Fail_Connection,true);
		m_running = true;
	}

	//通常収穫用
	public void Harvest(ShareUserGameDataFormat.UserFlowerpotData fdata,delegate_ResultHandler_Harvest a_ResultHandler){
		if (m_running) {
			return;
		}
		this.m_fdata = fdata;
		ClearResultHandlers ();
		this.m_ResultHandler_Harvest = a_ResultHandler;
		// A normal harvest keeps the zero star fields that GetHarvestData set.
		HarvestAndPlantRequest send_data = GetHarvestData (fdata);
		Public_Control.HttpGameRequster.RequestUser<HarvestAndPlantRequest,HarvestAndPlantResponse>
		(send_data,Succ_Connection,Fail_Connection,true);
		m_running = true;
	}

	/// <summary>
	/// Success overload shared by Harvest and HarvestNow.
	/// </summary>
	private void Succ_Connection(HarvestAndPlantResponse result,HarvestAndPlantRequest delivery){
		if(!MainSystem.Instance.PublicResultConnect(delivery.PageName,result.ResultNumber)){
			return;
		}
		m_running = false;
		if(result.ResultNumber == 0){
			MainSystem.Instance.UpdateAchievementData (result.HarvestAchievementState);
			//花の情報を受け取る
			MainSystem.Instance.PlayerInfo [ClientConsts.PlayerInfo.Exp] += result.AcquireExp;
			// Assigning through the indexer adds or replaces the pot entry, so no ContainsKey
			// check is made here.
			MainSystem.Instance.FlowerData [result.Flowerpot.SlotId] = result.Flowerpot.ToShareUserDataFormat (DateTime.Now);
			MainSystem.Instance.SetUpdateData (2, result.AcquireInventoryItemId, result.AcquireInventoryItemCount, false);
			//手に入れたアーティストのデータを追加
			MainSystem.Instance.DataList_SlotType [ClientConsts.GameData.Artist].Increase (result.HarvestMandrakeId, 1);
			// Coins, cash and experience are all adjusted by the server's returned amounts, not by
			// the values the request proposed.
			MainSystem.Instance.PlayerInfo [ClientConsts.PlayerInfo.Coin] += result.AcquireMoney;
			//収穫ボタンを押した時単価情報が用意される為ここで消費減算する
			MainSystem.Instance.PlayerInfo [ClientConsts.PlayerInfo.Cash] -= result.UseStar;
			//UI_Top
			UI_Main.m_Top.Update_UI_Top();
			m_ResultHandler_Harvest (true,SetHarvestResultData(result));

		}else{
			m_ResultHandler_Harvest (false,null);
		}
	}

	#region フラワー削除

	/// <summary>
	/// Clears a pot's planting. The current seed, mandrake and costume are read from FlowerData, so
	/// the slot must already be present there.
	/// </summary>
	public void RemoveFlower(int SlotID,delegate_ResultHandler a_ResultHandler){
		if (m_running) {
			return;
		}
		ClearResultHandlers ();
		this.m_ResultHandler = a_ResultHandler;
		CancelFlowerSeedRequest send_data = new CancelFlowerSeedRequest ();
		send_data.FlowerpotSlotId = (short)SlotID;
		send_data.CurrentSeedId = MainSystem.Instance.FlowerData [SlotID].SeedId;
		send_data.CurrentMandrakeId = MainSystem.Instance.FlowerData [SlotID].MandrakeId;
		send_data.CurrentTalkCollectionId = MainSystem.Instance.FlowerData [SlotID].TalkCollectionId;
		Public_Control.HttpGameRequster.RequestUser<CancelFlowerSeedRequest,CancelFlowerSeedResponse>
		(send_data,Succ_Connection,Fail_Connection,true);
		m_running = true;
	}

	private void Succ_Connection(CancelFlowerSeedResponse result,CancelFlowerSeedRequest delivery){
		if(!MainSystem.Instance.PublicResultConnect(delivery.PageName,result.ResultNumber)){
			return;
		}
		m_running = false;
		if(result.ResultNumber == 0){
			if (!MainSystem.Instance.FlowerData.ContainsKey (result.Flowerpot.SlotId)) {
				MainSystem.Instance.FlowerData.Add (result.Flowerpot.SlotId, result.ToShareUserDataFormat ());
			} else {
				MainSystem.Instance.FlowerData [result.Flowerpot.SlotId] = result.ToShareUserDataFormat ();
			}
			m_ResultHandler (true);
		}else{
			m_ResultHandler (false);
		}
	}

	#endregion

	#region フラワー解禁

	/// <summary>
	/// Unlocks a pot slot, paying in stars or coins according to PotSettingDB; the current balances
	/// of both go with the request.
	/// </summary>
	public void UnlockFlower(int SlotID,delegate_ResultHandler_SyncFlowerData a_ResultHandler){
		if (m_running) {
			return;
		}
		ClearResultHandlers ();
		this.m_ResultHandler_SyncFlowerData = a_ResultHandler;
		UnlockFlowerRequest send_data = new UnlockFlowerRequest ();
		send_data.FlowerpotSlotId = (short)SlotID;
		send_data.CurrentStar = MainSystem.Instance.PlayerInfo [ClientConsts.PlayerInfo.Cash];
		send_data.CurrentMoney = MainSystem.Instance.PlayerInfo [ClientConsts.PlayerInfo.Coin];
		// price_type "cash" charges price_value in stars and any other type charges it in coins;
		// for example "cash" with 100 sends UseStar 100 and UseMoney 0.
		if (MainSystem.Instance.PotSettingDB [SlotID] ["price_type"] == "cash") {
			send_data.UseStar = MainSystem.Instance.PotSettingDB [SlotID] ["price_value"].ToInt ();
			send_data.UseMoney = 0;
		} else {
			send_data.UseStar = 0;
			send_data.UseMoney = MainSystem.Instance.PotSettingDB [SlotID] ["price_value"].ToInt ();

		}

		Public_Control.HttpGameRequster.RequestUser<UnlockFlowerRequest,UnlockFlowerResponse>
		(send_data,Succ_Connection,Fail_Connection,true);
		m_running = true;

	}

	private void Succ_Connection(UnlockFlowerResponse result,UnlockFlowerRequest delivery){
		if(!MainSystem.Instance.PublicResultConnect(delivery.PageName,result.ResultNumber)){
			return;
		}
		m_running = false;
		if(result.ResultNumber == 0){
			//花ポットをシェアデータフォーマットで受け取る
			if (!MainSystem.Instance.FlowerData.ContainsKey (result.Flowerpot.SlotId)) {
				MainSystem.Instance.FlowerData.Add (result.Flowerpot.SlotId, result.ToShareUserDataFormat ());
			} else {
				MainSystem.Instance.FlowerData [result.Flowerpot.SlotId] = result.ToShareUserDataFormat ();
			}
			// Each balance is reduced by the amount the server reports before the top bar is
			// redrawn and the callback runs.
			MainSystem.Instance.PlayerInfo [ClientConsts.PlayerInfo.Coin] -= result.UseMoney;
			MainSystem.Instance.PlayerInfo [ClientConsts.PlayerInfo.Cash] -= result.UseStar;
			UI_Main.m_Top.Update_UI_Top();
			//解禁の結果を返す
			m_ResultHandler_SyncFlowerData (true,result.Flowerpot.SlotId);
		}else{
			m_ResultHandler_SyncFlowerData (false,result.Flowerpot.SlotId);
		}
	}

	#endregion

	#region フラワー早送り
	/// <summary>
	/// アイテムを使って花の成長時間を短縮する
	/// </summary>
	/// <param name="SlotID">Slot I.</param>
	/// <param name="ItemID">Item I.</param>
	/// <param name="ItemCount">Item count.</param>
	/// <param name="a_ResultHandler">A result handler.</param>
	public void ReduceFlower(int SlotID,int ItemID,int ItemCount,delegate_ResultHandler_SyncFlowerData a_ResultHandler,bool isTuto=false){
		// Shortens a pot's growth by spending ItemCount of ItemID; the item's current stock and
		// the pot's mandrake, read from FlowerData, go with the request.
		if (m_running) {
			return;
		}
		ClearResultHandlers ();
		this.m_ResultHandler_SyncFlowerData = a_ResultHandler;
		ReduceFlowerTimeFromInventoryItemRequest send_data = new ReduceFlowerTimeFromInventoryItemRequest ();
		send_data.FlowerpotSlotId = (short)SlotID;
		send_data.UseItemId = ItemID;
		send_data.UseItemCount = ItemCount;
		send_data.CurrentUseItemCount = MainSystem.Instance.DataList_SlotType [ClientConsts.GameData.Items].GetItemCount(ItemID);
		send_data.CurrentMandrakeId = MainSystem.Instance.FlowerData [SlotID].MandrakeId;
		//チュートリアルの時だけ定数入れて−１にするよ
		if (isTuto) {
			// During the tutorial -1 is sent in place of a computed value; otherwise seconds per
			// item are the item's value times 60, so value 5 gives 300.
			send_data.ReduceSecondPerItem = -1;
		} else {
			//通常処理の計算はここね
			int ValueNum=MainSystem.Instance.ItemDB[ItemID.ToString()] ["value"].ToInt()* 60;
			send_data.ReduceSecondPerItem = ValueNum;
		}
		Public_Control.HttpGameRequster.RequestUser<ReduceFlowerTimeFromInventoryItemRequest,ReduceFlowerTimeFromInventoryItemResponse>
		(send_data,Succ_Connection,Fail_Connection,true);
		m_running = true;
	}

	private void Succ_Connection(ReduceFlowerTimeFromInventoryItemResponse result,ReduceFlowerTimeFromInventoryItemRequest delivery){
		if(!MainSystem.Instance.PublicResultConnect(delivery.PageName,result.ResultNumber)){
			return;
		}
		m_running = false;
		if(result.ResultNumber == 0){
			MainSystem.Instance.UpdateAchievementData (result.AchievementStatus);
			if (!MainSystem.Instance.FlowerData.ContainsKey (result.Flowerpot.SlotId)) {
				MainSystem.Instance.FlowerData.Add (result.Flowerpot.SlotId, result.Flowerpot.ToShareUserDataFormat (DateTime.Now));
			} else {
				MainSystem.Instance.FlowerData [result.Flowerpot.SlotId] = result.Flowerpot.ToShareUserDataFormat (DateTime.Now);
			}

			//受け取ったアイテム情報をDBに更新してローカルに確保しておく
			MainSystem.Instance.SetUpdateData(2,result.UseItemId,result.UseItemCount,true);
			// The callback runs only after the local item data update above, so it sees the state
			// written by SetUpdateData.
			m_ResultHandler_SyncFlowerData (true,result.Flowerpot.SlotId);

		}else{
			m_ResultHandler_SyncFlowerData (false,result.Flowerpot.SlotId);
		}

	}
	#endregion
}
