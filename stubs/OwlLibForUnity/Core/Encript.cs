// Stand-in for the maker's OwlLibForUnity encryption helpers (AESKey, the static-size XOR encripter and
// its store): written from what the packet library calls, not the maker's code.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace OwlLibForUnity.Encript
{
    /// <summary>An AES key and IV derived from a pass phrase and a salt.</summary>
    public class AESKey
    {
        public AESKey(string key, string salt)
        {
            using (var derive = new Rfc2898DeriveBytes(key, Encoding.UTF8.GetBytes(salt.PadRight(8, '\0')), 1000))
            {
                this.Key = derive.GetBytes(32);
                this.IV = derive.GetBytes(16);
            }
        }

        public byte[] Key { get; private set; }
        public byte[] IV { get; private set; }
    }
}

namespace OwlLibForUnity.Encript.StaticSizeEncripter
{
    /// <summary>An encripter whose output has the same length as its input.</summary>
    public interface IStaticSizeEncripter
    {
        void Encript(byte[] data, int offset, int count, byte salt);
        void Decript(byte[] data, int offset, int count, byte salt);
    }

    /// <summary>XORs each byte with the key list (cycled) and the salt byte.</summary>
    public class XORStaticSizeEncripter : IStaticSizeEncripter
    {
        private readonly byte[] keyList;

        public XORStaticSizeEncripter(byte[] keyList)
        {
            this.keyList = keyList;
        }

        public void Encript(byte[] data, int offset, int count, byte salt)
        {
            for (int i = 0; i < count; i++)
            {
                data[offset + i] ^= (byte)(this.keyList[i % this.keyList.Length] ^ salt);
            }
        }

        public void Decript(byte[] data, int offset, int count, byte salt)
        {
            Encript(data, offset, count, salt);
        }
    }

    /// <summary>The encripters by encript type.</summary>
    public class StaticSizeEncripterStore<T>
    {
        private readonly Dictionary<T, IStaticSizeEncripter> encripters = new Dictionary<T, IStaticSizeEncripter>();

        public void Regist(T type, IStaticSizeEncripter encripter)
        {
            this.encripters[type] = encripter;
        }

        /// <summary>The encripter of that type; null for a type that sends plain data.</summary>
        public IStaticSizeEncripter Find(T type)
        {
            IStaticSizeEncripter encripter;
            this.encripters.TryGetValue(type, out encripter);
            return encripter;
        }
    }
}
