/*
 * Generates power only when placed on a power node: startup takes the node's power number as its
 * multiplier, sets the ball interval from it, and starts the glow and the inherited release loop.
 * While glowing, each production pass adds the multiplier to the grid's energy tally. Stopping
 * frees the node and halts balls and glow.
 */
using UnityEngine;
using System;


public class Pgen : EnergyBallSource {
	public BallMaker _BallMaker;
	public PgenArt _PgenArt;
	[NonSerialized]
	public bool glewing;
	
	PowerNode pnode;

	public override void Startup(Block block){
		if(StartedUp){return;}
		base.Startup (block);
		_PgenArt = (PgenArt)block._BlockArt;
		if(Refs.Ref._PowerNodes.IsSomethingHere(block.Position)){
			pnode = Refs.Ref._PowerNodes.GetThingHere(block.Position).GetComponent<PowerNode>();
			Multiplier = pnode.GetPowerNum();
			pnode.PgenPlacedOnMe();
			betweenBallsTime = Constants.EProductionRatedPerXSecs/Multiplier;
			glewing = true;
			_BallMaker.Init(Refs.Ref.Teams.GetTeamColour (block.TeamNum).HighLightColour, betweenBallsTime, _PgenArt);
			StartGlow();
			base.StopAllCoroutines();
			StartCoroutine(ReleaseBalls());
		}
	}

	public override void Stop(){
		base.Stop();
		if(pnode != null){
			pnode.PgenRemovedFromMe();
		}
		_BallMaker.Stop ();
		glewing = false;
		base.StopAllCoroutines();
	}

	public override void ProduceEnergy(ref int energy){
		if(glewing){
			int prod = Multiplier;
			energy += prod;
			MyEnergy = prod;
		}
	}
	protected override void EmitThisBall(EnergyBallInfo info){
		StartGlow();
		base.EmitThisBall(info);
	}
	void StartGlow(){
		_BallMaker.MakeBall();
	}
}
