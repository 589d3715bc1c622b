/*
 * Drives a scripted demo over a recorded playback. After one frame it hides player name tags, then
 * jumps the playback to set times, forces both bases' energy to fixed values and spawns caption
 * messages in between. The replay ends on Shift+K or shortly after PlayerDied puts the game into
 * slow motion. TuteDemoMessageData pairs a caption with a time, and the controller picks messages
 * by list index.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Audio;

public class TuteDemoMessageData
{
	public float Time;
	public string Message;
	public TuteDemoMessageData(float time, string msg)
	{
		Time = time;
		Message = msg;
	}
}

public class TuteDemoController : MonoBehaviour 
{
	private const float MaxSpeed = 3f;
	private const float MinSpeed = 1f;

	private const float lerpTimeTime = 0.6f;
	private const float stayTimeTime = 2f;

	private List<TuteDemoMessageData> Messages;
	private int currentIndex;
	private Infrastructure RedBase;
	private Infrastructure BlueBase;

	public TuteDemoController()
	{
		List<TuteDemoMessageData> msgs  = new List<TuteDemoMessageData>();

		msgs.Add(new TuteDemoMessageData(2,				Constants.GetRandomString(RandomStrings.FastPacedPVP)));
		msgs.Add(new TuteDemoMessageData(19,			Constants.GetRandomString(RandomStrings.BuildYourBase)));
		msgs.Add(new TuteDemoMessageData(30,			Constants.GetRandomString(RandomStrings.EarnEnergy)));
		msgs.Add(new TuteDemoMessageData(74,			Constants.GetRandomString(RandomStrings.BuildLazers)));
		msgs.Add(new TuteDemoMessageData(89,			Constants.GetRandomString(RandomStrings.DestroyYourOpponent)));
		
		Messages = msgs;
	}
	

	void Start () 
	{
		HybridTutorial.MenuMusic.transform.parent = transform;
		Refs.Ref.GameOptions.BlocksGoOnDeath = true;

		// SetBasesEnergy treats team 1's base as red and team 2's as blue.
		RedBase = ArenaRefs.Instance._BaseManager.GetABaseOfThisTeam(1);
		BlueBase = ArenaRefs.Instance._BaseManager.GetABaseOfThisTeam(2);

		StartCoroutine(TestPlayBackSkip());
	}

	void Update () 
	{
		if (Input.GetKeyDown(KeyCode.K))
		if (Input.GetKey(KeyCode.LeftShift))
		{
			HybridTutorial.ReplayDone();
		}
	}

	private IEnumerator TestPlayBackSkip()
	{
		// One frame passes before the name tags are hidden and the playback is first moved.
		yield return null;
		
		foreach (Player pl in Refs.Ref.Players.Values)
		{
			pl.NameDisplay.gameObject.SetActive(false);
		}
		
		// Timeline: jump to 4, with caption 0 one second later; after 6 seconds, jump to 23 with
		// energy 10 and 9, then captions 1 and 2 five seconds apart; jump to 74 with 32 and 35;
		// and after 6 more seconds, jump to 87 with 16 and 32.
		PlayBack.Instance.JumpToThisTime(4);
		yield return new WaitForSeconds(1);
		EnactMessage(Messages[0]);

		yield return new WaitForSeconds(6);

		PlayBack.Instance.JumpToThisTime(23);
		SetBasesEnergy(10, 9);
		EnactMessage(Messages[1]);
		yield return new WaitForSeconds(5);
		EnactMessage(Messages[2]);
		yield return new WaitForSeconds(5);

		PlayBack.Instance.JumpToThisTime(74);
		SetBasesEnergy(32, 35);
		EnactMessage(Messages[3]);
		
		yield return new WaitForSeconds(6);
		
		PlayBack.Instance.JumpToThisTime(87);
		SetBasesEnergy(16, 32);
		EnactMessage(Messages[4]);
	}

	private void SetBasesEnergy(int redamount, int blueamount)
	{
		SetAbaseEnergy(RedBase, redamount);
		SetAbaseEnergy(BlueBase, blueamount);
	}

	private void SetAbaseEnergy(Infrastructure infra, int amount)
	{
		// Applies the difference from the current reserve, so the reserve ends at amount; with 4
		// held and a target of 10, the change is +6.
		int change = amount - infra.EnergyReserve;
		infra.AlterEnergyAmount(change, Vector3.zero);
	}
	
	public void PlayerDied()
	{
		StartCoroutine(Proceed());
	}
	
	private IEnumerator Proceed()
	{
		Time.timeScale = Constants.SlowMoTimeScale;
		// This wait is in scaled time, so it stretches in real time while the slow-motion scale is
		// below 1.
		yield return new WaitForSeconds(1.25f);
		HybridTutorial.ReplayDone();
	}

	private void EnactMessage(TuteDemoMessageData msgdata)
	{
		GameObject go = MonoBehaviour.Instantiate(Refs.Ref._Prefabs.TuteDemoMessage);
		go.GetComponent<TuteDemoMessage>().Init(msgdata);
	}

	private IEnumerator SlowTime()
	{
		yield return LerpTimeScale(lerpTimeTime, MaxSpeed, MinSpeed);
		yield return new WaitForSecondsRealtime(stayTimeTime);
		yield return LerpTimeScale(lerpTimeTime, MinSpeed, MaxSpeed);
	}

	private IEnumerator LerpTimeScale(float time, float from, float to)
	{
		float nowtime = 0;
		while (nowtime < time)
		{
			Time.timeScale = Mathf.Lerp(from, to, nowtime/time);
			nowtime += Time.unscaledDeltaTime;
			yield return null;
		}
		Time.timeScale = to;
		yield break;
	}
}
