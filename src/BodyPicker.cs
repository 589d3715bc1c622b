/*
 * BodyPicker binds SetBody as the StepOnDo callback when it wakes.
 */
using UnityEngine;

public class BodyPicker : MonoBehaviour {

    public int BodNum;

	public void Awake () {
		gameObject.GetComponent<StepOnDo>().DoThis = new IntDel (SetBody);
	}

	public void SetBody (int playernum) {
	}
}
