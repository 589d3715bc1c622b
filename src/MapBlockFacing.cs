/*
 * Map block that keeps a facing direction in NF, reports it as an int through GetFacing, and flips
 * it horizontally when mirrored.
 */
using UnityEngine;

[System.Serializable]
public class MapBlockFacing : MapBlock
{
	public MapBlockFacing(Vector3 position) : base(position)
	{
		
	}
	
	public MapBlockFacing(Coord position, Things whatami) : base(position, whatami)
	{
	
	}
	
	public override int? GetFacing()
	{
		return (int)NF;
	}
	
	public override void MirrorX(int mirrorpos)
	{
		base.MirrorX(mirrorpos);
		NF = DirectionTools.ReverseX(NF, true);
	}
	
	public Direction NF;
}
