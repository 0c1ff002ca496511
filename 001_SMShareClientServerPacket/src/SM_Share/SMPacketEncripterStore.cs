/*
 * Builds the packet encrypter stores for each direction: the client-to-server store and the
 * server-to-client store each register an XOR encrypter under the DEFAULT_XOR type byte, each with
 * its own key list from GlobalConsts. The type byte carried with a packet selects the encrypter in
 * the store, so both ends must register the same bytes.
 */
using System;
using OwlLibForUnity.Encript;
using OwlLibForUnity.Encript.StaticSizeEncripter;

namespace SM_Share
{
	public static class SMPacketEncripterStore
	{
		public enum FOMPacketEncriptTypes : byte
		{
			NONE		= 0,		
			DEFAULT_XOR = 1,		

			// 이후 사용 되는 값은 같은 파일에 패킷 타입별로 정의되어 있어야합니다.
        }

        public const byte DEFAULT_CLIENT_SEND_PACKET_ENCRIPT_TYPE = (byte)FOMPacketEncriptTypes.DEFAULT_XOR;

        public static StaticSizeEncripterStore<byte> CreateToServerEncripterStore()
        {
            StaticSizeEncripterStore<byte> store = new StaticSizeEncripterStore<byte>();

            store.Regist((byte)FOMPacketEncriptTypes.DEFAULT_XOR, new XORStaticSizeEncripter(GlobalConsts.ClientShareEncriptKeys.PACKET_ENCRIPT_XOR_TO_SERVER_KEY_LIST));

            return store;
        }

        public static StaticSizeEncripterStore<byte> CreateToClientEncripterStore()
        {
            StaticSizeEncripterStore<byte> store = new StaticSizeEncripterStore<byte>();

            store.Regist((byte)FOMPacketEncriptTypes.DEFAULT_XOR, new XORStaticSizeEncripter(GlobalConsts.ClientShareEncriptKeys.PACKET_DECRIPT_XOR_TO_CLIENT_KEY_LIST));

            return store;
        }

        public class EncriptRandomKeyGenerator
        {
            Random random;

            public EncriptRandomKeyGenerator(Random random)
            {
                this.random = random;
            }

            public byte Next()
            {
                // System.Random is not thread-safe, so the shared instance is locked; the upper
                // bound is exclusive, giving values 0 through 254.
                lock (random)
                {
                    return (byte)random.Next(0, 255);
                }
            }
        }
    }
}
