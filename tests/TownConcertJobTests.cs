// The town's, interior's and concerts' jobs, each through the game's own
// classes: the player (stubs/UnityPlayer) logs in with saved keys against the GameServer stand-in;
// the taps are input lines, or the public method a button calls on the live object (the entries of
// a list share one name).
using System;
using System.Linq;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

namespace Tests
{
    [Collection("Engine")]
    public class TownConcertJobTests : GameTestBase
    {
        static T Live<T>() where T : Object { return Object.FindObjectOfType<T>(); }
        static int Count(int item) { return Game.Get_ItemCount(GlobalConsts.ItemTypes.INVENTORY, item); }

        void Until(Func<bool> condition, string what)
        {
            Assert.True(player.RunUntil(condition, 20f), "not reached: " + what);
            player.RunFor(0.5f);
        }

        /// <summary>
        /// Saved keys, the login chain, then the scene a bottom button opens. Every account here has
        /// finished the tutorials (quests 593-600 claimed), owns artist 1 (its leader), two concert
        /// tickets (item 4), 100 coins and 100 stars; `account` gives it more.
        /// </summary>
        void Enter(string button, string scene, Action account = null)
        {
            Give(GlobalConsts.ItemTypes.MANDRAKE_NORMAL, 1, 1);
            Give(GlobalConsts.ItemTypes.INVENTORY, 4, 2);
            Give(GlobalConsts.ItemTypes.CURRENCY, (int)GlobalConsts.CurrencyTypes.COIN, 100);
            Give(GlobalConsts.ItemTypes.CURRENCY, (int)GlobalConsts.CurrencyTypes.CASH, 100);
            ToGame(() =>
            {
                Game.PlayerData[ClientConsts.PlayerData.LeaderID] = "1";
                if (account != null) account();
            });
            player.Handle("send UI_Bottom OnClick_Button " + button);
            Until(() => SceneManager.GetActiveScene().name == scene, scene + " scene");
            Until(() => !UI_Public.isLoading, scene + " loaded");
        }

        [Fact]
        public void ConcertStartSpeedUpRewardsComplete()
        {
            Enter("GardenConcert", "Concert");
            Until(() => Active("ConcertWorldMap(Clone)/ListContent/0"), "world map");
            player.Handle("send ConcertWorldMap(Clone) OnClick_HallIcon 0");
            Press("UI_ConcertList(Clone)", "OnClick_Slot 0");
            Until(() => Active("UI_ConcertInfo(Clone)/ConcertStartPanel"), "start panel");
            player.Handle("send UI_ConcertInfo(Clone) OnClick_StartConcert");
            Until(() => Active("ConcertPlaying(Clone)/ArtistLayer/0"), "running concert");
            Assert.Equal(1, Game.ConcertData.ExploreId);
            Assert.Equal(1, Game.ConcertData.ExploreAvataSlotList.Single().AvataId);

            // Speed up with a ticket: the concert is over at once; then too little time is left.
            player.Handle("send ConcertPlaying(Clone) ReduceTimeConcert");
            Press("UI_UseItemConfirm", "OnClick_Confirm");
            Until(() => MsgBox() == Game.StringDB[309], "sped up");
            Assert.Equal(1, Count(4));
            player.Handle("send UI_MsgBox OnClick_Close");
            Until(() => Active("ConcertPlaying(Clone)/PanelReward"), "reward panel");
            player.Handle("send ConcertPlaying(Clone) ReduceTimeConcert");
            Press("UI_UseItemConfirm", "OnClick_Confirm");
            Until(() => MsgBox() == Game.StringDB[308], "too little time left");
            Assert.Equal(1, Sent("DecreaseExploreLeftTime"));
            player.Handle("send UI_MsgBox OnClick_Close");

            // Each artist's reward (the client draws it from concert_reward), then the completion.
            player.Handle("send ConcertPlaying(Clone) OnClick_GetRewardAll");
            Until(() => Active("TotalRewardPanel(Clone)/CloseButton"), "total reward");
            Assert.Equal(110, Game.PlayerInfo[ClientConsts.PlayerInfo.Coin]);
            player.Handle("send TotalRewardPanel(Clone) OnClick_Close");
            Until(() => Active("ConcertPlaying(Clone)/PanelFinish"), "finish panel");
            player.Handle("send ConcertPlaying(Clone) OnClick_CompleteConcert");
            Until(() => Active("ConcertWorldMap(Clone)/ListContent/0"), "world map again");
            Assert.Equal(10, Game.PlayerInfo[ClientConsts.PlayerInfo.Exp]);
            Assert.True(Game.DataList_BoolType[ClientConsts.GameData.Concert].IsEnable(1));
        }

        [Fact]
        public void ConcertRefusalsAndStaleConcerts()
        {
            Enter("GardenConcert", "Concert");
            Until(() => Active("ConcertWorldMap(Clone)/ListContent/0"), "world map");
            // Concerts 2-5: previous concert not done, level too low, artist 2 not owned, a full
            // party of artists 1 and 2 asked: no start panel, the reason shown.
            foreach (int[] refusal in new[] { new[] { 1, 310 }, new[] { 2, 311 }, new[] { 3, 274 }, new[] { 4, 322 } })
            {
                player.Handle("send ConcertWorldMap(Clone) OnClick_HallIcon 0");
                Press("UI_ConcertList(Clone)", "OnClick_Slot " + refusal[0]);
                Until(() => Active("UI_ConcertInfo(Clone)/TextConcertCondition"), "refusal " + refusal[1]);
                Assert.Equal(Game.StringDB[refusal[1]], Live<UI_Concert_Info>().TextConcertCondition.text);
                Assert.False(Active("UI_ConcertInfo(Clone)/ConcertStartPanel"));
                Object.Destroy(Live<UI_Concert_Info>().gameObject);
            }
            Assert.Equal(0, Sent("StartExplore"));

            // A running concert the tables don't know, as its server lists it: cancelled while time is
            // left; once over, each artist's reward is taken and it is completed. Then the world map.
            TimeSpan? left = TimeSpan.FromMinutes(10);
            bool rewarded = false;
            server.Answering = (request, reply) =>
            {
                var running = reply as GetRunningExploreResponse;
                if (running != null && left != null)
                {
                    running.ResultNumber = 0;
                    running.ExploreId = 99;
                    running.LeftCompleteInTime = left.Value;
                    running.ExploreAvataSlotList.Add(new RunningExploreAvataSlotInfo { SlotNumber = 1, AvataId = 1, IsExistReward = !rewarded });
                }
                rewarded |= request is AcquireExploreRewardRequest;
                if (request is CancelExploreRequest || request is CompleteExploreRequest) left = null;
            };
            Live<Scene_Concert>().InitConcertScene();
            Until(() => Sent("CancelExplore") == 1 && Active("ConcertWorldMap(Clone)/ListContent/0"), "cancelled");
            left = TimeSpan.Zero;
            Live<Scene_Concert>().InitConcertScene();
            Until(() => Sent("CompleteExplore") == 1 && Active("ConcertWorldMap(Clone)/ListContent/0"), "completed");
            Assert.Equal(1, Sent("AcquireExploreReward"));
        }

        static UI_Comp_Interior_Slot Entry(string name)
        {
            return Object.FindObjectsOfType<UI_Comp_Interior_Slot>().Single(slot => slot.ItemName.text == name);
        }

        [Fact]
        public void InteriorChangeBuyAndInstall()
        {
            Enter("GardenTown", "Town");
            player.Handle("send UI_Bottom OnClick_Button TownInteriorInven");
            Until(() => Active("UI_Interior(Clone)/ListContent/ContentSlot(Clone)"), "interior list");
            UI_Comp_Interior interior = Live<UI_Comp_Interior>();
            interior.OnClick_Category("1500", ClientConsts.InteriorCategory.Normal);
            player.RunFor(0.5f);
            // A town background (id over 10000) changes at once; a shop item unmet its condition is
            // refused; another is bought and placed.
            Entry("town background 2").OnClick_Slot();
            Until(() => Game.MyTownUserData.TownBackgroundId == 10004 && !UI_Public.isLoading, "background changed");
            Assert.Equal("10004", Live<UI_Comp_Town>().TownBackgroundFile);
            Entry("shop floor (level 99)").OnClick_Slot();
            Assert.Equal(string.Format(Game.StringDB[297], ConditionManager.Instance.StringCondition("lv", "99")), MsgBox());
            player.Handle("send UI_MsgBox OnClick_Close");
            Entry("shop background").OnClick_Slot();
            Press("UI_UseItemConfirm", "OnClick_Confirm");
            Until(() => UI_Public.m_Confirm.gameObject.activeSelf, "place it now?");
            Assert.True(Game.DataList_BoolType[ClientConsts.GameData.Interior].IsEnable(501));
            Press("UI_Confirm", "OnClick_Confirm");
            Until(() => Game.MyTownUserData.TownBackgroundId == 501 && !UI_Public.isLoading, "shop background placed");
            Assert.Equal("501", Live<UI_Comp_Town>().TownBackgroundFile);
            Assert.True(Entry("shop background").IconUse.activeSelf);

            // A set: its detail, bought, then its pieces placed (no foreground in it: 20000).
            interior.OnClick_Category("1501", ClientConsts.InteriorCategory.SetItem);
            player.RunFor(0.5f);
            Entry("interior set 1").OnClick_Slot();
            Until(() => Active("UI_InteriorInfo(Clone)/BuyButtonPanel"), "set detail");
            player.Handle("send UI_InteriorInfo(Clone) OnClick_BuySetItem");
            Press("UI_UseItemConfirm", "OnClick_Confirm");
            Until(() => UI_Public.m_Confirm.gameObject.activeSelf, "place the set now?");
            Press("UI_Confirm", "OnClick_Confirm");
            Until(() => Game.MyTownUserData.TownBackgroundId == 503 && !UI_Public.isLoading, "set placed");
            Assert.True(Game.DataList_BoolType[ClientConsts.GameData.Interior].IsEnable(601));
            Assert.Equal(20000, Game.MyTownUserData.TownForegroundId);
            Assert.Equal(new[] { 2, 3 }, new[] { Sent("AcquireInterior"), Sent("ChangeTown") });
        }

        [Fact]
        public void InteriorShopDraws()
        {
            Give(GlobalConsts.ItemTypes.INVENTORY, 5, 1);
            Enter("GardenTown", "Town");
            player.Handle("send UI_Bottom OnClick_Button TownInteriorShop");
            Until(() => Active("UI_InteriorShop(Clone)/ListContent/ContentSlot(Clone)"), "interior shop");
            UI_Comp_InteriorShop shop = Live<UI_Comp_InteriorShop>();
            // The free draw (one a day: the second refused), one for a coupon (item 5), one for 10
            // coins, three for 10 stars (the paid ones with a point each). The client draws stickers
            // 20/21 from interior_prob.
            shop.OnClick_Item(1, "0");
            Until(() => Count(20) + Count(21) == 1 && !UI_Public.isLoading, "free draw");
            shop.OnClick_Item(1, "0");
            Assert.Equal(string.Format(Game.StringDB[161], Game.Get_TimeToStringTrim(86399)), MsgBox());
            player.Handle("send UI_MsgBox OnClick_Close");
            shop.OnClick_Item(1, "1");
            Until(() => Count(20) + Count(21) == 2 && !UI_Public.isLoading, "draw for a coupon");
            shop.OnClick_Item(1, "2");
            Until(() => Count(20) + Count(21) == 3 && !UI_Public.isLoading, "draw for coins");
            shop.OnClick_Item(1, "3");
            Until(() => Count(20) + Count(21) == 6 && !UI_Public.isLoading, "draws for stars");
            Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { "AcquireRewardFromIntervalRegen", "AcquireInventoryItemForItem",
                "AcquireInventoryItemForCurrency", "AcquireInventoryItemChainForCurrency" }.Select(Sent));
            Assert.Equal(new[] { 0, 90, 90, 5 }, new[] { Count(5), Game.PlayerInfo[ClientConsts.PlayerInfo.Coin], Game.PlayerInfo[ClientConsts.PlayerInfo.Cash], Count(3) });
        }

        [Fact]
        public void TownEditorInstallMoveRemove()
        {
            Give(GlobalConsts.ItemTypes.INVENTORY, 20, 2);
            Enter("GardenTown", "Town");
            // Install sticker 20 from the editor's own list (the town has 10 free sticker slots).
            player.Handle("send TownPanel(Clone) OnClick_OpenInteriorItemInven");
            Until(() => Active("UI_Interior(Clone)/ListContent/ContentSlot(Clone)"), "sticker list");
            Entry("sticker 1").OnClick_Slot();
            Until(() => Active("20"), "new sticker");
            player.Handle("send TownPanel(Clone) OnClick_ConfirmEditMode");
            Until(() => Sent("EquipTownObject") == 1 && !UI_Public.isLoading, "installed");
            Transform sticker = GameObject.Find("20").transform;
            Assert.Equal(Live<UI_Comp_TownEditor>().ItemLayer[0], sticker.parent);
            Assert.Equal(1, Count(20));
            // Move it (dragged to the pointer, at 0,0), then remove it: it goes back to the bag.
            player.Handle("send 20 OnPress_Item");
            player.RunFor(0.2f);
            player.Handle("send 20 OnRelease_Item");
            player.Handle("send TownPanel(Clone) OnClick_ConfirmEditMode");
            Until(() => Sent("MoveTownObject") == 1 && !UI_Public.isLoading, "moved");
            Assert.Equal(Vector2.zero, (Vector2)sticker.localPosition);
            player.Handle("send TownPanel(Clone) OnClick_StartEditMode");
            player.Handle("send 20 OnPress_Item");
            player.Handle("send TownPanel(Clone) OnClick_RemoveItem");
            Until(() => !Active("20") && !UI_Public.isLoading, "removed");
            Assert.Equal(new[] { 2, 2 }, new[] { Sent("EquipTownObject"), Count(20) });
        }

        static UI_Comp_TownArtistSetting_Slot Slot(int index)
        {
            return Live<UI_Comp_TownArtistSetting>().ContentPanel.GetChild(index).GetComponent<UI_Comp_TownArtistSetting_Slot>();
        }

        /// <summary>Picks entry `entry` of the artist selection for the setting screen's slot.</summary>
        void Pick(int slot, int entry)
        {
            int changes = Sent("ChangeTownAvata");
            Slot(slot).OnClick_SetArtist();
            Until(() => Active("UI_SelectArtist(Clone)/ListContent/" + entry), "artist selection");
            Live<UI_Comp_SelectArtist>().OnClick_Slot(entry);
            Until(() => Sent("ChangeTownAvata") > changes && !UI_Public.isLoading && Live<UI_Comp_TownArtistSetting>() != null, "artist set");
        }

        [Fact]
        public void TownAvatarsUnlockSetLeaderDress()
        {
            Enter("GardenTown", "Town", () =>
            {
                Game.DataList_SlotType[ClientConsts.GameData.Artist].Increase(2, 1);
                Game.DataList_BoolType[ClientConsts.GameData.Costume].SetEnable(2);
            });
            player.Handle("send UI_Bottom OnClick_Button TownArtistSetting");
            Until(() => Live<UI_Comp_TownArtistSetting>() != null && !UI_Public.isLoading, "artist setting");
            Assert.Equal(UI_Comp_TownArtistSetting_Slot.SlotCondition.LockedCondition, Slot(4).ConditionState);
            // Unlock slot 2 (its town_config price: free), set artist 2 there, then make artist 2
            // the leader (slot 1): slot 2 is emptied first.
            Slot(1).OnClick_UnLockPanel();
            Press("UI_Confirm", "OnClick_Confirm");
            Until(() => MsgBox() == Game.StringDB[144], "slot unlocked");
            Assert.True(Game.MyTownAvataList[1].IsUnlock);
            Press("UI_MsgBox", "OnClick_Close");
            Pick(1, 1);
            Assert.Equal(2, Game.MyTownAvataList[1].TownAvataId);
            Pick(0, 1);
            Assert.Equal(new[] { 2, 0, 3 }, new[] { Game.MyTownAvataList[0].TownAvataId, Game.MyTownAvataList[1].TownAvataId, Sent("ChangeTownAvata") });
            Assert.Equal("2", Game.PlayerData[ClientConsts.PlayerData.LeaderID]);
            Assert.True(Game.MyTownAvataList[0].TownAvataDressState.IsEnable(GlobalConsts.AvataDressTypes.Hat));
            // The leader's dress: the owned hat taken off.
            Slot(0).OnClick_Detail();
            Until(() => Active("UI_TownArtistDetail(Clone)"), "dress window");
            UI_Comp_TownArtistChange dress = Live<UI_Comp_TownArtistChange>();
            dress.OnClick_ChangeStateCostume(dress.ListContent_Costume.Find("Hat").gameObject);
            dress.OnClick_ChangeCostume();
            Until(() => Sent("ChangeTownAvata") == 4 && !Active("UI_TownArtistDetail(Clone)"), "dress changed");
            Assert.False(Game.MyTownAvataList[0].TownAvataDressState.IsEnable(GlobalConsts.AvataDressTypes.Hat));
        }
    }
}
