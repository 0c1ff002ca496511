// Stand-in for the game server and its resource server. It listens on http://127.0.0.1:PORT/ only.
// A POST to one of the request pages (each ToServer request's NEW_PAGE_NAME, the pages that
// SMHttpGameRequesterCreator binds) is decoded with the packet library's own request serializer and
// answered with the matching ToClient XxxResponse through its own response serializer: ResultNumber 0,
// the public fields/properties that share a name and type with the request's copied over, and a fresh
// UserKey/UUID for a new account or link login (the client cannot go on without them). No game rules.
// A GET serves the file under the content folder at the URL's path (404 if missing).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using OwlLibForUnity.Network.Packet;
using OwlLibForUnity.Network.Packet.DataSerializer;
using OwlLibForUnity.Network.Packet.Headers;
using SM_Share;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;

namespace GameServer
{
    public class GameServerStandIn
    {
        private const BindingFlags PublicInstance = BindingFlags.Public | BindingFlags.Instance;

        // page name -> { request type, response type }
        private readonly Dictionary<string, Type[]> pages = new Dictionary<string, Type[]>(StringComparer.OrdinalIgnoreCase);
        private readonly PakcetSerializerWithNoPacketSize<FixedSizeHttpBinaryHeader> requestSerializer;
        private readonly PakcetSerializerWithNoPacketSize<FixedSizeHttpBinaryHeader> responseSerializer;
        private HttpListener listener;
        private Thread thread;
        private string contentDir;
        private long lastUserKey;

        public GameServerStandIn()
        {
            this.requestSerializer = new PakcetSerializerWithNoPacketSize<FixedSizeHttpBinaryHeader>(new FixedSizeHttpBinaryHeaderSerializer(),
                new ProtoBufSerializerWithTypeModel(new SMClientPacketDataSerializerRequest()), SMPacketEncripterStore.CreateToServerEncripterStore());
            this.responseSerializer = new PakcetSerializerWithNoPacketSize<FixedSizeHttpBinaryHeader>(new FixedSizeHttpBinaryHeaderSerializer(),
                new ProtoBufSerializerWithTypeModel(new SMClientPacketDataSerializerResponse()), SMPacketEncripterStore.CreateToClientEncripterStore());

            Assembly packets = typeof(IToServerPacketBase).Assembly;
            foreach (Type type in packets.GetTypes())
            {
                FieldInfo page = type.GetField("NEW_PAGE_NAME", BindingFlags.Public | BindingFlags.Static);
                if (page == null || !typeof(IToServerPacketBase).IsAssignableFrom(type) || !type.Name.EndsWith("Request"))
                {
                    continue;
                }
                string responseName = type.Name.Substring(0, type.Name.Length - "Request".Length) + "Response";
                Type response = packets.GetType("SM_Share.ClientServerPacket.ToClient." + responseName);
                if (response != null)
                {
                    this.pages[(string)page.GetValue(null)] = new[] { type, response };
                }
            }
        }

        public void Start(int port, string contentDir)
        {
            this.contentDir = Path.GetFullPath(contentDir);
            this.listener = new HttpListener();
            this.listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            this.listener.Start();
            this.thread = new Thread(Listen) { IsBackground = true, Name = "GameServerStandIn" };
            this.thread.Start();
        }

        public void Stop()
        {
            if (this.listener == null)
            {
                return;
            }
            this.listener.Close();
            this.thread.Join(2000);
            this.listener = null;
        }

        private void Listen()
        {
            HttpListener current = this.listener;
            while (current.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = current.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
                string result;
                try
                {
                    result = context.Request.HttpMethod == "POST" ? AnswerPage(context, path) : ServeFile(context, path);
                }
                catch (Exception e)
                {
                    context.Response.StatusCode = 400;
                    result = "400 " + e.GetType().Name + ": " + e.Message;
                }
                Console.WriteLine("GameServer: {0} {1} -> {2}", context.Request.HttpMethod, path, result);
                try
                {
                    context.Response.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        private string AnswerPage(HttpListenerContext context, string path)
        {
            Type[] types;
            if (!this.pages.TryGetValue(path.Substring(path.LastIndexOf('/') + 1), out types))
            {
                context.Response.StatusCode = 404;
                return "404 no such page";
            }

            byte[] body;
            using (var buffer = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(buffer);
                body = buffer.ToArray();
            }
            IPacketHeader header;
            object request = this.requestSerializer.Deserialize(body, types[0], out header);

            var response = (IToClientPacketBase)Activator.CreateInstance(types[1]);
            response.ResultNumber = 0;
            CopySharedMembers(request, response);

            var created = response as CreateAccountResponse;
            if (created != null)
            {
                created.UserKey = Interlocked.Increment(ref this.lastUserKey);
                created.UUID = Guid.NewGuid().ToString();
            }
            var login = response as LoginAccountWithLinkBenderResponse;
            if (login != null)
            {
                login.UserKey = Interlocked.Increment(ref this.lastUserKey);
                login.UUID = Guid.NewGuid().ToString();
            }

            byte[] packet = this.responseSerializer.Serialize(header, response);
            context.Response.ContentType = "application/octet-stream";
            context.Response.ContentLength64 = packet.Length;
            context.Response.OutputStream.Write(packet, 0, packet.Length);
            return types[1].Name + " ResultNumber " + response.ResultNumber;
        }

        private string ServeFile(HttpListenerContext context, string path)
        {
            string file = Path.GetFullPath(Path.Combine(this.contentDir, path.TrimStart('/')));
            if (!file.StartsWith(this.contentDir) || !File.Exists(file))
            {
                context.Response.StatusCode = 404;
                return "404";
            }
            byte[] data = File.ReadAllBytes(file);
            context.Response.ContentType = "application/octet-stream";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            return "200 " + data.Length + " bytes";
        }

        private static void CopySharedMembers(object request, object response)
        {
            foreach (MemberInfo source in request.GetType().GetMembers(PublicInstance))
            {
                Type sourceType = DataType(source);
                if (sourceType == null)
                {
                    continue;
                }
                foreach (MemberInfo target in response.GetType().GetMember(source.Name, PublicInstance))
                {
                    if (DataType(target) != sourceType)
                    {
                        continue;
                    }
                    object value = source is FieldInfo ? ((FieldInfo)source).GetValue(request) : ((PropertyInfo)source).GetValue(request, null);
                    if (target is FieldInfo)
                    {
                        ((FieldInfo)target).SetValue(response, value);
                    }
                    else
                    {
                        ((PropertyInfo)target).SetValue(response, value, null);
                    }
                }
            }
        }

        /// <summary>The type of a readable and writable field or property; null for anything else.</summary>
        private static Type DataType(MemberInfo member)
        {
            var field = member as FieldInfo;
            if (field != null)
            {
                return field.IsLiteral || field.IsInitOnly ? null : field.FieldType;
            }
            var property = member as PropertyInfo;
            if (property != null && property.CanRead && property.CanWrite && property.GetIndexParameters().Length == 0)
            {
                return property.PropertyType;
            }
            return null;
        }
    }
}
