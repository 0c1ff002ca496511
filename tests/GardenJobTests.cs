// The garden's jobs, each through the game's own classes: the player (stubs/UnityPlayer)
// logs in with saved keys against the GameServer stand-in and reaches the garden; the taps are the
// input lines a person's taps stand for.
using System;
using System.Linq;
using ClientConsts;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

namespace Tests
{
    [Collection("Engine")]
    public class GardenJobTests : GameTestBase
    {
        /// <summary>A pot's object: the garden's four rows hold slots 15-11, 1-5, 20-16 and 6-10.</summary>
        static string Pot(int slot)
        {
            int row = slot <= 5 ? 1 : slot <= 10 ? 3 : slot <= 15 ? 0 : 2;
            return "Scene_Game/Panel_Garden/Pots" + row + "/Child" + (row % 2 == 1 ? (slot - 1) % 5 : 4 - (slot - 1) % 5);
        }

        /// <summary>
        /// Saved keys, the login chain, the garden. `account` gives the account the state its server
        /// would send (set on the client's copy as the Game scene loads); every account here has done
        /// the tutorials and has artist 1, its leader.
        /// </summary>
        void ToGarden(Action account = null)
        {
            Give(GlobalConsts.ItemTypes.MANDRAKE_NORMAL, 1, 1);
            ToGame(() =>
            {
                Game.PlayerData[PlayerData.LeaderID] = "1";
                if (account != null) account();
            });
            player.RunFor(1f);
        }

        void PlantByMeteor(int slot)
        {
            player.Handle("send " + Pot(slot) + " OnClick_Flower");
            Tap("UI_Meteor(Clone)", "send UI_Meteor(Clone) OnClick_SetRandomSeed");
            Tap("Fx_Manager/MeteorFx", "send Fx_Manager/MeteorFx OnClick_Close", "send UI_Meteor(Clone) OnClick_Close");
            player.RunFor(2f);
        }

        [Fact]
        public void PlantViaMeteor()
        {
            ToGarden(() => Game.FlowerData[2].IsUnlock = true);

            PlantByMeteor(1);
            int seed = Game.FlowerData[1].SeedId;
            Assert.Contains(seed, new[] { 1, 2 });   // one of the meteor's seeds
            Assert.Equal(Game.SeedDB[seed.ToString()]["artist_id"], Game.FlowerData[1].MandrakeId.ToString());

            player.Handle("send Scene_Game/Panel_Garden OnClick_SetAllRandomSeed");
            Assert.True(player.RunUntil(() => !Game.FlowerData[2].IsEmpty() && !Active("Fx_Manager/ArtistFx"), 10f));
            player.Handle("send Scene_Game/Panel_Garden OnClick_SetAllRandomSeed");
            player.RunFor(1f);
            Assert.Equal(Game.StringDB[240], MsgBox());   // no empty pot left
            Assert.Equal(2, Sent("PlantSeedUseMeteor"));
        }

        [Fact]
        public void PlantFromSeedBook()
        {
            ToGarden(() =>
            {
                Game.FlowerData[10].IsUnlock = Game.FlowerData[11].IsUnlock = true;
                Game.DataList_BoolType[GameData.Seed].SetEnable(1);
                Game.DataList_BoolType[GameData.Seed].SetEnable(2);
            });
            const string Seeds = "UI_InvenSeed(Clone)/ListContent/GenContentGroup(Clone)/";

            player.Handle("send " + Pot(11) + " OnClick_Flower");
            Tap(Seeds + "0", "send " + Seeds + "0 OnClick_Slot");
            Tap("UI_ArtistInfo(Clone)", "send UI_ArtistInfo(Clone) OnClick_PlantSeed");
            Tap("Fx_Manager/MeteorFx", "send Fx_Manager/MeteorFx OnClick_Close");
            player.RunFor(2f);
            Assert.Equal(1, Game.FlowerData[11].SeedId);
            Assert.Equal(GlobalConsts.PlantTypes.SeedInventory, Game.FlowerData[11].PlantType);

            // The bottom menu's seed book: seed 1 is growing already; for seed 2 no pot is free.
            player.Handle("send UI_Main/UI_Bottom OnClick_Button GardenSeedShop");
            foreach (int i in new[] { 0, 1 })
            {
                Tap(Seeds + i, "send " + Seeds + i + " OnClick_Slot");
                Tap("UI_ArtistInfo(Clone)", "send UI_ArtistInfo(Clone) OnClick_PlantSeed");
                player.RunFor(1f);
                Assert.Equal(Game.StringDB[i == 0 ? 246 : 281], MsgBox());
                player.Handle("send UI_MsgBox OnClick_Close");
            }
            Assert.Equal(1, Sent("PlantSeedUseSeedBook"));
        }

        [Fact]
        public void Harvest()
        {
            ToGarden(() => { Flower(1, 1); Flower(2, 1); Flower(3, 2); Flower(4, 2); });

            player.Handle("send " + Pot(1) + " OnClick_Flower");
            const string Result = "Scene_Game/Panel_Garden/HarvestResult";
            Tap(Result, "send " + Result + " OnClick_Skip", "send " + Result + " OnClick_Skip");   // its effect, its info
            Assert.Equal(10, Game.PlayerInfo[PlayerInfo.Coin]);   // artist 1's get_coin and get_exp
            Assert.Equal(50, Game.PlayerInfo[PlayerInfo.Exp]);
            Assert.Equal(2, Game.DataList_SlotType[GameData.Artist].GetItemCount(1));
            Assert.True(Game.FlowerData[1].GetLeftTime(DateTime.Now).TotalSeconds > 0);   // growing again
            Assert.True(player.RunUntil(() => !Active(Result), 5f));

            // Harvest all: pot 2, then pot 3 fails; its re-sync fails too and gives up after its retries.
            lock (server.ResultNumbers) server.ResultNumbers["GetFlowerpotValue.aspx"] = (int)TalraDor.ErrorNumbers.NEED_SNYC_FLOWERS;
            player.Handle("send Scene_Game/Panel_Garden OnClick_HarvestAll");
            Assert.True(player.RunUntil(() => Sent("HarvestAndPlant") == 2, 5f));
            lock (server.ResultNumbers) server.ResultNumbers["HarvestAndPlant.aspx"] = (int)HarvestAndPlantResponse.Results.NEED_SNYC_FLOWERS;
            Assert.True(player.RunUntil(() => SceneManager.GetActiveScene().name == "Update", 20f), "no Update scene");
            Assert.Equal(3, Sent("HarvestAndPlant"));
            Assert.Equal(7, Sent("GetFlowerpotValue"));
            Assert.Equal(20, Game.PlayerInfo[PlayerInfo.Coin]);
        }

        [Fact]
        public void FinishNowForStars()
        {
            Give(GlobalConsts.ItemTypes.CURRENCY, (int)GlobalConsts.CurrencyTypes.CASH, 5);
            ToGarden(() => { Flower(1, 1, 7200); Flower(2, 1, 300); });

            // 10 minutes a star: pot 1 needs 12 stars, pot 2 one.
            foreach (int slot in new[] { 1, 2 })
            {
                player.Handle("send " + Pot(slot) + " OnClick_Flower");
                Tap("UI_FlowerInfo(Clone)", "send UI_FlowerInfo(Clone) OnClick_CompleteNow");
                player.RunFor(2f);
                Assert.Equal(slot - 1, Sent("HarvestAndPlant"));
            }
            Assert.Equal(4, Game.PlayerInfo[PlayerInfo.Cash]);
            Assert.Equal(10, Game.PlayerInfo[PlayerInfo.Coin]);
            Assert.Equal(2, Game.DataList_SlotType[GameData.Artist].GetItemCount(1));
        }

        [Fact]
        public void RemoveFlower()
        {
            ToGarden(() => Flower(1, 2, 600));

            player.Handle("send " + Pot(1) + " OnClick_Flower");
            Tap("UI_FlowerInfo(Clone)", "send UI_FlowerInfo(Clone) OnClick_Remove");
            Tap("UI_Confirm", "send UI_Confirm OnClick_Confirm");
            Assert.True(player.RunUntil(() => MsgBox() == Game.StringDB[278], 5f));
            Assert.Equal(1, Sent("CancelFlowerSeed"));
            Assert.True(Game.FlowerData[1].IsEmpty());
        }

        [Fact]
        public void ReduceTimeWithItem()
        {
            ToGarden();
            PlantByMeteor(1);
            Assert.True(Game.FlowerData[1].GetLeftTime(DateTime.Now).TotalSeconds > 20);

            // No watering can: the store is offered.
            player.Handle("send " + Pot(1) + " OnClick_Flower");
            Tap("UI_FlowerInfo(Clone)", "send UI_FlowerInfo(Clone) OnClick_UseReduceItem");
            player.RunFor(1f);
            Assert.True(UI_Public.m_Confirm.gameObject.activeSelf);
            player.Handle("send UI_Confirm OnClick_Close");
            player.Handle("send UI_FlowerInfo(Clone) OnClick_Close");
            player.RunFor(1f);

            // Three cans (10 minutes each): none chosen, its message; one, the flower is ripe.
            Give(GlobalConsts.ItemTypes.INVENTORY, (int)ItemProcName.WaterCan, 3);
            player.Handle("send " + Pot(1) + " OnClick_Flower");
            Tap("UI_FlowerInfo(Clone)", "type UI_FlowerInfo(Clone)/SliderItemCount 0", "send UI_FlowerInfo(Clone) OnClick_UseReduceItem");
            player.RunFor(1f);
            Assert.Equal(Game.StringDB[303], MsgBox());
            UI_Comp_FlowerReduce reduce = UnityEngine.Object.FindObjectOfType<UI_Comp_FlowerReduce>();   // (it shows the slider's count and time)
            Assert.Equal(new[] { "0", string.Format(Game.StringDB[1156], 1, 10, 0) }, new[] { reduce.TextSliderCount.text, reduce.TextComment.text });
            player.Handle("send UI_MsgBox OnClick_Close");
            player.Handle("type UI_FlowerInfo(Clone)/SliderItemCount 1");
            player.Handle("send UI_FlowerInfo(Clone) OnClick_UseReduceItem");
            Assert.True(player.RunUntil(() => !Active("UI_FlowerInfo(Clone)"), 10f));   // closes once ripe
            Assert.Equal(1, Sent("ReduceFlowerTimeFromInventoryItem"));
            Assert.Equal(2, Game.DataList_SlotType[GameData.Items].GetItemCount((int)ItemProcName.WaterCan));
            Assert.Equal(TimeSpan.Zero, Game.FlowerData[1].GetLeftTime(DateTime.Now));
        }

        [Fact]
        public void AdRewardShortensFlower()
        {
            // Artist 1 planted on the server with two minutes to grow (a meteor draws 30 seconds to two), more than the minute an ad needs.
            Request<PlantSeedUseMeteorRequest, PlantSeedUseMeteorResponse>(AsTester(new PlantSeedUseMeteorRequest { FlowerpotSlotId = 1, PlantSeedId = 1, PlantMandrakeId = 1, PlantIntervalSecond = 120 }));
            // The claim doesn't reach the account (its answer is skipped, then dropped: the server answers 400).
            lock (server.ResultNumbers) server.ResultNumbers["AcquireUnityAdsReward.aspx"] = 500;
            server.Answering = (request, response) => { if (response.ResultNumber == 500) throw new InvalidOperationException("down"); };
            ToGarden();

            // A claim that can't reach the server says so; the flower's time goes on and the ad is offered again.
            player.Handle("send " + Pot(1) + " OnClick_Flower");
            Tap("UI_FlowerInfo(Clone)/DorongObject", "send UI_FlowerInfo(Clone) OnClick_Dorong");
            Tap("UI_Confirm", "send UI_Confirm OnClick_Confirm");
            Assert.True(player.RunUntil(() => MsgBox() == Game.StringDB[201], 30f), "no failure message");
            Assert.True(Object.FindObjectOfType<UI_Comp_FlowerInfo>().isUpdate);
            Assert.True(player.RunUntil(() => Active("UI_FlowerInfo(Clone)/DorongObject"), 10f), "no ad again");
            lock (server.ResultNumbers) server.ResultNumbers.Remove("AcquireUnityAdsReward.aspx");
            player.Handle("send UI_MsgBox OnClick_Close");
            Tap("UI_FlowerInfo(Clone)/DorongObject", "send UI_FlowerInfo(Clone) OnClick_Dorong");
            Tap("UI_Confirm", "send UI_Confirm OnClick_Confirm");
            Assert.True(player.RunUntil(() => Sent("GetUnityAdsRewardState") == 3, 10f), "no claim");
            Assert.Equal(1, Sent("AcquireUnityAdsReward"));
            Assert.Equal(TimeSpan.Zero, Game.FlowerData[1].GetLeftTime(DateTime.Now));   // the server's time, less the ad's
            Assert.Equal(1, Game.CountData[CountType.UnityAds]);
        }

        [Fact]
        public void UnlockPot()
        {
            Give(GlobalConsts.ItemTypes.CURRENCY, (int)GlobalConsts.CurrencyTypes.COIN, 150);
            ToGarden();

            // A new game's pots 1, 2 and 11 are open: pot 12 is unlocked for 100 coins.
            player.Handle("send " + Pot(12) + " OnClick_Flower");
            Tap("UI_UseItemConfirm", "send UI_UseItemConfirm OnClick_Confirm");
            Assert.True(player.RunUntil(() => Game.FlowerData[12].IsUnlock, 5f));
            Assert.Equal(50, Game.PlayerInfo[PlayerInfo.Coin]);
            player.RunFor(1f);

            // Pot 3 needs level 3; pot 13 (shown now) costs more coins than are left.
            player.Handle("send " + Pot(3) + " OnClick_Flower");
            player.RunFor(1f);
            Assert.Equal(string.Format(Game.StringDB[252], string.Format(Game.StringDB[1501], 3)), MsgBox());
            player.Handle("send UI_MsgBox OnClick_Close");
            player.Handle("send " + Pot(13) + " OnClick_Flower");
            Tap("UI_UseItemConfirm", "send UI_UseItemConfirm OnClick_Confirm");
            player.RunFor(1f);
            Assert.True(UI_Public.m_Confirm.gameObject.activeSelf);   // the store is offered
            Assert.Equal(1, Sent("UnlockFlower"));
            Assert.False(Game.FlowerData[13].IsUnlock);
        }

        [Fact]
        public void MeteorListAndReset()
        {
            // The account's meteor (as at login) is due for a reset in a second of the clock.
            server.Answering = (request, response) =>
            {
                var meteor = response as GetMeteorListResponse;
                if (meteor != null && Sent("GetMeteorList") == 0) meteor.ResetLeftTimeSecond = 1;
            };
            Give(GlobalConsts.ItemTypes.CURRENCY, (int)GlobalConsts.CurrencyTypes.CASH, 15);
            ToGarden();
            Assert.Equal("1", Game.MeteorID);
            Assert.Equal(new[] { "1", "2" }, Game.MeteorItems.Select(row => row["seed_id"]));

            // The garden resets it for free when the time is up.
            Assert.True(player.RunUntil(() => Sent("ResetMeteorSeed") == 1, 60f));
            player.RunFor(5f);
            Assert.Equal(15, Game.PlayerInfo[PlayerInfo.Cash]);
            Assert.True(Game.CoolTimeData[CoolTimeType.MeteorReset] > DateTime.Now.AddHours(23));

            // The meteor panel: its list, and a paid reset before the next one is due.
            player.Handle("send Scene_Game/Panel_Garden OnClick_MeteorInfo");
            Tap("UI_Meteor(Clone)", "send UI_Meteor(Clone) OnClick_ResetMeteorList");
            Tap("UI_UseItemConfirm", "send UI_UseItemConfirm OnClick_Confirm");
            Assert.True(player.RunUntil(() => MsgBox() == Game.StringDB[305], 10f));   // the new meteor
            Assert.Equal(2, Sent("GetMeteorList"));
            Assert.Equal(2, Sent("ResetMeteorSeed"));
            Assert.Equal(5, Game.PlayerInfo[PlayerInfo.Cash]);
        }

        [Fact]
        public void LevelUp()
        {
            lock (server.ResultNumbers) server.ResultNumbers["LevelUp.aspx"] = (int)LevelUpResponse.Results.NEED_SYNC_LEVEL_OR_EXP;
            ToGarden(() => { Game.PlayerInfo[PlayerInfo.Exp] = 100; Flower(1, 1); Flower(2, 1); });

            // The garden asks for the level up; refused, it takes the server's level and exp again.
            Assert.True(player.RunUntil(() => MsgBox() == Game.StringDB[255], 10f));
            Assert.Equal(1, Sent("LevelUp"));
            Assert.Equal(2, Sent("GetCharacterStatus"));   // (the first at login)
            Assert.Equal(0, Game.PlayerInfo[PlayerInfo.Exp]);

            // Two harvests (50 exp each) reach level 1's 100.
            player.Handle("send UI_MsgBox OnClick_Close");
            lock (server.ResultNumbers) server.ResultNumbers.Remove("LevelUp.aspx");
            player.Handle("send Scene_Game/Panel_Garden OnClick_HarvestAll");
            Assert.True(player.RunUntil(() => Game.PlayerInfo[PlayerInfo.Lv] == 2, 15f));
            Assert.Equal(0, Game.PlayerInfo[PlayerInfo.Exp]);
            Assert.Equal(2, Sent("LevelUp"));
        }
    }
}
