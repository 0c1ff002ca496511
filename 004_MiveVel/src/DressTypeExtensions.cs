using System;

/// <summary>
/// The game's string-to-dress-type extension (missing from the sources), written from its callers:
/// costume "type" values and the names of costume buttons and zoom slots, such as "Hat" or "Left".
/// Matching ignores case. The game's short names Left, Right, Gem and SkinShoes stand for
/// GlobalConsts' LeftHand, RightHand, GemStone and SkinShose. Any other string (e.g. "-") is None.
/// </summary>
public static class DressTypeExtensions
{
	public static GlobalConsts.AvataDressTypes ToDressType(this string a_Name)
	{
		if (string.IsNullOrEmpty(a_Name))
			return GlobalConsts.AvataDressTypes.None;

		switch (a_Name.ToLowerInvariant())
		{
		case "left": return GlobalConsts.AvataDressTypes.LeftHand;
		case "right": return GlobalConsts.AvataDressTypes.RightHand;
		case "gem": return GlobalConsts.AvataDressTypes.GemStone;
		case "skinshoes": return GlobalConsts.AvataDressTypes.SkinShose;
		}

		foreach (GlobalConsts.AvataDressTypes type in Enum.GetValues(typeof(GlobalConsts.AvataDressTypes)))
		{
			if (string.Equals(type.ToString(), a_Name, StringComparison.OrdinalIgnoreCase))
				return type;
		}
		return GlobalConsts.AvataDressTypes.None;
	}
}
