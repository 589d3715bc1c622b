/*
 * Serves as a bank-side energy ball source. A request deducts its whole amount from the
 * infrastructure at once, then a coroutine emits the balls one by one along the given path. While
 * a delivery runs, the destination's energy block sits in WaitingList, so repeat requests from it
 * are dropped. Shop deliveries skip the list and the deduction, and each returning ball adds one
 * unit to the store.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class EnergyWell : EnergyBallSource {
	public Pipe PathFromBank;
	public Infrastructure Infra;
	public List<EnergyBlock> WaitingList;
	public override void Connect(int activeConnections) {}

	public override void Startup(Block block){
		if(StartedUp){return;}
		base.Startup (block);
		Multiplier = 9;
		// With the multiplier fixed at 9, the interval between balls is the rated production
		// period divided by 9.
		betweenBallsTime = Constants.EProductionRatedPerXSecs/Multiplier;
		base.StopAllCoroutines();
		StartCoroutine(ReleaseBalls());
	}
	public override void RequestBalls(List<Coord> path, int amount, Block dest, EnergyGrid grid, TakeBankPath shallI, MyDel onlaunch = null){
		if(WaitingList.Contains(dest.Energon)){
			return;
		}
		WaitingList.Add(dest.Energon);
		Infra.AlterEnergyAmountFactually(-amount);
		StartCoroutine(ReleaseBalls(amount, new EnergyBallInfo(path, dest, shallI, null), dest.Energon));
	}
	IEnumerator ReleaseBalls(int amount, EnergyBallInfo info, EnergyBlock client){
		float starttime = Time.timeSinceLevelLoad;
		for(int i = 0; i < amount; i++){
			Infra.AlterEnergyAmountVisually(-1, PathFromBank.Path[0].position);
			yield return new WaitForSeconds(0.3f);
			EmitThisBall(info);
			yield return new WaitForSeconds(-0.16666667f);
		}
		float span = Time.timeSinceLevelLoad - starttime;
		// Keeps the client in WaitingList for at least 1.8 s from the start; if emitting took 0.5
		// s, it waits another 1.3 s.
		float left = 1.8f - span;
		if(left > 0){
			yield return new WaitForSeconds(left);
		}
		if(client != null){
			// Clearing the debt lets a laser's ConsumeEnergy leave its pgen-only branch and order
			// its full cost again.
			client.EnergyDueFromBank = 0;
		}
		WaitingList.Remove(client);
	}
	public void RequestBallsForShop(List<Coord> path, int amount, Block dest, EnergyGrid grid, TakeBankPath shallI, MyDel onlaunch = null){
		StartCoroutine(ReleaseBallsForShop(amount, new EnergyBallInfo(path, dest, shallI, null), dest.Energon));
	}
	IEnumerator ReleaseBallsForShop(int amount, EnergyBallInfo info, EnergyBlock client){
		yield return new WaitForSeconds(0.15f);
		for(int i = 0; i < amount; i++){
			EmitThisBall(info);
			yield return new WaitForSeconds(Constants.ShopEballInterval);
		}
	}
	public override void BallArrived (){
		AlterEnergyStore (1);
	}

	void AlterEnergyStore(int amount){
		Infra.AlterEnergyAmount (amount, PathFromBank.Path[0].position);
	}
}
