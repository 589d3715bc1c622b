using UnityEngine;
using System.Collections.Generic;


//THIS IS AN EXAMPLE OF A 'TOOL' YOU CAN MAKE MORE TO EMBED MORE TOOLS INSIDE OF THEM.
public class AIToolLazerSiteChooser 
{
	private AIController controller;
	private int lanetoattack;
	private int lazerXpos;
	private bool Ysucceeded;
	private bool Xsucceeded;

	public Coord FindBestLazerSite(AIController controller) // THIS IS YOUR METHOD FOR HANDING IT OVER
	{
		// The flags are reset, so a reused instance reports only this search's success.
		this.controller = controller;
		Xsucceeded = false;
		Ysucceeded = false;

		FindBestLaneToAttack();
		FindBestXPosForLazer();

		if(Xsucceeded == true)
		{
			return new Coord(lazerXpos, lanetoattack);
		}
		else
		{
			// Coord.Zero is the not-found value, so callers cannot use (0,0) as a site.
			return Coord.Zero;
		}
	}


	//OBEJCTIVE 1: FIND A LAYER WITH ENEMY LAZERS IN. PREFERBLY KINGS LANE
	private void FindBestLaneToAttack()
	{
		//CONTAINS VARS
		int bestscore = 100;

		int[] scanpositions = Scanner.GetScanXPositions(controller._Player.Pinfo.LeftOrRight, 1); //gets list of scan positions

		int yscan = ArenaRefs.Instance._VolumesManager.GetMegaVolume().YMin; 

		Volume megaVolume = ArenaRefs.Instance._VolumesManager.GetMegaVolume();

		while(yscan < megaVolume.YMax + 1)
		{
			//DETECT LAZERS
			LazerSituation detectedsituation = Scanner.scanForLazersInThisLane(yscan, controller.PlayerNum, true);


			// A lane holding only enemy lazers is taken at once, over any score.
			if(detectedsituation == LazerSituation.Enemy) 
			{
				PathVisualiserGrid.Instance.SetOne(new Coord(5,yscan), 0);

				//SUCCESS
				lanetoattack = yscan;
				Ysucceeded = true; //done

				return;
			}



			//ASSINGN WEIGHTINGS TO THE RAYS IND BLOCKS
			if(detectedsituation == LazerSituation.Friendly || detectedsituation == LazerSituation.both) //Friendly/Mixed lazers in this lane? BL
			{
				// Lanes with my lazers are skipped and shown as 9 on the debug grid.
				PathVisualiserGrid.Instance.SetOne(new Coord(5,yscan), 9);
			}
			else
			{
				int desirability = GetPriorityOfThisLane(yscan, scanpositions);

				PathVisualiserGrid.Instance.SetOne(new Coord(5,yscan), desirability);

				if(desirability < bestscore)
				{
					bestscore = desirability;
					Ysucceeded = true; //done
					lanetoattack = yscan;
				}
			}


			yscan ++;
		}
	}



	//OBEJCTIVE 1.5: HELPER FUNC : DERIVE BEST LAZERSITE
	private int GetPriorityOfThisLane(int y, int[] scanpositions)
	{
		foreach(int n in scanpositions)
		{
			Coord purpose = new Coord(n, y);

			Block blk = Refs.Ref._SolidsGrid.GetEnemyBlockHere(purpose, controller.PlayerNum);

			if(blk != null)
			{
				if(blk.WhatAmI == Things.Pgen)
				{
					return 2;
				}

				if(blk.WhatAmI == Things.Shop)
				{
					return 3; //GR
				}

				if(blk.WhatAmI == Things.Lazer)
				{
					return 4;
				}
			}
		}





		//NOTHIN THERE DON'T BOTHER
		return 100; //BL
	}



	//OBJECTIVE 2:FIND THE BEST X FOR THE LAZER TO BE PLACED SPECIFICALLY MUST BE SITED ON THE LAYER
	//BROKE DOWN INTO HELPER FUNCS
	private void FindBestXPosForLazer()
	{

		if(Ysucceeded == false)
		{
			return;
		}


		int[] scanpositions;


		//OBJECTIVE 1: IS THERE A WALL/NOTHING/PGEN BEHIND ME? DO THIS FIRST BECAUE IT'S QUITE FAST

		foreach(int n in Scanner.GetScanXPositions(DirectionTools.Reverse(controller._Player.Pinfo.LeftOrRight), 3))
		{
			// Columns scanned from the far side first; the first non-null result decides, even
			// when false.
			bool? foundsomethin = NeighbourScan(n);
			if(foundsomethin.HasValue)
			{
				if(foundsomethin.Value == true) //no point evaluating anything else on other lanes since theirs will be higher. but it's on the right lane
				{
					Xsucceeded = true;
					lazerXpos = n;
				}
				return;
			}
		}



		//OBJECTIVE 2/FINAL SOLUTION: FIND THE SHORTEST RAY COMING OUT OF THE LAZER
		scanpositions = Scanner.GetScanXPositions(controller._Player.Pinfo.LeftOrRight, 3); //hit all

		// Rays longer than 50 are never picked; LayerFillScan returns 100 for no friendly hit.
		int shortestray = 50;

		foreach(int n in scanpositions)
		{
			int fillascan = LayerFillScan(n);

			if(fillascan < shortestray)
			{
				shortestray = fillascan;
				Xsucceeded = true;
				lazerXpos = n;

				// A gap under 3 is taken without checking further columns.
				if(fillascan < 3) //don't bother checking much further gap is good
				{
					return;
				}
			}
		}

	}
	//HELPER FUNC: NEIGHBOUR SCAN : RETURNS: TRUE: found my connected block, false: found my lazer or an unconnected block, null: nothing
	private bool? NeighbourScan(int xpos)
	{
		Coord rawcoord = new Coord(xpos, lanetoattack);


		//MY WALL OR NOTHING IN FRONT OF ME. DON'T CONSIDER THIS A VIABLE LAZERSITE
		Coord forward = DirectionTools.DirToCoord(DirectionTools.LeftRightToDirection(controller._Player.Pinfo.LeftOrRight));

		Block blok = Refs.Ref._SolidsGrid.GetMyBlockHere(rawcoord + forward, controller.PlayerNum);

		if(blok != null)
		{
			if(blok.WhatAmI == Things.Lazer)
			{
				// A lazer ahead would take the beam, so this column is rejected.
				return false; //Don't.
			}
			else
			{
				if(CheckBlockConnected(blok))
				{
					return true; //Total success
				}
				else
				{
					return false;
				}
			}
		}




		//THE ARE ATTACHED TO MY WALL

		blok = Refs.Ref._SolidsGrid.GetMyBlockHere(rawcoord + new Coord(0,1), controller.PlayerNum);


		if(blok != null)
		{

			if(CheckBlockConnected(blok))
			{
				return true;
			}

		}


		blok = Refs.Ref._SolidsGrid.GetMyBlockHere(rawcoord + new Coord(0,-1), controller.PlayerNum);

		if(blok != null)
		{
			if(CheckBlockConnected(blok))
			{
				return true;
			}

		}




		return null;
	}

	/// <summary>
	/// True only for a block in a grid marked connected.
	/// </summary>
	bool CheckBlockConnected(Block blok)
	{
		//NO ENERGON
		if(blok.Energon == null)
		{
			return false;
		}

		//NO GRID
		if(blok.Energon.EGridImIn == null)
		{
			return false;
		}

		if(blok.Energon.EGridImIn.Connected == false)
		{
			return false;
		}

		return true;
	}



	//HELPER FUNC: LAYER FILL SCAN: TELLS YEA ABOW IN WHICH DIRECTION A BEAM HITS SOMETHING ENEMY FRIENDLY, OR GOES ON FOR EVER
	//AND HOW FAR AWAY THAT THING IS
	private int LayerFillScan(int xpos)
	{
		//TOP DOWN SCAN
		bool herefinished = false;
		bool abowfinished = false;

		int herescanpos = 0;
		int abowscanpos = 0;

		// Ends when both sides hit something; the map bound counts as a wall, so it stops.
		while(herefinished == false || abowfinished == false)
		{
			if(herefinished == false)
			{
				herescanpos ++;

				//VARS
				Coord rawcoord = new Coord(xpos, lanetoattack + herescanpos);


				//EVAL NEW SQUAREVs
				bool? foundsomethin = evaluateSquare(rawcoord);
				if(foundsomethin.HasValue)
				{
					herefinished = true;

					if(foundsomethin.Value == true) //no point evaluating anything else on other lanes since theirs will be higher
					{
						return herescanpos;
					}
				}
			}


			if(abowfinished == false)
			{
				abowscanpos ++;

				//VARS
				Coord rawcoord = new Coord(xpos, lanetoattack - abowscanpos);


				//EVAL NEW SQUAREVs
				bool? foundsomethin = evaluateSquare(rawcoord);
				if(foundsomethin.HasValue)
				{
					abowfinished = true;

					if(foundsomethin.Value == true) //no point evaluating anything else on other lanes since theirs will be higher
					{
						return abowscanpos;
					}
				}
			}
		}



		return 100;
	}

	//HELPER FUNC : RETURNS TRUE: IS MY BLOCK, FALSE IS NEMEY BLOCK OR WALL. NULL: IS NOTHING THERE
	private bool? evaluateSquare(Coord square) 
	{
		//OUT OF BOUNDS. ASSUME WALL
		if(ArenaRefs.Instance._VolumesManager.IsThisWithinMapVolumes(square) == false)
		{
			return false;
		}


		
		//FRIENDLY BLOCK?
		if(Refs.Ref._SolidsGrid.IsOneOfMyBlocksHere(square, controller.PlayerNum) == true)
		{
			return true;
		}




		//ENEMY BLOCK?
		if(Refs.Ref._SolidsGrid.IsEnemyBlockHere(square, controller.PlayerNum) == true)
		{
			return false;
		}


		return null;
	}













	//OBJECTIVES: FIND SUPER LAZERS, AND MAKE DETERMINE THE BEST SUPERLAZER SITE
	public Coord FindBestSuperLazerSite(AIController controller)
	{
		//CONTAINS VARS

		//GO THROUGH ALL THE LAZERS, TELL ME THE BEST ONE YOU CAN FIND
		int bestscore = 0;

		Block bestblok = null;


		foreach(Block blok in LazerGrid.Instance.TeamsLazers[controller.TeamNum])
		{
			Lazer lazer = ((Lazer)blok.Energon);


			//PRE-REQ: I'M NOT NULL, I don't have exciting blocks infron of me, I am a nomral lazer
			if(lazer == null || lazer._BigLaserRole != BigLaserRole.Muzzle || lazer._DamageType > DamageType.OneNormal) 
			{
				continue;
			}

			//IS THERE A BLOCK IE MY WALL NXT TO ME
			if(Refs.Ref._SolidsGrid.IsAnyBlockHere(blok.Position + DirectionTools.DirToCoord(controller.TowardsThem)) == false  || Refs.Ref._SolidsGrid.IsAnyBlockHere(blok.Position + DirectionTools.DirToCoord(controller.TowardsMe))== false)
			{
				//THIS IS A GOOD LAZER. RATE IT. USE GETLAZERTARGETTHING
				int rating = GetSuperTargetRating(GetLazerTargetThing(blok.Position, DirectionTools.DirToCoord(controller.TowardsThem),controller.PlayerNum));

				if(rating > bestscore)
				{
					bestscore = rating;
					bestblok = blok;
				}
			}
		}



		//DERIVE WHERE POS YOU WANT TO PLACE THE SUPER LAZER BASED ON THE SUPER LAZER + YOUR FACNSPNW
		if(bestblok != null)
		{
			// The forward side is tried first; the rear is used only when forward is taken.
			if(Refs.Ref._SolidsGrid.IsAnyBlockHere(bestblok.Position + DirectionTools.DirToCoord(controller.TowardsThem)) == false)
			{
				return bestblok.Position + DirectionTools.DirToCoord(controller.TowardsThem);
			}
			else
			{
				return bestblok.Position + DirectionTools.DirToCoord(controller.TowardsMe);
			}
		}
		else
		{
			return Coord.Zero;
		}
	}

	/// <summary>
	/// Super lazer targets: lazer 10, shop 9, pgen 8, wall 7, anything else 0.
	/// </summary>
	private int GetSuperTargetRating(Things ting)
	{
		if(ting == Things.Wall)
		{
			return 7;
		}
		else if(ting == Things.Pgen)
		{
			
			return 8;
		}
		else if(ting == Things.Lazer)
		{
			return 10;
		}
		else if(ting == Things.Shop)
		{
			return 9;
		}

		return 0;
	}



	//HELPER FUNC: GETS WHAT THING A LAYER SHOT HITS. 
	private Things GetLazerTargetThing(Coord Lazer, Coord dir, int myplayernum)
	{
		Coord staryCoord = Lazer;

		// Casts 17 squares; a beam that hits nothing in that range or hits my own block scores
		// Nothing.
		for (int i = 0; i < 17; i++)
		{
			staryCoord += dir;

			if(Refs.Ref._SolidsGrid.IsAnyBlockHere(staryCoord))
			{
				Block blk = Refs.Ref._SolidsGrid.GetThingHere(staryCoord);

				if(blk.PlayerNum == myplayernum)
				{
					return Things.Nothing; //dn't bother
				}

				return blk.WhatAmI;
			}
		}

		return Things.Nothing;
	}


	//CHEEZ SITE CHOOSER!!!!!
	//A 2 WIDE CHEEZE
	private List<Coord> CheezSites; // LAYERS WHERE YOU BE ABLE TO IDENTIFY A 2 WIDE CHEEZ DECENTLY.
	private int currentCheezrating;
	private Coord currentCheezSite;
	private Coord currentCheezLazerSite;

	/// <summary>
	/// Fixed candidate squares, checked in this order; the first that rates wins.
	/// </summary>
	public AIToolLazerSiteChooser()
	{
		List<Coord> tings = new List<Coord>();
		tings.Add(new Coord(6,5));
		tings.Add(new Coord(8,5));
		tings.Add(new Coord(10,5));
		tings.Add(new Coord(6,2));
		tings.Add(new Coord(6,8));
		tings.Add(new Coord(8,2));
		tings.Add(new Coord(8,8));

		CheezSites = tings;

	}



	//DO A BASIC SCAN OF CHEEZ SITES ASSUMING 1 WIDE CHEEZ IE THEIR BASE * NOT FOUND
	public CoordRect FindBestCheezSite(AIController controoller)
	{
		//GO THROUGH CHEEZ SITES
		controller = controoller;

		foreach(Coord n in CheezSites)
		{
			if(RateCheezSite(n) > 0)
			{
				return new CoordRect(n, n + controller.CoordTowardsThem);
			}

		}

		return CoordRect.Zero;
	}

	private int RateCheezSite(Coord site)
	{
		//CHECK BLOCK IN FRONT OF ME
		if(Refs.Ref._SolidsGrid.IsAnyBlockHere(site) == true)
		{
			return 0;
		}

		//FIND LAZER
		if(Refs.Ref._SolidsGrid.IsAnyBlockHere(site + controller.CoordTowardsThem) == true)
		{
			return 0; // if there's a block there you can't do a 1 wide
		}


		return GetCheezTargetRating(GetLazerTargetThing(site + controller.CoordTowardsThem, controller.CoordTowardsThem, controller.PlayerNum)); 
	}


	/// <summary>
	/// One-wide targets: pgen 10, shop 9, wall 8, lazer 7.
	/// </summary>
	private int GetCheezTargetRating(Things ting)
	{
		if(ting == Things.Wall)
		{
			return 8;
		}
		else if(ting == Things.Pgen)
		{

			return 10;
		}
		else if(ting == Things.Lazer)
		{
			return 7;
		}
		else if(ting == Things.Shop)
		{
			return 9;
		}

		return 0;
	}



	//FOUND A CHEEZ AND NEED OPTIMAL LAYER SE IT GETS A BEAM INTO IT
	public CoordRect FindBestSuperCheezSite(AIController controoller)
	{

		controller = controoller;

		// Reset per call so an earlier best does not carry over.
		currentCheezrating = 0;

		//GO THROUGH CHEEZ SITES
		foreach(Coord n in CheezSites)
		{
			CoordAndRating prelim = GetBestCheezCoord(n); // OTHER SCORE

			if(prelim.Rating > currentCheezrating)
			{
				//LOCATION
				currentCheezrating = prelim.Rating;
				currentCheezSite = n;
				currentCheezLazerSite = prelim.LazerPos;

				//FIND THE BEST ONE UNDER 10 DUH YR
				if(prelim.Rating > 9)
				{
					break;
				}
				
			}
		}






		//RETURN THING
		if(currentCheezrating > 0)
		{
			return new CoordRect(currentCheezSite, currentCheezLazerSite);
		}
		else
		{
			// CoordRect.Zero is the not-found value.
			return  CoordRect.Zero; //not found
		}
	}

	//HELPER FUNC
	private CoordAndRating GetBestCheezCoord(Coord site)
	{
		CoordAndRating CaR = new CoordAndRating();

		//CHECK BLOCK IN FRONT OF ME
		if(Refs.Ref._SolidsGrid.IsAnyBlockHere(site) == true)
		{
			return CaR;
		}



		//GO THRU THE OPTIONS
		foreach(Coord n in GetCheezSites(site))
		{
			if(Refs.Ref._SolidsGrid.IsAnyBlockHere(n) == true)
			{
				continue;
			}

			int score = GetSuperCheezTargetRating(GetLazerTargetThing(n, controller.CoordTowardsThem, controller.PlayerNum));

			if(score > CaR.Rating) 
			{
				CaR.Rating = score;
				CaR.LazerPos = n;
			}
		}


		return CaR;
	}


	//HELPER FUNC
	private class CoordAndRating
	{
		public Coord LazerPos;
		public int Rating;
	}



	//HELPER FUNC: GET CHEEZ SITES
	private List<Coord> GetCheezSites(Coord pgensite)
	{
		List<Coord> sites = new List<Coord>();

		sites.Add(pgensite + controller.CoordTowardsThem);

		sites.Add(pgensite + new Coord(0,1));
		sites.Add(pgensite + new Coord(0,-1));

		return sites;
	}

	/// <summary>
	/// Two-wide targets: shop 10, pgen 9, wall 8, lazer 7.
	/// </summary>
	private int GetSuperCheezTargetRating(Things ting)
	{
		if(ting == Things.Wall)
		{
			return 8;
		}
		else if(ting == Things.Pgen)
		{

			return 9;
		}
		else if(ting == Things.Lazer)
		{
			return 7;
		}
		else if(ting == Things.Shop)
		{
			return 10;
		}

		return 0;
	}

}
