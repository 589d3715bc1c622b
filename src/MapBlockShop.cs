/*
 * Facing map block that also holds shop wares in W.
 */
using UnityEngine;

[System.Serializable]
public class MapBlockShop : MapBlockFacing
{
	public MapBlockShop(Vector3 position) : base(position)
	{
		
	}
	
	public MapBlockShop(Coord position, Things whatami) : base(position, whatami)
	{
	
	}

	public ShopWares W;
}
