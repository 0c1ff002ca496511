/*
 * Holds one string key and string value together as a small value type.
 */
using System.Security.Cryptography;

public struct Node
{
    public string Key;
    public string Value;
}
