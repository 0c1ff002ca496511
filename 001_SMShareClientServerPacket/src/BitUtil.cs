using System.Collections.Generic;

/// <summary>
/// Bit helpers for the bit-chunk lists of the share formats.
/// </summary>
public static class BitUtil
{
    /// <summary>
    /// Appends the lowest chunkBlockSize bits of chunk to list, lowest bit first, the order in which
    /// LinearDataStorageWithEnable numbers them.
    /// </summary>
    public static void ToList(ref List<bool> list, long chunk, int chunkBlockSize)
    {
        for (int i = 0; i < chunkBlockSize; i++)
        {
            list.Add(0 != (chunk & (1L << i)));
        }
    }
}
