// Stand-in for the game's IAPManager, its wrapper around the market's in-app billing. The wrapper
// is not rebuilt: billing connects, but nothing is ever bought here, so there is nothing to
// restore and every purchase or consume answers "unpaid" (false).
using System;
using System.Collections.Generic;
using UnityEngine;

public class IAPManager : MonoBehaviour
{
	/// <summary>Bought but not yet consumed products, by market in-app id; always empty here.</summary>
	public Dictionary<string, string> RestoreList = new Dictionary<string, string>();

	/// <summary>Connects to billing for a_Products; answers true.</summary>
	public void Connect(List<StoreDataList> a_Products, Action<bool> a_Result)
	{
		a_Result(true);
	}

	/// <summary>Answers false: nothing is paid.</summary>
	public void Purchase(StoreDataList a_Product, Action<bool> a_Result)
	{
		a_Result(false);
	}

	/// <summary>Answers false: there is no bought product to consume.</summary>
	public void Consume(StoreDataList a_Product, Action<bool> a_Result)
	{
		a_Result(false);
	}
}
