// The jobs (collections and rewards, daily login, profile, options, story, tutorial and
// the rest), each through the game's own classes: the player (stubs/UnityPlayer) logs in with saved
// keys against the GameServer stand-in; the taps are the input lines a person's taps stand for.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

namespace Tests
{
    [Collection("Engine")]
    public class ProfileCollectionJobTests : GameTestBase
    {
        static int Coin { get { return Game.PlayerInfo[ClientConsts.PlayerInfo.Coin]; } }

        /// <summary>Opens an input box with the tap, types the text and confirms it.</summary>
        void Input(string open, string text)
        {
            // The open tap shows the input box, Type fills and confirms it, and the one second of
            // play gives the server's reply time to arrive before the caller asserts on it.
            player.Handle("send " + open);
            Type(text);
            player.RunFor(1f);
        }

        /// <summary>The Game scene's menu, then one of its buttons.</summary>
        void Menu(string menu)
        {
            // The garden menu needs half a second of play after its bottom-bar tap before one of
            // its MenuGrid buttons is sent.
            Tap("Scene_Game", "send UI_Bottom OnClick_Button GardenMenu");
            player.RunFor(0.5f);
            player.Handle("send Panel_Menu OnClick_Button MenuGrid/" + menu);
        }

        /// <summary>Through the bottom bar's button to the scene; `Back` returns to the garden.</summary>
        void Go(string button, string scene)
        {
            player.Handle("send UI_Bottom OnClick_Button " + button);
            // Waits up to ten seconds for the scene load; on a timeout the failure names the scene
            // that never became active.
            Assert.True(player.RunUntil(() => SceneManager.GetActiveScene().name == scene, 10f), "no scene " + scene);
            player.RunFor(1f);
        }

        /// <summary>An account owning artist 1 (not its costume) with 500 coins.</summary>
        void OwnsArtist1()
        {
            // Artist 1 is given as the MANDRAKE_NORMAL item of id 1, one of it; no costume is
            // given, which the costume tests rely on.
            Give(GlobalConsts.ItemTypes.MANDRAKE_NORMAL, 1, 1);
            Give(GlobalConsts.ItemTypes.CURRENCY, (int)GlobalConsts.CurrencyTypes.COIN, 500);
        }

        [Fact]
        public void CollectionRewardsAchievementAndQuestsAreClaimed()
        {
            Give(GlobalConsts.ItemTypes.MANDRAKE_NORMAL, 1, 1);   // the leader, its flower ripe
            // Enables costume 1 so that quest 602's costume counts as owned, makes artist 1 the
            // leader and ripens its flower, all before the game scene runs.
            ToGame(() => { Game.DataList_BoolType[ClientConsts.GameData.Costume].SetEnable(1); Game.PlayerData[ClientConsts.PlayerData.LeaderID] = "1"; Flower(1, 1); });
            // No harvest yet today: the server refuses the first harvest reward's (hidden) claim (the window closes).
            const string list = "UI_CollectionReward(Clone)/ListContent/0";
            // Kept as one action and run three times, because the window closes after each claim
            // or refusal and must be opened again from the bottom bar.
            Action open = () =>
            {
                player.Handle("send UI_Bottom OnClick_Button GardenReward");
                Tap("UI_CollectionReward(Clone)/ListContent/Tip", "send UI_CollectionReward(Clone) OnClick_Category 0");
            };
            open();
            // This first claim is sent and refused, since the day's harvest count is still 0; it
            // is the first of the two AcquireAchievementDailyReward requests counted at the end.
            Press(list);
            Assert.Equal("string 312", Message());
            // One harvest (10 coins), counted by the server: the reward (100 coins) is given.
            player.Handle("send Scene_Game/Panel_Garden OnClick_HarvestAll");
            // The claim waits for the server's answer to raise the daily count to 1; claiming
            // earlier would be refused again like the first try.
            Assert.True(player.RunUntil(() => Game.AchievementData[GlobalConsts.AcheivementTypes.HARVEST_COUNT].DailyCount == 1, 10f), "harvest not counted");
            open();
            Press(list);
            Press("UI_GetItem(Clone)", "OnClick_Close");
            // Ten coins from the one harvest plus the 100-coin reward make 110.
            Assert.Equal(110, Coin);
            open();
            // Quests: 601 (50 coins); 602's costume is owned, so 20 coins instead; 603 waits for level 99.
            player.Handle("send UI_CollectionReward(Clone) OnClick_Category 430");
            // Each claim removes the entry at the top, so pressing index 0 twice claims 601 and
            // then 602.
            for (int quest = 601; quest <= 602; quest++)
            {
                Press(list);
                Press("UI_GetItem(Clone)", "OnClick_Close");
            }
            // 110 plus 50 for quest 601 and 20 for quest 602 make 180.
            Assert.Equal(180, Coin);
            Press(list);   // (603 lists first now)
            // Quest 603 is refused on the client with a message box, so no third
            // CompleteCollectQuest goes out.
            Assert.Equal("string 280", MsgBox());
            // Two reward claims: the refused one before the harvest and the one given after it.
            Assert.Equal(2, Sent("AcquireAchievementDailyReward"));
            Assert.Equal(2, Sent("CompleteCollectQuest"));
        }

        [Fact]
        public void CollectionBooksListWhatIsCollected()
        {
            OwnsArtist1();
            // Only furniture 20 is enabled; the title below then counts one collected out of
            // three.
            ToGame(() => Game.DataList_BoolType[ClientConsts.GameData.CollectionFurniture].SetEnable(20));
            Go("GardenArtistCollection", "Collection");
            Press("UI_CollectionBook_Artist(Clone)/ListContent/GenContentGroup(Clone)/1");   // (not owned)
            Assert.Equal("string 267", MsgBox());
            // One artist is owned out of the two the book lists, which gives the 1/2 in the title.
            Assert.Equal("string 425 1/2", Object.FindObjectOfType<UI_Comp_CollectionArtist>().TextTitle.text);
            Press("UI_MsgBox", "OnClick_Close");
            Go("Back", "Game");
            Menu("CollectionFurniture");
            Press("UI_CollecionBook_Furniture(Clone)/ListContent/1");   // (not collected)
            Assert.Equal("string 203", MsgBox());
            Assert.Equal("string 435 1/3", Object.FindObjectOfType<UI_Comp_CollectionFurniture>().TextTitle.text);
            Press("UI_MsgBox", "OnClick_Close");
            // Index 0 is the collected furniture, so it opens its info window instead of a message
            // box.
            Press("UI_CollecionBook_Furniture(Clone)/ListContent/0");
            Assert.True(player.RunUntil(() => Active("UI_InteriorItemInfo(Clone)"), 5f), "no furniture info");
        }

        [Fact]
        public void ViewingAnUnrewardedIllustGivesItsReward()
        {
            // One piece of illust 1 is added before the game starts, so its reward is still
            // unclaimed.
            ToGame(() => Game.DataList_SlotType[ClientConsts.GameData.Illust].Increase(1, 1));
            Menu("CollectionIllust");
            const string book = "UI_CollectionBook_Illust(Clone)/ListContent/";
            Press(book + "0");
            Press("UI_GetItem(Clone)", "OnClick_Close");
            Tap("UI_IllustInfo(Clone)/TopInfoUI", "send UI_IllustInfo(Clone) OnClick_Close");
            // The first view's reward is the only source of coins in this test: 30.
            Assert.Equal(30, Coin);
            // The reward flag is what stops a second reward on the next view.
            Assert.True(Game.DataList_BoolType[ClientConsts.GameData.IllustReward].IsEnable(1));
            // Seen again: no second reward. Illust 2 (0 of its 2 pieces) is not shown.
            Press(book + "0");
            Tap("UI_IllustInfo(Clone)/TopInfoUI", "send UI_IllustInfo(Clone) OnClick_Close");
            Press(book + "1");
            Assert.Equal("string 282", MsgBox());
            // Only the first view sent a claim; the second view and the refused illust 2 sent
            // none.
            Assert.Equal(1, Sent("AcquireIllustReward"));
        }

        [Fact]
        public void DailyAndLimitedLoginRewardsAreClaimed()
        {
            // The first start: day 1 of the daily reward (100 coins, LoginRewards.txt) is due and shown.
            ToGame(dailyLogin: true);
            Press("UI_DailyLogin(Clone)", "OnClick_Close");
            Press("UI_GetItem(Clone)", "OnClick_Close");
            Assert.Equal(100, Coin);
            // The top bar's event button is tapped only after the daily window has closed.
            Assert.True(player.RunUntil(() => !Active("UI_DailyLogin(Clone)"), 5f));
            // The limited login's day 1 (50 coins), from the top bar's event button.
            player.Handle("send UI_Top OnClick_Button ButtonEvent");
            Press("UI_DailyLimitLogin(Clone)", "OnClick_Close");
            Press("UI_GetItem(Clone)", "OnClick_Close");
            // 100 from the daily reward plus 50 from the limited one make 150.
            Assert.Equal(150, Coin);
            Assert.Equal(new[] { 1, 1 }, new[] { Sent("AcquireLoginReward"), Sent("AcquireLoginLimitReward") });
        }

        [Fact]
        public void ArtistInfoShowsCostumeConditionAndBuysSeed()
        {
            OwnsArtist1();
            ToGame();
            Go("GardenArtistCollection", "Collection");
            Press("UI_CollectionBook_Artist(Clone)/ListContent/GenContentGroup(Clone)/0");
            // The ButtonClose path is tapped before the costume buy; because the costume is not
            // owned, the buy shows its condition instead of buying.
            Tap("UI_ArtistInfo(Clone)/ButtonClose", "send UI_ArtistInfo(Clone) OnClick_BuyCostume Hat");
            Assert.Equal("string 257 string 1501 5", MsgBox());
            Press("UI_MsgBox", "OnClick_Close");
            Tap("UI_ArtistInfo(Clone)/ButtonClose", "send UI_ArtistInfo(Clone) OnClick_Close");
            // The seed shop's unowned seed 2 (100 coins): its info window buys it.
            Go("Back", "Game");
            player.Handle("send UI_Bottom OnClick_Button GardenSeedShop");
            // Index 1 of the seed list is seed 2, which this account does not own.
            Press("UI_InvenSeed(Clone)/ListContent/GenContentGroup(Clone)/1");
            Tap("UI_ArtistInfo(Clone)/ButtonClose", "send UI_ArtistInfo(Clone) OnClick_BuySeed");
            Press("UI_Confirm", "OnClick_Confirm");
            Assert.True(player.RunUntil(() => Game.DataList_BoolType[ClientConsts.GameData.Seed].IsEnable(2), 5f), "no seed");
            // 500 coins from OwnsArtist1 minus the seed's 100 leave 400.
            Assert.Equal(400, Coin);
        }

        [Fact]
        public void MyInfoChangesNicknameCommentLeaderAndAvatarIllust()
        {
            OwnsArtist1();   // and artist 2, 15 stars; artist 1 the leader
            Give(GlobalConsts.ItemTypes.MANDRAKE_NORMAL, 2, 1);
            // 15 stars: enough for one 10-star nickname change but not for a second one.
            Give(GlobalConsts.ItemTypes.CURRENCY, (int)GlobalConsts.CurrencyTypes.CASH, 15);
            ToGame(() =>
            {
                // The first town avatar is set to 1 and artist 1 is made the leader, so the leader
                // change to 2 below can be seen in the garden.
                Game.MyTownAvataList[0].TownAvataId = 1;
                Game.PlayerData[ClientConsts.PlayerData.LeaderID] = "1";
            });
            player.Handle("send UI_Top OnClick_OpenMyInfo");
            Tap("UI_MyInfo(Clone)", "send UI_MyInfo(Clone) OnClick_OpenIllustSelectWindow");
            Assert.Equal("string 141", MsgBox());   // (no illust yet)
            // Nickname: a filtered word and a one-letter name are refused; a good one costs 10 stars.
            foreach (string[] refused in new[] { new[] { "badword", "string 163" }, new[] { "A", "string 264" } })
            {
                Press("UI_MsgBox", "OnClick_Close");
                Input("UI_MyInfo(Clone) OnClick_ChangeNickName", refused[0]);
                Assert.Equal(refused[1], MsgBox());
            }
            Press("UI_MsgBox", "OnClick_Close");
            // Typed with no new open tap after the one-letter refusal.
            Type("Newbie");
            Assert.True(player.RunUntil(() => Game.PlayerData[ClientConsts.PlayerData.Nick] == "Newbie", 5f), "nick not changed");
            // 15 stars minus the 10 this change cost leave 5.
            Assert.Equal(5, Game.PlayerInfo[ClientConsts.PlayerInfo.Cash]);
            Press("UI_MsgBox", "OnClick_Close");
            // With 5 stars left, which is under the 10-star cost, the second change is not sent; a
            // store offer appears instead.
            Input("UI_MyInfo(Clone) OnClick_ChangeNickName", "Another");   // 5 stars left: the store is offered
            Assert.StartsWith("string 171", UI_Public.m_Confirm.lbl_text.text);
            // Only Newbie's change reached the server; the refused names and the unaffordable one
            // were stopped on the client.
            Assert.Equal(1, Sent("ChangeNick"));
            player.Handle("send UI_Confirm OnClick_Close");

            Input("UI_MyInfo(Clone) OnClick_ChangeComment", "hello there");
            Assert.True(player.RunUntil(() => Game.PlayerData[ClientConsts.PlayerData.Comment] == "hello there", 5f), "comment not changed");
            Press("UI_MsgBox", "OnClick_Close");
            player.Handle("send UI_MyInfo(Clone) OnClick_ChangeLeader");
            Press("UI_SelectArtist(Clone)/ListContent/1");
            Assert.True(player.RunUntil(() => Game.PlayerData[ClientConsts.PlayerData.LeaderID] == "2", 5f), "leader not changed");
            // Illust 1 is added mid-test, so the select window that refused to open earlier now
            // lists one entry.
            Game.DataList_SlotType[ClientConsts.GameData.Illust].Increase(1, 1);
            player.Handle("send UI_MyInfo(Clone) OnClick_OpenIllustSelectWindow");
            Press("UI_SelectIllust(Clone)/ListContent/0");
            Assert.True(player.RunUntil(() => Game.PlayerData[ClientConsts.PlayerData.IllustID] == "1", 5f), "avatar illust not changed");
            // Closed, the garden shows the new leader.
            player.Handle("send UI_MyInfo(Clone) OnClick_Close");
            // Kept as a method group, so each call searches the scene again for the garden avatar
            // instead of holding an object found once.
            Func<UI_Comp_Garden_Avata> garden = Object.FindObjectOfType<UI_Comp_Garden_Avata>;
            // The garden has to show skin_2, the skin that matches leader 2, before the test
            // passes.
            Assert.True(player.RunUntil(() => garden() != null && garden().SpineAvata.gameObject.activeSelf && garden().SpineAvata.initialSkinName == "skin_2", 5f), "no new leader in the garden");
        }

        [Fact]
        public void OptionsSaveVolumesRevertRefusedPushAndOpenPages()
        {
            ToGame(() => Game.PlayerData[ClientConsts.PlayerData.Nick] = "Tester");
            Menu("Option");
            // A push toggle the server refuses turns back.
            lock (server.ResultNumbers) server.ResultNumbers["UpdateDeviceInfo.aspx"] = 500;
            // BGM is set to 0.25 and SE to 0.3 before the push toggle, whose refusal then plays
            // its alert at the new SE volume.
            Tap("UI_Option(Clone)", "send UI_Option(Clone) OnChange_VolumeBGM 0.25", "send UI_Option(Clone) OnChange_VolumeSE 0.3", "send CheckPush Touch");
            Assert.True(player.RunUntil(() => MsgBox() == "string 232", 5f), "no failure message");
            Assert.Equal(0.3f, SoundManager.GetSingleton().GetChannel(ClientConsts.SoundChanel.PublicSE).Volume);   // (its alert)
            // The refused toggle leaves push in use: the game flag stays off and the checkbox
            // stays on.
            Assert.False(Game.Info_NoUsePush);
            Assert.True(GameObject.Find("CheckPush").GetComponent<CheckBox>().isOn);
            Press("UI_MsgBox", "OnClick_Close");
            player.Handle("send UI_Option(Clone) OnClick_OptionMenu Contact");
            player.Handle("send UI_Option(Clone) OnClick_OptionMenu Serialkey");
            // The contact page carries the account's user key and then an os parameter; the serial
            // page carries the nickname set at the start.
            Assert.StartsWith("https://contact.invalid/?key=" + UserKey + "&os=", Application.OpenedURLs[0]);
            Assert.Equal("https://serial.invalid/?nick=Tester", Application.OpenedURLs[1]);
            player.Handle("send UI_Option(Clone) OnClick_OptionMenu Terms1");
            Press("UI_Terms(Clone)", "OnClick_Close");
            player.Handle("send UI_Option(Clone) OnClick_OptionMenu GoTitle");
            Assert.True(player.RunUntil(() => SceneManager.GetActiveScene().name == "Update", 10f), "not back to the title");
            // After going back to the title the BGM volume from the slider is found in PlayerPrefs
            // as the string 0.25.
            Assert.Equal("0.25", PlayerPrefs.GetString("OPTION_BGM"));
        }

        [Fact]
        public void HelpNoticeAndEventList()
        {
            ToGame();
            Menu("Help");
            Press("UI_Help(Clone)/ListContent/1");
            Press("UI_HelpContent(Clone)", "OnClick_Close");
            // Index 1 of the help list opens the second help entry, whose text is checked after
            // the window's close tap.
            Assert.Equal("help 2 (placeholder text)", Object.FindObjectOfType<UI_Comp_HelpContents>().lbl_text.text);
            // The NoToday1 pref is emptied just before the Notice button is sent.
            PlayerPrefs.SetString("NoToday1", "");
            Menu("Notice");
            Assert.True(player.RunUntil(() => UI_Public.m_Notice.NoticeText.text == "Notice 1 (placeholder text).", 5f), "no notice");
            Press("UI_Notice", "OnClick_Close");
            // The event list opens the daily login window; a failed claim shows no reward.
            Game.CoolTimeData[ClientConsts.CoolTimeType.DailyLogin] = DateTime.Now;   // (due, as its server says)
            // The reward claim itself is answered with 500, so the window is opened normally but
            // the claim fails.
            lock (server.ResultNumbers) server.ResultNumbers["AcquireLoginReward.aspx"] = 500;
            Menu("Event");
            Press("UI_EventList(Clone)/ListContent/0");
            Press("UI_DailyLogin(Clone)", "OnClick_Close");
            Assert.True(player.RunUntil(() => MsgBox() == "string 201", 5f), "no failure message");
            Press("UI_MsgBox", "OnClick_Close");
            player.RunFor(1f);
            // One more second of play shows that no reward window comes late.
            Assert.False(Active("UI_GetItem(Clone)"));
            // No coins were given at any point, so a failed claim leaves the count at 0.
            Assert.Equal(0, Coin);
        }

        [Fact]
        public void StoryIsReadAndItsCompletionRewarded()
        {
            ToGame(() => Game.PlayerData[ClientConsts.PlayerData.Nick] = "Tester");
            Go("GardenTown", "Town");
            player.Handle("send UI_Bottom OnClick_Button TownStory");
            // Index 1 is story 2, refused on the client because of its level condition.
            Press("UI_Story(Clone)/ListContent/1");   // (story 2 waits for level 99)
            // The expected refusal text ends in a line break.
            Assert.Equal("string 157 string 1501 99" + Environment.NewLine, MsgBox());
            Press("UI_MsgBox", "OnClick_Close");
            Press("UI_Story(Clone)/ListContent/0");
            Tap("UI_StoryDetail(Clone)/PanelTitle", "send UI_StoryDetail(Clone) OnClick_Start");
            Tap("UI_StoryDetail(Clone)/ButtonNext");
            // The story's line fills in the nickname Tester that was set at login.
            Assert.Equal("hello Tester", Object.FindObjectOfType<UI_Comp_Story_Detail_TextBox>().TextTalk.text);
            player.Handle("send UI_StoryDetail(Clone) OnClick_NextTalk");
            Tap("UI_StoryDetail(Clone)/ButtonNext", "send UI_StoryDetail(Clone) OnClick_NextTalk");
            Press("UI_GetItem(Clone)", "OnClick_Close");
            Tap("UI_StoryDetail(Clone)/PanelFinish", "send UI_StoryDetail(Clone) OnClick_Close", "send UI_Story(Clone) OnClick_Close");
            // The 40 coins all come from finishing the story; nothing else in this test gives
            // coins.
            Assert.Equal(40, Coin);
            Assert.True(Game.CheckCompleteStory("1"));
            // Back in the garden, the collection's story book replays it, without a second reward.
            player.RunFor(1f);
            Go("Back", "Game");
            Menu("CollectionStory");
            Press("UI_CollectionBook_Story(Clone)/ListContent/0");
            Tap("UI_StoryDetail(Clone)/PanelTitle", "send UI_StoryDetail(Clone) OnClick_Skip");
            Tap("UI_StoryDetail(Clone)/PanelFinish", "send UI_StoryDetail(Clone) OnClick_Close");
            // Only the first reading completed the quest; the replay from the collection book sent
            // no second CompleteCollectQuest.
            Assert.Equal(1, Sent("CompleteCollectQuest"));
        }

        [Fact]
        public void TutorialStepsThroughItsDialoguesAndClaimsItsQuests()
        {
            // The second argument starts the account in the tutorial, and the novel window already
            // shows step 3.
            ToGame(null, true);
            Assert.Equal("tutorial step 3", Object.FindObjectOfType<UI_Comp_Novel>().TextContent.text);
            // A person taps what each step shows: dialogues, focus marks, the meteor's effect, the
            // harvest result (its effect, its info) and the quest rewards.
            string[] taps = { "UI_Novel(Clone) OnClick_Close", "UI_Focus(Clone) OnClick_Touch", "UI_GetItem(Clone) OnClick_Close",
                              "Fx_Manager/MeteorFx OnClick_Close", "Scene_Game/Panel_Garden/HarvestResult OnClick_Skip" };
            // At most 60 rounds of half a second, which is 30 seconds of play. The loop ends early
            // once the EX_ARTIST tutorial is marked complete.
            for (int i = 0; i < 60 && !Game.TutorialComplete[(int)ClientConsts.TUTORIAL_TYPE.EX_ARTIST]; i++)
            {
                player.RunFor(0.5f);
                // The object path is the text before the first space. The first tap in the array
                // whose object is active wins, so the order of taps decides which one is sent when
                // several windows are up.
                string tap = taps.FirstOrDefault(t => Active(t.Split(' ')[0]));
                if (tap != null) player.Handle("send " + tap);
            }
            Assert.True(Game.TutorialComplete[(int)ClientConsts.TUTORIAL_TYPE.EX_ARTIST], "tutorial not finished");
            Assert.True(Game.DataList_BoolType[ClientConsts.GameData.CollectionReward].IsEnable(600));
            Assert.True(Game.DataList_BoolType[ClientConsts.GameData.CollectionReward].IsEnable(599));
            string[] steps = { "PlantSeedUseMeteor", "CompleteCollectQuest", "ReduceFlowerTimeFromInventoryItem", "HarvestAndPlant" };
            // Other requests are filtered out, leaving the tutorial's server steps in order: plant
            // with a meteor, claim a quest, shorten the flower time, harvest and plant, then plant
            // with a meteor and claim a quest again.
            Assert.Equal(new[] { steps[0], steps[1], steps[2], steps[3], steps[0], steps[1] }, server.Answered.Select(p => p.Replace(".aspx", "")).Where(steps.Contains));
            int exp = Game.PlayerInfo[ClientConsts.PlayerInfo.Exp];
            Assert.True(exp > 0, "no experience from the harvest");
            // Logged in again, the account's claimed quests (kept by the server) keep the tutorial done.
            ToGame(null, true);
            Assert.True(Game.TutorialComplete[(int)ClientConsts.TUTORIAL_TYPE.EX_ARTIST], "tutorial started again");
            // It keeps what it got too: the harvested artist, the quests' and harvest's coins, the harvest's experience.
            Assert.Equal(new[] { 30, 1, exp }, new[] { Coin, Game.DataList_SlotType[ClientConsts.GameData.Artist].GetItemCount(1), Game.PlayerInfo[ClientConsts.PlayerInfo.Exp] });
        }

        [Fact]
        public void RecommendUserNominatesAfterNicknameChecks()
        {
            ToGame();
            Menu("RecommendUser");
            // The input panel is tapped before the nickname box is opened.
            Tap("UI_RecommendUser(Clone)/PanelInput");
            Input("UI_RecommendUser(Clone) OnClick_InputNickname", "badword");
            Assert.Equal("string 163", MsgBox());
            Press("UI_MsgBox", "OnClick_Close");
            player.Handle("send UI_RecommendUser(Clone) OnClick_InputNickname");
            // Friend1 is typed and the box is closed, not confirmed, so nothing is nominated.
            Tap("UI_InputText", "type InputObj Friend1", "send UI_InputText OnClick_Close");
            player.RunFor(1f);
            Assert.Equal(0, Sent("ConfirmNominate"));   // (cancelled)
            // Opened again, the box is empty: a confirm without typing does not send the cancelled text.
            player.Handle("send UI_RecommendUser(Clone) OnClick_InputNickname");
            // The box opens empty, and confirming that empty box brings the same refusal message
            // as the one-letter nickname in the profile test.
            Tap("UI_InputText", "send UI_InputText OnClick_Confirm", "send UI_InputText OnClick_Close");
            Assert.Equal("string 264", MsgBox());
            Press("UI_MsgBox", "OnClick_Close");
            // A valid nickname, typed and confirmed, goes out as the one ConfirmNominate counted
            // below.
            Input("UI_RecommendUser(Clone) OnClick_InputNickname", "Friend1");
            Assert.True(player.RunUntil(() => Sent("GetNominateStatus") == 3, 5f), "state not fetched again");
            Assert.Equal(1, Sent("ConfirmNominate"));
        }

        /// <summary>From the garden into the town: true if the review prompt shows there.</summary>
        bool TownAsksForReview()
        {
            Go("GardenTown", "Town");
            // The review prompt counts as shown when the UI_Select object is active in the town.
            return Active("UI_Select");
        }

        [Fact]
        public void ReviewPromptKeepsItsGatesAndSendsTheAnswer()
        {
            // The server counts the seconds since the account was made, then since the last answer;
            // review_cooltime_sec is 10, review_limit_level 2.
            Action level2 = () => Game.PlayerInfo[ClientConsts.PlayerInfo.Lv] = 2;
            // Level 2 is met here, but fewer than 10 seconds have passed since the account was
            // made, so there is no prompt.
            ToGame(level2);
            Assert.False(TownAsksForReview(), "asked too soon");
            // The server counts real seconds, so the test sleeps the whole 10-second cooldown in
            // real time.
            Thread.Sleep(10000);
            // This login does not set level 2, which shows the level gate holds on its own once
            // the time gate has passed.
            ToGame();
            Assert.False(TownAsksForReview(), "asked under the level");
            // Both gates are now met: level 2, and more than 10 seconds since the account was
            // made.
            ToGame(level2);
            Assert.True(TownAsksForReview());
            player.Handle("send UI_Select OnClick_Select 2");   // review
            // The store page must be opened, the prompt closed and the loading screen gone before
            // the test counts the answer.
            Assert.True(player.RunUntil(() => Application.OpenedURLs.Contains("https://store.invalid/play") && !Active("UI_Select") && !UI_Public.isLoading, 5f), "no store page");
            Assert.Equal(1, Sent("UpdateReviewState"));
            Go("Back", "Game");
            // The cooldown now counts from the answer just sent, so going straight back to the
            // town asks nothing.
            Assert.False(TownAsksForReview(), "asked again at once");
        }

        [Fact]
        public void LocalPushIsScheduledUnlessPushIsOff()
        {
            ToGame();
            // The login's meteor list (its reset a day away) scheduled the meteor push.
            var scheduled = SA.Common.Pattern.Singleton<UM_NotificationController>.Instance.Scheduled;
            Assert.Equal(new[] { "public string push_meteor" }, scheduled.Values);
            Menu("Option");
            Tap("UI_Option(Clone)", "send CheckPush Touch");
            Assert.True(player.RunUntil(() => Game.Info_NoUsePush, 5f), "push not turned off");
            // Turning push off cleared every scheduled notification.
            Assert.Empty(scheduled);
            player.Handle("send CheckPush Touch");
            Assert.True(player.RunUntil(() => !Game.Info_NoUsePush, 5f), "push not turned on");
            // Turning push back on scheduled the meteor push again from the data the game already
            // holds.
            Assert.Equal(new[] { "public string push_meteor" }, scheduled.Values);
        }

        [Fact]
        public void RegenCooldownFetchesItsStateAgainAndAnExpiredLimitIsResetAtLogin()
        {
            const GlobalConsts.IntervalRegenTypes draw = GlobalConsts.IntervalRegenTypes.RANDOM_INTERIOR_ITEM;
            const GlobalConsts.LimitSystemTypes limit = GlobalConsts.LimitSystemTypes.MANDRAKE_INCREASE_WITH_CURRENCY;
            // The server lists the account's limit as expired.
            server.Answering = (request, reply) => (reply as GetLimitSystemDataListResponse)?.LimitSystemDataList.ForEach(l => l.LeftExpireTime = TimeSpan.Zero);
            ToGame(() =>   // the interior shop's free draw: none left, the next one due in a second
            {
                Game.IntervalState[draw].CurrentCount = 0;
                // No free draws left, and the cooldown ends one second after login; the top-bar
                // alert is expected to come on after that.
                Game.CoolTimeData[ClientConsts.CoolTimeType.InteriorItem] = DateTime.Now.AddSeconds(1);
            });
            Assert.Equal(1, Sent("UpdateLimitSystemData"));   // reset once, and a day left from the reset
            // A day is 86400 seconds; the lower bound of 86000 allows for time spent since the
            // reset.
            Assert.InRange(Game.LimitSystemData[limit].LeftExpireSecond, 86000, 86400);
            const string alert = "UI_Main/UI_Top/ButtonInteriorShop/TargetAlert";
            Assert.False(Active(alert));
            // Waits up to 30 seconds for the alert, well past the one-second cooldown.
            Assert.True(player.RunUntil(() => Active(alert), 30f), "no alert when the cooldown ends");
            Assert.True(Sent("GetIntervalRegenState") > 1, "state not fetched again");
            // After the new fetch the client shows one free draw again.
            Assert.Equal(1, Game.IntervalState[draw].CurrentCount);
        }
    }
}
