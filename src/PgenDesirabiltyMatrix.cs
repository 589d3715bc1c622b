/*
 * Holds pgen scores keyed by row, then column, and lets callers lower a whole row. It returns the
 * highest-scoring square not holding a block. In the left table, scores rise toward the opposite
 * end of each row.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class PgenDesirabiltyMatrix 
{
	Dictionary<int, Dictionary<int, int>> sites;
	Dictionary<int, Dictionary<int, int>> sitesL;

	public PgenDesirabiltyMatrix()
	{
		sites = new Dictionary<int, Dictionary<int, int>>
		{{8, new Dictionary<int, int>{ {3, 2}, {6, 4}, {8, 6}, {10,8}, {13, 10}}},
			{5, new Dictionary<int, int>{ {6, 3}, {8, 5}, { 10,7}}},
			{2, new Dictionary<int, int>{ {3, 2}, {6, 4}, {8, 6}, {10,8}, {13, 10}}}};

		sitesL = new Dictionary<int, Dictionary<int, int>>
		{{8, new Dictionary<int, int>{ {3, 10}, {6, 8}, {8, 6}, {10,4}, {13, 2}}},
			{5, new Dictionary<int, int>{ {6, 7}, {8, 5}, { 10,3}}},
			{2, new Dictionary<int, int>{ {3, 10}, {6, 8}, {8, 6}, {10,4}, {13, 2}}}};
	}



	public void SwapForLeftPlayer()
	{
		// Replaces the reference, so later row changes edit the left table.
		sites = sitesL;
	}






	public List<int> GetLanes()
	{

		List<int> ykeys = new List<int>();

		foreach(int n in sites.Keys)
		{
			ykeys.Add(n);
		}

		return ykeys; //y keys
	}

	public void SetLaneDesirability(int ykey, int change)
	{

	
		// Loops over a copied key list; e.g. -9 on right-side row 5 gives 6:-6, 8:-4, 10:-2.
		foreach(int n in sites[ykey].Keys.ToList())
		{
			sites[ykey][n] += change;
		}

	}

	public Coord GetMostDesirable()
	{
		//set an initial

		int shortesttraveltime = -100;
		Coord bestcoord = Coord.Zero;

		foreach(KeyValuePair<int, Dictionary<int, int>> row in sites)
		{
			foreach(KeyValuePair<int, int> site in row.Value)
			{
				//IF IT'S NOT BLOCKED BY A BLOCK
				if(Refs.Ref._SolidsGrid.IsAnyBlockHere(new Coord(site.Key, row.Key)) == false)
				{
					PathVisualiserGrid.Instance.SetOne(new Coord(site.Key, row.Key), site.Value);

					// Strictly greater, so on a tie the first square enumerated wins. Coord.Zero
					// comes back when every square holds a block.
					if(site.Value > shortesttraveltime)
					{
						shortesttraveltime = site.Value;
						bestcoord = new Coord(site.Key, row.Key);
					}
				}
			}
		}





		return bestcoord;
	}


}
