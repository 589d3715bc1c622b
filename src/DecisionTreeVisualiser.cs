/*
 * Holds a GUI style and player number; Start and OnGUI are empty.
 */
using UnityEngine;

public class DecisionTreeVisualiser : MonoBehaviour 
{
	public GUIStyle Style;
	public int PlayerNum;

	AIController controller;
	const float height = 30;


	void Start () 
	{
	}


	void OnGUI()
	{
	}
}
