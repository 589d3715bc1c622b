/*
 * Runs the pre-match countdown. It freezes players, records where each one stands, then shows 3,
 * 2, 1 and GO! through the fader, with each step chained by the fader's callback. Players are
 * freed at GO!, and if any player's position changes before then, Update jumps straight to GO!.
 * The object destroys itself once GO! has faded, or at once when NoIntro is set.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ThreeTwoOneGo : MonoBehaviour 
{
	public static ThreeTwoOneGo Instance;
	public Text StartMessage;
	public FadeThingInOut Fader;

	private GameObject MatchFoundOb;
	private bool skipped;

	[System.NonSerialized]
	public bool NoIntro;
	private Dictionary<int,Coord> InitialPlayerPositions;

	void Awake()
	{
		Instance = this;
	}

	void Start () 
	{
		if (NoIntro)
		{ 
			Done();
			return; 
		}
		Immobiliser.ImmobilisePlayers(true);
		SetInitialPositions();

		// In tutorial matches no countdown is scheduled.
		if (Refs.Ref.GM._Match.MatchType == SpecialMatchType.Tutorial)
		{ return; }

		float wait = 1f;
		// On a first round the match-found sting plays and the versus object appears; the versus
		// is removed after 2.2 seconds, and 3 waits for the sting's full clip length. A rematch
		// starts 3 after 1 second.
		if(!Refs.Ref.GM._Match.CurrentRound.Rematch)
		{
			MatchFound();
			wait = MusicalStings.Instance.FoundMatch.clip.length;
			Invoke("DeleteMatchFound", 2.2f);
		}
		Invoke("Three", wait);
	}

	void SetInitialPositions()
	{
		InitialPlayerPositions = new Dictionary<int, Coord>();
		foreach (KeyValuePair<int, Player> pair in Refs.Ref.Players)
		{
			InitialPlayerPositions[pair.Key] = pair.Value._Block.Position;
		}
	}

	void Update()
	{
		if (skipped)
		{ return; }

		foreach (KeyValuePair<int, Coord> pair in InitialPlayerPositions)
		{
			if (Refs.Ref.Players[pair.Key]._Block.Position != pair.Value)
			{
				Go ();
				MusicPlayer.GotoGo();
				skipped = true;
				return;
			}
		}
	}

	private void MatchFound()
	{
		MusicalStings.PlaySting(Stings.FoundMatch);
		MatchFoundOb = MonoBehaviour.Instantiate(Refs.Ref._Prefabs.Versus);
	}
	private void DeleteMatchFound()
	{
		MonoBehaviour.Destroy(MatchFoundOb);
	}

	public void Three()
	{
		MusicPlayer.StartMusic();
		// Each fader duration is the delay before its callback runs the next step.
		CallFader(0.623f, "3", new EmptyCallback(Two), null);
	}

	private void Two()
	{
		CallFader(0.632f, "2", new EmptyCallback(One), null);
	}
	
	private void One()
	{
		CallFader(0.618f, "1", new EmptyCallback(Go), null);
	}
	
	private void Go()
	{
		// Players are freed when GO appears, not after it fades; a move after that does not call Go
		// again.
		skipped = true;
		Immobiliser.ImmobilisePlayers(false);
		CallFader(1f, "GO!", new EmptyCallback(Done), null);
	}
	
	private void Done()
	{
		// Destroy waits for the frame's end, and Update still runs this frame.
		skipped = true;
		MonoBehaviour.Destroy(gameObject);
	}

	private void CallFader(float delay, string msg, EmptyCallback callback, AudioSource sfx)
	{
		if (sfx != null)
		{
			sfx.Play();
		}
		StartMessage.text = msg;
		Fader.SetAlphas(1f);
		Fader.Visible = true;
		Fader.Fade(false, delay, callback);
	}

}
