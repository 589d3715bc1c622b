/*
 * Drives a hole that holds an energy ball. Init spawns the ball, colours it and hides it. Fill
 * shows it and slides it in from a source position, and Empty slides it out and deactivates it.
 * Splode drifts the whole hole in a random direction before fading the ball out, and
 * NotEnoughMoney pulses the hole sprite. Movement and fades are coroutines on this component, and
 * most entry points first stop whatever is running, so the latest action wins.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HoleFade : MonoBehaviour
{
    const float MinRemainTimeAfterSplosion = 0.6f;
    const float MaxRemainTimeAfterSplosion = 2f;
    public SpriteRenderer Spren;
    public staticEnergyBall Eball;

    Color fullColor;
    Color emptyColor;
    Vector3 splodeVec;

    public void Init(Color fulcol, Color emptycol, bool ShowHole)
    {
        emptyColor = emptycol;
        fullColor = fulcol;
        Spren.color = emptycol;
        if (!ShowHole)
        {
            Spren.enabled = false;
        }
        // The ball is parented to the hole, so it moves along with it during Splode.
        Eball = Instantiate(Refs.Ref._Prefabs.StaticEnergyBall, transform).GetComponent<staticEnergyBall>();
        Eball.Init(fullColor);
        Eball.SetAlpha(0);


    }

    /// <summary>
    /// Besides stopping moves and fades, this cancels a running no-money glow, which is why the
    /// hole colour is reset to empty here.
    /// </summary>
    void StopCorountines()
    {
        StopAllCoroutines();
        Spren.color = emptyColor;
    }
    
    public void Fill(Vector3 fillfrompos)
    {
        StopCorountines();
        Eball.gameObject.SetActive(true);
        Eball.SetAlpha(1);
        Eball.transform.position = transform.position;
        // Vector3.zero means no source: the ball appears at the hole with no travel.
        if (fillfrompos != Vector3.zero)
        {
            // ZofOther gives the source the hole's z, so the ball travels in the hole's plane.
            StartCoroutine(Lerp(fillfrompos.ZofOther(transform.position.z), this.transform.position));
        }
    }

    public void Empty(Vector3 emptytopos)
    {
        StopCorountines();
        if (emptytopos != Vector3.zero)
        {
            // Same rule as in Fill: a zero target skips the travel and deactivates the ball at
            // once; with a target the ball is deactivated only after it arrives.
            StartCoroutine(Lerp(transform.position, emptytopos.ZofOther(transform.position.z), DisableBall));
        }
        else
        {
            DisableBall();
        }
    }

    void DisableBall()
    {
        Eball.gameObject.SetActive(false);
    }

    public void Splode()
    {
        // Unlike the other actions, this does not reset the hole colour.
        StopAllCoroutines();
        // insideUnitCircle has no z, so the drift stays in the plane, and its speed ranges from 0
        // to EballSplodeSpeed with the vector's length.
        splodeVec = Random.insideUnitCircle;
        StartCoroutine(SplodeMove());
    }

    IEnumerator SplodeMove()
    {
        // The drift lasts a random 0.6 to 2 seconds, then the ball fades.
        float remaintime = Random.Range(MinRemainTimeAfterSplosion,MaxRemainTimeAfterSplosion);
        float currenttime = 0;
        while (true)
        {
            currenttime += Time.deltaTime;
            if (currenttime > remaintime)
            {
                break;
            }
            transform.position += splodeVec * Time.deltaTime * Constants.EballSplodeSpeed;
            yield return null;

        }
        FadeOut();
    }

    public void FadeOut()
    {
        // Recentres the ball on the hole before fading, because Fill or Empty may have stopped it
        // partway.
        Eball.transform.position = transform.position;
        StopCorountines();
        StartCoroutine(Fade());
    }


    IEnumerator Lerp(Vector3 from, Vector3 to, MyDel ondone = null)
    {
        float distance = (to - from).magnitude;
        // The trip takes the same time whatever the distance, so longer trips move faster.
        float moveTime = Constants.EballMoveinBankTime;

        float nowtime = 0;
        while (nowtime < moveTime)
        {
            nowtime += Time.deltaTime;
            Eball.transform.position = Vector3.Lerp(from, to, nowtime / (moveTime));
            yield return null;
        }
        Eball.transform.position = to;
        if (ondone != null)
        {
            ondone();
        }
    }

    IEnumerator Fade()
    {
        float time = Constants.BallHoleFadeTime;
        float nowtime = 0;
        while (nowtime < time)
        {
            nowtime += Time.deltaTime;
            Eball.SetAlpha(1 - (nowtime / time));
            yield return null;
        }
        Eball.SetAlpha(0);
    }


    public void NotEnoughMoney()
    {
        // This does not stop other coroutines, so the glow can overlap a ball move or fade.
        StartCoroutine(NoMoneyGlow());
    }

    IEnumerator NoMoneyGlow()
    {
        float time = Constants.NotEnoughMoneyFadeTime;
        float nowtime = 0;
        while (nowtime < time)
        {
            // The lerp factor runs from 0 to 2 over the glow and PingPong folds it to 0, 1, 0, so
            // with a time of 1 s the sprite is fully NotEnoughMoney at 0.5 s and back at
            // EmptyHoles at the end.
            Spren.color = Color.Lerp(Refs.Ref._playerColours.EmptyHoles, Refs.Ref._playerColours.NotEnoughMoney, Mathf.PingPong(((nowtime * 2) / time), 1));
            nowtime += Time.deltaTime;
            yield return null;
        }
        // Restores the empty colour given to Init, which may differ from the EmptyHoles colour the
        // glow started from.
        Spren.color = emptyColor;
    }
}
