using System;
using Cmd;
using GameServer;
using Net;
using UnityEngine;
using Xunit;

namespace PrayerTransfer
{
    /// <summary>
    /// F34 prayer: the menu's first CP_LOAD_BLESSING only marks the data loaded; a jump to the prayer (PanelJumpMG, as a
    /// quest's or a way-to-get button does) loads the blessings again and that reply opens the prayer panel, whose cells
    /// (Config/e_prayer.sql: 500000001 free every 600 s, else 10 tokens; 500000002 100 tokens, 5 a day) send
    /// CP_SELF_BLESSING and take its reply (a card of a hero the player has goes back as CP_CONVERT_HEROCARD).
    /// F14 hero class transfer has no test: nothing opens its panel (MainSceneMG.OnTransferBtnClicked is empty).
    /// </summary>
    [Collection("Engine")]
    public class PrayerTests
    {
        const int Free = 500000001, Paid = 500000002;

        static Blessing Entry(int template, int count, int total, long secondsFromNow)
        {
            Blessing b = new Blessing();
            b.templateidx = template;
            b.count = count;
            b.total = total;
            b.timestamp = (int)(DateTimeOffset.UtcNow.ToUnixTimeSeconds() + secondsFromNow);
            return b;
        }

        static Server Menu()
        {
            Server server = GameHost.Boot();
            GameHost.Settle(server);
            Assert.True(Singleton<DataCenter>.Ins.ms_bFirstLoadBlessingData);
            return server;
        }

        static void Jump(Server server, params Blessing[] list)
        {
            BlessingList reply = new BlessingList();
            reply.list.AddRange(list);
            server.Register(NetProtocol.CP_LOAD_BLESSING, (body, session) => Server.Reply(reply));
            Singleton<PanelJumpMG>.Ins.JumpByConfigID(360200034);
            Assert.True(GameHost.Frames(() => Cell(Paid) != null));
        }

        /// <summary>The panel's cell showing the prayer (cells are filled in the table's order).</summary>
        static PrayerCellUIScript Cell(int id)
        {
            GameObject list = GameObject.Find("PrayerPanel(Clone)/Scroll/PrayerList");
            for (int i = 0; list != null && i < list.transform.childCount; i++)
            {
                PrayerCellUIScript cell = list.transform.GetChild(i).GetComponent<PrayerCellUIScript>();
                if (cell.TitleLabel.text == Singleton<ConfigMG>.Ins.m_QidaoTable.GetConfigByKey(id).NameKey)
                    return cell;
            }
            return null;
        }

        static int Bag(int template)
        {
            return Singleton<GlobalMG>.Ins.m_PlayDataController.GetItemNumByConfigId(template);
        }

        static ItemList_Response Items(params int[] templateAndNum)
        {
            ItemList_Response list = new ItemList_Response();
            for (int i = 0; i < templateAndNum.Length; i += 2)
            {
                ItemData_Response item = new ItemData_Response();
                item.itemidx = item.templateidx = templateAndNum[i];
                item.itemnum = templateAndNum[i + 1];
                list.list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// The server's draw: three of the sub-prayer's item and a card of the start hero (6001); a hero card sent back
        /// for conversion gives that hero's fragments (HeroReword 319499001: 10 of 4001).
        /// </summary>
        static void AnswerDraws(Server server)
        {
            server.Register(NetProtocol.CP_SELF_BLESSING, (body, session) =>
                Server.Reply(Items(Server.Read<Blessing_Request>(body).subclassidx == 501000001 ? 2001 : 3001, 3, 6001, 1)));
            server.Register(NetProtocol.CP_CONVERT_HEROCARD, (body, session) =>
                Server.Reply(Items(Server.Read<TemplateIdx_Request>(body).templateidx == 6001 ? 4001 : 0, 10)));
        }

        [Fact]
        public void FreePrayerSendsTheBlessingAndItsAwardsComeToTheBag()
        {
            Server server = Menu();
            AnswerDraws(server);
            Jump(server, Entry(Free, 0, 7, -5), Entry(Paid, 2, 7, 0));
            Assert.Equal(2, GameHost.Count(server, NetProtocol.CP_LOAD_BLESSING));
            PrayerCellUIScript cell = Cell(Free);
            Assert.False(cell.FreeCdLabel.gameObject.activeSelf);

            UICamera.Click(cell.PrayerBtn);

            Blessing_Request sent = GameHost.Sent<Blessing_Request>(server, NetProtocol.CP_SELF_BLESSING);
            Assert.Equal(new[] { Free, 501000001, 1, 1 }, new[] { sent.templateidx, sent.subclassidx, sent.ischeck, sent.ispay });
            Assert.Equal(3, Bag(2001));
            GameObject award = GameObject.Find("PrayerAwardPanel(Clone)");
            Assert.NotNull(award);
            Assert.True(GameHost.Frames(() => award.GetComponent<PrayerAwardUIScript>().ItemLayer.transform.childCount == 2));
            // The card of a hero the player has goes back for its fragments.
            Assert.Equal(6001, GameHost.Sent<TemplateIdx_Request>(server, NetProtocol.CP_CONVERT_HEROCARD).templateidx);
            Assert.Equal(new[] { 10, 0 }, new[] { Bag(4001), Bag(6001) });
            Assert.NotNull(GameObject.Find("HireHeroSuccess(Clone)"));
            // The free prayer is used: its cooldown runs again.
            Assert.True(cell.FreeCdLabel.gameObject.activeSelf);
        }

        [Fact]
        public void APaidPrayerNeedsItsTokensAndTheDailyLimitStopsIt()
        {
            Server server = Menu();
            AnswerDraws(server);
            Jump(server, Entry(Free, 1, 0, 300), Entry(Paid, 5, 0, 0));
            Assert.False(Cell(Paid).PrayerBtn.GetComponent<UIButton>().isEnabled);
            PrayerCellUIScript cell = Cell(Free);
            Assert.True(cell.FreeCdLabel.gameObject.activeSelf);

            // Not free while it cools down, and the role has no tokens: nothing goes out.
            UICamera.Click(cell.PrayerBtn);
            GameHost.Settle(server);
            Assert.Equal(0, GameHost.Count(server, NetProtocol.CP_SELF_BLESSING));
            Assert.Equal(0, Bag(2001));
        }

        [Fact]
        public void ErrorRepliesOpenNothingAndGiveNothing()
        {
            Server server = Menu();
            server.Register(NetProtocol.CP_LOAD_BLESSING, (body, session) => Server.Error(1));
            Singleton<PanelJumpMG>.Ins.JumpByConfigID(360200034);
            GameHost.Settle(server);
            Assert.Null(GameObject.Find("PrayerPanel(Clone)"));

            Jump(server, Entry(Free, 0, 0, -5), Entry(Paid, 0, 0, 0));
            server.Register(NetProtocol.CP_SELF_BLESSING, (body, session) => Server.Error(11084));
            PrayerCellUIScript cell = Cell(Free);
            UICamera.Click(cell.PrayerBtn);
            Assert.Equal(Free, GameHost.Sent<Blessing_Request>(server, NetProtocol.CP_SELF_BLESSING).templateidx);
            Assert.Null(GameObject.Find("PrayerAwardPanel(Clone)"));
            Assert.Equal(0, Bag(2001));
            Assert.False(cell.FreeCdLabel.gameObject.activeSelf);
        }
    }
}
