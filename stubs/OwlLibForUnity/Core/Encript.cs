// Stand-in for the maker's OwlLibForUnity encryption helpers (AESKey, the static-size XOR encripter and
// its store): written from what the packet library calls, not the maker's code.
using System;
using System.Collections.Generic;

namespace OwlLibForUnity.Encript
{
    /// <summary>An AES key from a pass phrase and a salt (the packet library only makes one; nothing here encrypts with it).</summary>
    public class AESKey
    {
        public AESKey(string key, string salt)
        {
        }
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
