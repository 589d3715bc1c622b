/*
 * VisualDebugger registers itself as VisDebug.Ref on Awake and turns IAmOn off. From then on,
 * SetTxt and AppendTxt do nothing until something sets IAmOn to true. When on, SetTxt replaces the
 * text and turns it cyan, and Update then fades its blue each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class VisualDebugger : MonoBehaviour {

	public Text Txt;
	public bool IAmOn =true;
	public bool AlsoLog;

	void Awake () {
		VisDebug.Ref = this;
		IAmOn=false;
	}

	void Update () {
		// Alpha is reset to 1, and blue drops by deltaTime each frame, so the cyan fades toward
		// green until the next SetTxt.
		Txt.color = new Color(Txt.color.r,Txt.color.g,Txt.color.b- Time.deltaTime);
	}

}



public static class VisDebug
{
	public static VisualDebugger Ref;

	public static void SetTxt(string txt){
		if(Ref==null || Ref.IAmOn==false)
			return;
		if(Ref!=null){
			Ref.Txt.color = Color.cyan;
			Ref.Txt.text = txt;
			if(Ref.AlsoLog)
				Debug.Log(txt);
		}
	}


	public static void AppendTxt(string txt){
		if(Ref==null || Ref.IAmOn==false)
			return;
		if(Ref!=null){
			// New text is joined to the existing text with "||" and does not change the colour.
			Ref.Txt.text = Ref.Txt.text +"||"+ txt;
			if(Ref.AlsoLog)
				Debug.Log(txt);
		}
	}
}
