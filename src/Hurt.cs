/*
 * Rate-limits a hurt effect. Once it fires, further calls are ignored until a coroutine on the
 * given MonoBehaviour re-arms it after a set delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Hurt
{
    bool canemit = true;

    public void HurtNow(int playernum, Vector3 pos,MonoBehaviour mono)
    {
        if (canemit)
        {
            Refs.Ref._VFX.Circlu(pos, playernum);
            canemit = false;
            // If that MonoBehaviour's object is destroyed or deactivated before the wait ends,
            // canemit stays false.
            mono.StartCoroutine(canEmitAgain());
        }

    }

    IEnumerator canEmitAgain()
    {
        yield return new WaitForSeconds(Constants.HurtBlockTweenRingu);
        canemit = true;
    }
}
