/*
 * Shows a demo caption. The text is enabled and the background activated after 0.75 seconds of
 * scaled time, then the object is destroyed after 2 seconds of real time, so slow motion does not
 * lengthen the stay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TuteDemoMessage : MonoBehaviour 
{
	public GameObject Bg;
	public Text Txt;
	
	private const float lerpInTime = 0.3f;
	private const float stayTime = 2f;
	
	public void Init(TuteDemoMessageData data)
	{
		Txt.enabled = false;
		Txt.text = data.Message;
		StartCoroutine(Run());
	}
	
	private IEnumerator Run()
	{
		yield return new WaitForSeconds(0.75f);
		Txt.enabled = true;
		Bg.SetActive(true);
		yield return new WaitForSecondsRealtime(stayTime);
		Destroy(gameObject);
	}
}
