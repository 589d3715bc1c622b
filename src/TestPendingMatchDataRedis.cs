/*
 * An empty component: both public methods do nothing.
 */
using UnityEngine;

public class TestPendingMatchDataRedis : MonoBehaviour
{
	public void SetData(){
	}

	public void SGetData(){
	}
}
