/*
 * Sends typed requests through SMClientSupportLogicWorker to a GameServer started on a loopback
 * port, and checks the answers. FreePort picks a port and CreateWorker builds the worker's HTTP
 * requester with protobuf request and response models. Pump then calls worker.Update until the
 * test's callbacks have set their results or ten seconds pass. The second test shows a user
 * request failing at once, before any access info is set.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GameServer;
using OwlLibForUnity.Network.Packet.DataSerializer;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;
using SM_Share.ClientSupport;
using Xunit;

namespace Tests
{
    /// <summary>The client's request path: SMHttpGameRequester -> HttpRequesterForClient -> HTTP on loopback.</summary>
    public class RequesterTests
    {
        /// <summary>
        /// Limit bounds how long Pump waits before failing the test.
        /// </summary>
        static readonly TimeSpan Limit = TimeSpan.FromSeconds(10);

        static int FreePort()
        {
            // Port 0 lets the system pick a free port. The listener is stopped so the server can
            // bind that port, though another process could take it in between.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        static SMClientSupportLogicWorker CreateWorker(int port, Action<string, Exception> unhandledError)
        {
            var worker = new SMClientSupportLogicWorker();
            // CreateHttpRequester reports success as a bool. Unhandled errors reach the callback
            // as a message and an exception.
            Assert.True(worker.CreateHttpRequester("http://127.0.0.1:" + port + "/", unhandledError,
                new ProtoBufSerializerWithTypeModel(new SMClientPacketDataSerializerRequest()),
                new ProtoBufSerializerWithTypeModel(new SMClientPacketDataSerializerResponse())));
            return worker;
        }

        static void Pump(SMClientSupportLogicWorker worker, Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            worker.ResetTimer();
            while (!done())
            {
                Assert.True(watch.Elapsed < Limit, "no answer within " + Limit);
                worker.Update();
                // The 5 ms sleep keeps the loop from spinning between updates.
                Thread.Sleep(5);
            }
        }

        [Fact]
        public void RequestReachesStandInAndHandlerGetsEchoedFields()
        {
            int port = FreePort();
            var server = new GameServerStandIn();
            server.Start(port, Path.GetTempPath());
            try
            {
                string error = null;
                CheckExistNickResponse nick = null;
                CreateAccountResponse account = null;
                SMClientSupportLogicWorker worker = CreateWorker(port, (message, e) => error = message);

                // Both requests are queued before pumping, and each failure callback writes its
                // state and message into error.
                worker.HttpGameRequster.RequestNormal<CheckExistNickRequest, CheckExistNickResponse>(new CheckExistNickRequest { Nick = "tester" },
                    (response, request) => nick = response, (state, message) => error = state + ": " + message, false);
                worker.HttpGameRequster.RequestNormal<CreateAccountRequest, CreateAccountResponse>(new CreateAccountRequest { Nick = "tester" },
                    (response, request) => account = response, (state, message) => error = state + ": " + message, false);
                // Pumping stops at the first error or once both answers are in.
                Pump(worker, () => error != null || (nick != null && account != null));

                Assert.Null(error);
                Assert.Equal(0, nick.ResultNumber);
                Assert.Equal("tester", nick.Nick);
                Assert.Equal(0, account.ResultNumber);
                // The server gives the new account a positive key and a non-empty UUID.
                Assert.True(account.UserKey > 0);
                Assert.False(string.IsNullOrEmpty(account.UUID));
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void RequestUserBeforeSetUserAccessInfoThrows()
        {
            // No server is started on this port, because the request is expected to fail before
            // any HTTP is sent.
            SMClientSupportLogicWorker worker = CreateWorker(FreePort(), (message, e) => { });

            var error = Assert.Throws<SM_Exception>(() => worker.HttpGameRequster.RequestUser<GetCurrencyRequest, GetCurrencyResponse>(
                new GetCurrencyRequest(), (response, request) => { }, (state, message) => { }));

            // The refusal comes back as an SM_Exception carrying INVALID_INPUT_PARAMMETER.
            Assert.Equal((int)TalraDor.ErrorNumbers.INVALID_INPUT_PARAMMETER, error.ErrorNumber);
        }
    }
}
