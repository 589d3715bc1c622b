/*
 * Drives one block of a multi-block laser. ConsumeEnergy orders balls from power generators, and
 * any shortfall from the bank. Each arriving ball fills a receptacle until the damage tier's cost
 * is met; the beam then fires for 2.4 s. CalculateTarget walks forward from the block to find what
 * the beam hits and settles head-on duels with other lasers by tier. Laze applies damage every
 * frame while lazing. Static tables map each damage tier to block count, damage, energy cost and
 * beam width.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;


/// <summary>
/// Only the Muzzle role stores charge, owns receptacles and fires. Other roles ignore energy.
/// </summary>
public class Lazer : EnergyBlock {
	LazerBeam beam;
	public GameObject Kamehameha;
	public LazerSoundDecider _LazerSoundDecider;
	public AudioSource LazerStart;
	public AudioSource LazerLoop;
	public Receptacles _Receptacles;
	public DorreriaLazerHitEffect HitEffect;
	public bool lazing;
	[NonSerialized]
	public Block targetblock;
	public bool PointBlank;
	public bool ShootingOtherActivelazer;
	public Lazer EnemyDuellist;

	/// <summary>
	/// Balls received toward the next shot; firing, SetRole and Startup all reset it to zero.
	/// </summary>
	int StoredEnergy;

	[NonSerialized]
	public List<Lazer> ComponentsBehindMe = new List<Lazer>();
	bool damaging;
	[NonSerialized]
	public BigLaserRole _BigLaserRole;
	[NonSerialized]
	public DamageType _DamageType;
	[NonSerialized]
	public Lazer MyMuzzle;
	public List<Coord> BeamVerts = new List<Coord>();
	public Direction BeamDirection;
	/// <summary>
	/// Every hit routine sets this; while it is true CalculateTarget does nothing, until Clear
	/// resets it.
	/// </summary>
	public bool TargetAcquired;
	public Vector3 beamEndPos;

	/// <summary>
	/// Countdown for a locally started shot; Update stops lazing once it drops below zero.
	/// </summary>
	bool timing;
	float timelefttoLaze;

	/// <summary>
	/// Only blocks with a player number up to 999 that are not remote send the notice through
	/// MyGSManager.
	/// </summary>
	void TellOthersITurnedOn () {
		if (block == null){ return; }
		if (block.PlayerNum > 999){ return; }
		if (Refs.Ref.Players [block.PlayerNum].Pinfo._LocalOrRemote == LocalOrRemote.Remote){ return; }
		MyGSManager.Instance.MyLazerOn (block.Position);
	}
	void TellOthersITurnedOff () {
		if (block == null){ return; }
		if (block.PlayerNum > 999){ return; }
		if (Refs.Ref.Players [block.PlayerNum].Pinfo._LocalOrRemote == LocalOrRemote.Remote){ return; }
		MyGSManager.Instance.MyLazerOff (block.Position);
	}
		

	/// <summary>
	/// Builds a two-vertex beam from this block to the adjacent cell in BeamDirection, marked
	/// acquired with no target block, so DoDamage hurts nothing.
	/// </summary>
	public void PointBlankLazerVLazer () {
		PointBlank = true;
		TargetAcquired = true;
		targetblock = null;
		BeamVerts = new List<Coord> {
			block.Position,
			block.Position + DirectionTools.DirToCoord (BeamDirection)
		};
	}
	/// <summary>
	/// Clear leaves one vertex, the block's own position; an empty list would throw here.
	/// </summary>
	public Coord BeamEnd (){
		return BeamVerts [BeamVerts.Count - 1];
	}
	/// <summary>
	/// Resetting TargetAcquired makes the next CalculateTarget search again from scratch.
	/// </summary>
	public void Clear () {
		PointBlank = false;
		BeamDirection = block.Facing;
		TargetAcquired = false;
		BeamVerts.Clear ();
		BeamVerts.Add (block.Position);
		targetblock = null;
	}

	public void SetDamageType (DamageType dam) {
		_DamageType = dam;
		block._BlockArt.SetSize(_BigLaserRole, dam);
	}

	/// <summary>
	/// Any charge collected under the old role is discarded, and any running shot is stopped with
	/// witholdChange passed on to LazerGrid.LazeOff.
	/// </summary>
	public void SetRole(BigLaserRole role){
		StoredEnergy = 0;
		_BigLaserRole = role;
		SetSprite ();
		StopLazing(true);
		SetConnectionsDirs ();
	}
	void SetConnectionsDirs(){
		if(_BigLaserRole == BigLaserRole.Muzzle){
			// A Muzzle does not connect on its firing side.
			DontConnectInTheseDirections = new Direction[]{block.Facing};
		} else {
			DontConnectInTheseDirections = new Direction[]{};
		}
	}
	void SetSprite(){
		if(block == null){
			block = GetComponent<Block>();
		}
		block._BlockArt.SetRole (_BigLaserRole);
	}

	/// <summary>
	/// Old receptacles are destroyed whatever the role, but only a Muzzle gets new ones.
	/// </summary>
	public void SetReceptacles (){
		if(_Receptacles != null){
			Destroy(_Receptacles.gameObject);
		}
		if(_BigLaserRole != BigLaserRole.Muzzle){ return; }
		if(block == null){
			block = GetComponent<Block>();
		}
		_Receptacles = Instantiate (Refs.Ref._Prefabs.Receptacles, transform.position, Quaternion.identity, transform).GetComponent<Receptacles>();
		// Offsets the receptacles behind the muzzle by one cell per extra block; a tier needing 3
		// blocks places them 2 cells opposite the facing.
		_Receptacles.InitLazer (LazerEngyUsageDetermine(_DamageType), Refs.Ref.Teams.GetTeamColour (block.TeamNum), (DirectionTools.DirToCoord (DirectionTools.Reverse (block.Facing))*(DamageTypeToNumOfLazers(_DamageType)-1)).ToVec3(0));
	}
		

	public override void Startup(Block block){
		if(StartedUp){return;}
		base.Startup (block);
		CreateBeam();
		SetLazerParticulars();
		SetSprite ();
		SetSFXPan();
		StoredEnergy = 0;
	}
	public override void Stop(){
		base.Stop();
		StopLazing(false);
	}

	void CreateBeam(){
		if(beam != null){return;}
		beam = Instantiate (Refs.Ref._Prefabs.LazerBeam, transform).GetComponent<LazerBeam>();
	}
	void SetLazerParticulars(){
		if(beam == null){return;}
		bool axial = (block.Facing == Direction.Left);
		beam.Setup (Refs.Ref.Teams.GetTeamColour(block.TeamNum), axial, "ontop");
		beam.SetRotation(block.Facing);
	}

	void SetSFXPan(){
		float sfxpan = SFXPanDecider.GetPanByTeam (block.TeamNum);
		LazerStart.panStereo = sfxpan;
		LazerLoop.panStereo = sfxpan;
	}

	/// <summary>
	/// Example: cost 9, 4 from pgens, 10 banked. The total of 14 covers it, so 5 balls are
	/// requested from the bank, EnergyDueFromBank becomes 5, 4 are ordered from pgens, and
	/// PgenEnergy drops to 0.
	/// </summary>
	public override void ConsumeEnergy(ref int PgenEnergy, bool bankConnected, EnergyGrid mygrid){
		if(_BigLaserRole != BigLaserRole.Muzzle){
			return;
		}
		// While a bank delivery is outstanding, only the pgen share is ordered again and the bank
		// is not asked twice.
		if(EnergyDueFromBank > 0){
			ConsumeOnlyFromPgens(ref PgenEnergy, mygrid);
			return;
		}
		int shouldbe = LazerEngyUsageDetermine (_DamageType);
		int bank = 0;
		if(bankConnected == true){
			bank = mygrid.GetTotalBankedEnergy();
		}
		int total = bank + PgenEnergy;
		// If pgens and bank together cannot cover the full cost, nothing is ordered this pass.
		if (shouldbe > total) {
			return;
		}
		if (shouldbe > PgenEnergy) {
			int due = shouldbe - PgenEnergy;
			ProsumerPaths.LazerRequestEnergyBallsFromBank (block, due, mygrid);
			shouldbe -= due;
			EnergyDueFromBank = due;
		}
		ProsumerPaths.ConsumerRequestEnergyBallsFromPgens (block, shouldbe, mygrid);
		PgenEnergy -= shouldbe;
	}
	void ConsumeOnlyFromPgens(ref int PgenEnergy, EnergyGrid mygrid){
		// Orders the cost minus the outstanding bank share only if the pgens can supply all of it;
		// cost 9 with 5 due needs 4.
		int shouldbe = LazerEngyUsageDetermine (_DamageType) - EnergyDueFromBank;
		if (PgenEnergy >= shouldbe) {
			ProsumerPaths.ConsumerRequestEnergyBallsFromPgens (block, shouldbe, mygrid);
			PgenEnergy -= shouldbe;
		}
	}
		
	public override void BallArrived(){
		if(Refs.Ref.GM._Match != null){
			if(Refs.Ref.GM._Match.CurrentRound.RoundOver){
				return;
			}
		}
		if (_BigLaserRole != BigLaserRole.Muzzle) {
			return;
		}
		StoredEnergy++;
		_Receptacles.BallArrived(Vector3.zero);
		// For cost 3, the first two balls only show the charge-up effect; the third resets the
		// count and fires.
		if(StoredEnergy < LazerEngyUsageDetermine(_DamageType)){
			PoweringUp();
			return;
		}
		StoredEnergy = 0;
		_Receptacles.BallsUsed();
		// Remote players' lasers stop here; RemoteBallArrived starts them instead, without the 2.4
		// s countdown.
		if(block.PlayerNum < Constants.NeutralPlayerNum && Refs.Ref.Players[block.PlayerNum].Pinfo._LocalOrRemote == LocalOrRemote.Remote){return;}
		StartLazing();
		timelefttoLaze = 2.4f;
		timing = true;
	}
	/// <summary>
	/// Creates the charge-up effect once per charge, rotated to the block's facing; the default
	/// case keeps the prefab's own orientation.
	/// </summary>
	void PoweringUp(){
		if(lazing){return;}
		if (Kamehameha != null) {
			return;
		}
		Kamehameha = Instantiate (Refs.Ref._Prefabs.Kamehameha, transform);
		switch (block.Facing) {
		case Direction.Up:
			Kamehameha.transform.Rotate (0, 0, 90);
			break;
		case Direction.Down:
			Kamehameha.transform.Rotate (0, 0, -90);
			break;
		case Direction.Left:
			Kamehameha.transform.Rotate (0, 0, 180);
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// Each frame of a shot marks a target owned by another player number as BeingDamaged, and the
	/// countdown ends the shot.
	/// </summary>
	void Update () {
		if(lazing){
			if(targetblock != null){
				if(targetblock.PlayerNum != block.PlayerNum){
					targetblock.BeingDamaged = true;
				}
			}

		}
		if(timing){
			timelefttoLaze -= Time.deltaTime;
			if(timelefttoLaze < 0){
				StopLazing();
			}
		}
	}
	public override void RemoteBallArrived(){
		StartLazing();
	}
	/// <summary>
	/// The charge effect is removed even for non-muzzles, and the on notice repeats even if already
	/// lazing.
	/// </summary>
	void StartLazing(){

		if (Kamehameha != null) {
			Destroy(Kamehameha);
		}
		if (_BigLaserRole != BigLaserRole.Muzzle) {
			return;
		}
		TellOthersITurnedOn ();
		if(lazing){return;}

		if(GameRecorder.Recording){
			GameRecorder.RecordAction(new RecordedActionLazerOn(block.PlayerNum, block.Position));
		}


		LazerGrid.Instance.LazeOn (this, false);
		beam.SetWidth (_DamageType);
		beam.StartLazing ();

		LazerStart.Play ();
		_LazerSoundDecider.Decide();
		LazerLoop.Play();
		StartCoroutine (Laze ());
		lazing = true;
		CreateParticles();
	}

	/// <summary>
	/// Walks up to 256 cells along Facing. The first solid becomes the target, marked PointBlank if
	/// adjacent. Cells holding a player let the walk go on, so the beam grid extends past them; a
	/// non-player solid or the map edge stops it. With nothing found in range, TargetAcquired stays
	/// false.
	/// </summary>
	public void CalculateTarget(){
		if (TargetAcquired) {
			return;
		}

		Coord nextcoord = block.Position;
		bool foundsomething = false;
		ShootingOtherActivelazer = false;

		for (int dist = 0; dist < 256; dist ++) {
			nextcoord += DirectionTools.DirToCoord(block.Facing);
			if (Refs.Ref._SolidsGrid.IsSomethingHere(nextcoord)) {
				if(!foundsomething){
					if(dist == 0){
						PointBlank = true;
					}
					HitAThing(Refs.Ref._SolidsGrid.GetThingHere(nextcoord));
					foundsomething = true;
				}
				if(!Refs.Ref._SolidsGrid.IsAnyPlayerHere(nextcoord)){
					return;
				}
			}
			if(!ArenaRefs.Instance._VolumesManager.IsThisWithinMapVolumes(nextcoord)){
				if(dist == 0){
					PointBlank = true;
				}
				if(!foundsomething){
					HitMapBoundary(nextcoord);
				}
				return;
			}
			LazerGrid.Instance.AddBeamToGrid(nextcoord, this);
		}
	}

	/// <summary>
	/// A duel happens only with an enemy laser that faces this one head-on and is firing; anything
	/// else is a plain hit.
	/// </summary>
	void HitAThing(Block thing){
		if(thing.WhatAmI == Things.Lazer){
			if(thing.PlayerNum != block.PlayerNum){
				if(thing.Facing == DirectionTools.Reverse(block.Facing)){
					Lazer otherlazer = (Lazer)(thing.Energon);
					if(otherlazer.lazing){
						HitAnotherActiveLazer(otherlazer);
						return;
					}
				}
			}
		}
		HitSomethingElse(thing);
	}
	/// <summary>
	/// The higher tier wins: its beam targets the loser's block while the loser's beam ends half a
	/// cell ahead of itself. Equal tiers end both beams at the midpoint, e.g. lasers at (0,0) and
	/// (4,0) meet at (2,0).
	/// </summary>
	public void HitAnotherActiveLazer (Lazer other) {
		ShootingOtherActivelazer = true;
		EnemyDuellist = other;
		other.PointBlank = PointBlank;
		if (other._DamageType < _DamageType) {
			HitSomethingElse(other.block);
			other.ImFightingABiggerlazer ();
		} else if (other._DamageType > _DamageType) {
			other.HitSomethingElse(block);
			ImFightingABiggerlazer ();
		} else {
			Vector3 meetmiddle = block.Position.ToVec3( 0) + other.block.Position.ToVec3( 0);
			meetmiddle /= 2;
			BeamsMeetInTheMiddle(meetmiddle);
			other.BeamsMeetInTheMiddle(meetmiddle);
		}
	}
	public void BeamsMeetInTheMiddle(Vector3 pos){
		TargetAcquired = true;
		targetblock = null;
		beamEndPos = pos;
	}
	public void ImFightingABiggerlazer () {
		TargetAcquired = true;
		targetblock = null;
		beamEndPos = transform.position + DirectionTools.DirToCoord(BeamDirection).ToVec3(0) * 0.5f;
	}
	/// <summary>
	/// The end sits half a cell back toward the laser; facing right into (5,2) gives (4.5,2).
	/// </summary>
	public void HitMapBoundary(Coord beampos){
		TargetAcquired = true;
		targetblock = null;
		beamEndPos = beampos.ToVec3( 0) - DirectionTools.DirToCoord(block.Facing).ToVec3( 0) / 2;
	}
	public void HitSomethingElse (Block target) {
		TargetAcquired = true;
		targetblock = target;
		beamEndPos = target.Position.ToVec3( 0) - DirectionTools.DirToCoord(block.Facing).ToVec3( 0) / 2;
	}

	public void SetLren(){
		beam.SetPositions(beamEndPos, PointBlank);
		SetParticlePos();
	}
	/// <summary>
	/// The charge effect, the countdown and the off notice are handled even when not lazing; the
	/// rest runs only during a shot.
	/// </summary>
	public void StopLazing(bool witholdChange = false){
		if (Kamehameha != null) {
			Destroy(Kamehameha);
		}
		timing = false;
		TellOthersITurnedOff ();
		if(!lazing){return;}
		if(GameRecorder.Recording){
			GameRecorder.RecordAction(new RecordedActionLazerOff(block.PlayerNum, block.Position));
		}
		ShootingOtherActivelazer = false;
		lazing = false;
		LazerGrid.Instance.LazeOff (this, witholdChange);
		LazerLoop.Stop();
		// This also ends the Laze coroutine, which otherwise loops forever.
		StopAllCoroutines();
		beam.StopLazing ();
		if(HitEffect != null){
			HitEffect.Done();
		}
	}

	/// <summary>
	/// Removes the beam from LazerGrid whether or not a shot is running.
	/// </summary>
	void OnDisable(){
		LazerGrid.Instance.LazeOff (this, false);
	}
	IEnumerator Laze (){
		while(true){
			DoDamage();
			if (HitEffect != null) {
				HitEffect.UpdateDamage(damaging, targetblock);
			}
			yield return null;
		}
	}

	/// <summary>
	/// Same-team players are spared unless FriendlyPlayerFire is set. Same-team blocks are spared
	/// unless FriendlyBlockFire is set, though blocks on UniversalPlayerNum are always hit. Targets
	/// of a higher HP tier than the beam take nothing. Otherwise damage is per second, scaled by
	/// frame time.
	/// </summary>
	void DoDamage(){
		damaging = false;
		if(targetblock == null){
			return;
		}
		if(targetblock.WhatAmI == Things.Player){
			if(Constants.FriendlyPlayerFire){}else{
				if(targetblock.TeamNum == block.TeamNum){
					return;
				}
			}
		}else{
			if(Constants.FriendlyBlockFire){}else{
				if(targetblock.TeamNum != Constants.UniversalPlayerNum){
					if(targetblock.TeamNum == block.TeamNum){
						return;
					}
				}
			}
		}
		if(targetblock.HPType > _DamageType){return;}
		targetblock.Damage(LazerDamageDetermine(_DamageType, targetblock.HPType) * Time.deltaTime);
		damaging = true;
	}
	void CreateParticles () {
		HitEffect = Instantiate (Refs.Ref._Prefabs.LazerBeamEnd, Tools.ZofOther(beamEndPos, Constants.TopLayer), DirectionTools.RotationFromDirection (BeamDirection)).GetComponent<DorreriaLazerHitEffect>();
		HitEffect.Init(Refs.Ref.Teams.GetTeamColour (block.TeamNum), _DamageType);
	}
	/// <summary>
	/// Pushes the effect half a cell forward only when the beam ended with no target and not point
	/// blank.
	/// </summary>
	Vector3 ParticlesOffest () {
		if (!PointBlank && targetblock == null) {
			return (DirectionTools.DirToCoord (BeamDirection).ToVec3(0)) * 0.5f;
		} else {
			return Vector3.zero;
		}
	}
	Vector3 GetVisualBeamEnd (float z) {
		return (BeamVerts [BeamVerts.Count - 1].ToVec3(z)) - DirectionTools.DirToCoord (BeamDirection).ToVec3 (0) * 0.5f + ParticlesOffest ();
	}
	void SetParticlePos () {
		if(HitEffect == null){
			return;
		}
		HitEffect.transform.position = Tools.ZofOther(beamEndPos, Constants.TopLayer);
	}




	public int NumOfAttachedLazers(){
		return DamageTypeToNumOfLazers(_DamageType);
	}
	/// <summary>
	/// The block count is the tier's enum value plus one.
	/// </summary>
	public static int DamageTypeToNumOfLazers (DamageType dam) {
		return ((int)dam) + 1;
	}

	/// <summary>
	/// Multiplies the tier's base damage by LazerDamageReduction; unlisted tiers keep 1.
	/// </summary>
	public static float LazerDamageDetermine(DamageType magnitude, DamageType target){
		float damage = 1;
		switch(magnitude){
		case DamageType.OneNormal:
			damage = 1;
			break;
		case DamageType.TwoSuper:
			damage = 2;
			break;
		case DamageType.ThreeMega:
			damage = 4;
			break;
		case DamageType.FourUltra:
			damage = 6;
			break;
		case DamageType.FiveLazerBlocks:
			damage = 5;
			break;
		case DamageType.SixLazerBlocks:
			damage = 6;
			break;
		case DamageType.SevenLazerBlocks:
			damage = 7;
			break;
		case DamageType.EightLazerBlocks:
			damage = 8;
			break;
		case DamageType.NineLazerBlocks:
			damage = 9;
			break;
		case DamageType.TenLazerBlocks:
			damage = 10;
			break;
		}
		damage *= LazerDamageReduction (magnitude, target);
		return damage;
	}
	/// <summary>
	/// A target one tier above the beam halves damage and two tiers above quarters it; equal or
	/// lower tiers take full damage.
	/// </summary>
	public static float LazerDamageReduction(DamageType lazerdam, DamageType target){
		int difference = ((int)target) - (int)lazerdam;
		if(difference > 0){
			return 1f / (difference*2);
		} else {
			return 1;
		}
	}



	/// <summary>
	/// Energy cost per shot in balls; unlisted tiers cost 1.
	/// </summary>
	public static int LazerEngyUsageDetermine(DamageType magnitude){
		switch(magnitude){
		case DamageType.OneNormal:
			return 1;
		case DamageType.TwoSuper:
			return 3;
		case DamageType.ThreeMega:
			return 9;
		case DamageType.FourUltra:
			return 18;
		case DamageType.FiveLazerBlocks:
			return 12;
		case DamageType.SixLazerBlocks:
			return 15;
		case DamageType.SevenLazerBlocks:
			return 18;
		case DamageType.EightLazerBlocks:
			return 21;
		case DamageType.NineLazerBlocks:
			return 24;
		case DamageType.TenLazerBlocks:
			return 30;

		}
		return 1;
	}
	/// <summary>
	/// Uses exact float equality: 4 maps to 3, 8 maps to 4, and any other value passes through.
	/// </summary>
	public static float BallScaleDeterminer (float scale) {
		float s = scale;
		if(4.0f.Equals(s) || 8.0f.Equals(s)){
			if(4.0f.Equals(s)){
				return 3;
			}
			return 4.0f;
		}
		return scale;
	}
	/// <summary>
	/// Unlisted tiers get a width of 0.4.
	/// </summary>
	public static float BeamWidthDetermine(DamageType magnitude){
		switch(magnitude){
		case DamageType.OneNormal:
			return 1;
		case DamageType.TwoSuper:
			return 2;
		case DamageType.ThreeMega:
			return 4;
		case DamageType.FourUltra:
			return 8;
		case DamageType.FiveLazerBlocks:
			return 3.5f;
		case DamageType.SixLazerBlocks:
			return 4;
		case DamageType.SevenLazerBlocks:
			return 4.5f;
		case DamageType.EightLazerBlocks:
			return 5;
		case DamageType.NineLazerBlocks:
			return 5.5f;
		case DamageType.TenLazerBlocks:
			return 6;
		}
		return 0.4f;
	}
}
