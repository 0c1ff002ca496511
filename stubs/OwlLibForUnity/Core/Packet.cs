// Stand-in for the maker's OwlLibForUnity.Network.Packet: a packet is a fixed-size binary header followed
// by the protobuf body, XOR'd by the encripter that the header names. Written from what the packet
// library calls, not the maker's code.
using System;
using System.IO;
using OwlLibForUnity.Encript.StaticSizeEncripter;
using ProtoBuf.Meta;

namespace OwlLibForUnity.Network.Packet
{
    /// <summary>Turns a packet object into bytes and back.</summary>
    public interface IDataSerializer
    {
        byte[] Serialize(object data);
        object Deserialize(Type type, byte[] buffer, int offset, int count);
    }

    /// <summary>What a header says about the body that follows it.</summary>
    public interface IPacketHeader
    {
        byte EncriptType { get; set; }
        byte EncriptKey { get; set; }
        int ContentsVersion { get; set; }
    }

    public interface IPacketHeaderSerializer<HEADER>
    {
        int Size { get; }
        void Write(HEADER header, byte[] buffer, int offset);
        HEADER Read(byte[] buffer, int offset);
    }

    public interface IPacketSerializer
    {
        byte[] Serialize(IPacketHeader header, object data);
        object Deserialize(byte[] packet, Type type, out IPacketHeader header);
    }

    /// <summary>Header + encripted body, with no length field: the body runs to the end of the packet.</summary>
    public class PakcetSerializerWithNoPacketSize<HEADER> : IPacketSerializer where HEADER : IPacketHeader
    {
        private readonly IPacketHeaderSerializer<HEADER> headerSerializer;
        private readonly IDataSerializer dataSerializer;
        private readonly StaticSizeEncripterStore<byte> encripterStore;

        public PakcetSerializerWithNoPacketSize(IPacketHeaderSerializer<HEADER> headerSerializer, IDataSerializer dataSerializer, StaticSizeEncripterStore<byte> encripterStore)
        {
            this.headerSerializer = headerSerializer;
            this.dataSerializer = dataSerializer;
            this.encripterStore = encripterStore;
        }

        public byte[] Serialize(IPacketHeader header, object data)
        {
            byte[] body = this.dataSerializer.Serialize(data);
            byte[] packet = new byte[this.headerSerializer.Size + body.Length];
            this.headerSerializer.Write((HEADER)header, packet, 0);
            Buffer.BlockCopy(body, 0, packet, this.headerSerializer.Size, body.Length);
            IStaticSizeEncripter encripter = this.encripterStore.Find(header.EncriptType);
            if (encripter != null)
            {
                encripter.Encript(packet, this.headerSerializer.Size, body.Length, header.EncriptKey);
            }
            return packet;
        }

        public object Deserialize(byte[] packet, Type type, out IPacketHeader header)
        {
            if (packet.Length < this.headerSerializer.Size)
            {
                throw new InvalidDataException("packet shorter than its header");
            }
            HEADER read = this.headerSerializer.Read(packet, 0);
            header = read;
            int size = packet.Length - this.headerSerializer.Size;
            byte[] body = new byte[size];
            Buffer.BlockCopy(packet, this.headerSerializer.Size, body, 0, size);
            IStaticSizeEncripter encripter = this.encripterStore.Find(read.EncriptType);
            if (encripter != null)
            {
                encripter.Decript(body, 0, size, read.EncriptKey);
            }
            return this.dataSerializer.Deserialize(type, body, 0, size);
        }
    }
}

namespace OwlLibForUnity.Network.Packet.Headers
{
    public class FixedSizeHttpBinaryHeader : IPacketHeader
    {
        public byte EncriptType { get; set; }
        public byte EncriptKey { get; set; }
        public int ContentsVersion { get; set; }
    }

    /// <summary>6 bytes: encript type, encript key (salt), contents version (little-endian int).</summary>
    public class FixedSizeHttpBinaryHeaderSerializer : IPacketHeaderSerializer<FixedSizeHttpBinaryHeader>
    {
        public int Size
        {
            get { return 6; }
        }

        public void Write(FixedSizeHttpBinaryHeader header, byte[] buffer, int offset)
        {
            buffer[offset] = header.EncriptType;
            buffer[offset + 1] = header.EncriptKey;
            Buffer.BlockCopy(BitConverter.GetBytes(header.ContentsVersion), 0, buffer, offset + 2, 4);
        }

        public FixedSizeHttpBinaryHeader Read(byte[] buffer, int offset)
        {
            return new FixedSizeHttpBinaryHeader
            {
                EncriptType = buffer[offset],
                EncriptKey = buffer[offset + 1],
                ContentsVersion = BitConverter.ToInt32(buffer, offset + 2),
            };
        }
    }
}

namespace OwlLibForUnity.Network.Packet.DataSerializer
{
    /// <summary>Protobuf through a (precompiled or runtime) protobuf-net TypeModel.</summary>
    public class ProtoBufSerializerWithTypeModel : IDataSerializer
    {
        private readonly TypeModel model;

        public ProtoBufSerializerWithTypeModel(TypeModel model)
        {
            this.model = model;
        }

        public byte[] Serialize(object data)
        {
            using (var stream = new MemoryStream())
            {
                this.model.Serialize(stream, data);
                return stream.ToArray();
            }
        }

        public object Deserialize(Type type, byte[] buffer, int offset, int count)
        {
            using (var stream = new MemoryStream(buffer, offset, count))
            {
                return this.model.Deserialize(stream, null, type);
            }
        }
    }

    /// <summary>Collects packet types and compiles them into a precompiled TypeModel assembly.</summary>
    public class ProtoBufRegister
    {
        private readonly RuntimeTypeModel model = TypeModel.Create();

        public void Regist<T>()
        {
            this.model.Add(typeof(T), true);
        }

        public void Compile(string className, string dllFileName)
        {
            this.model.Compile(className, dllFileName);
        }
    }
}
