using UnityEngine;




//NOTE: THIS OBJECT CONTROLS EXCLUSIVELY THE VISUAL REPRESENTATION OF THE PATH GRID. THERE IS A HIGHLY COUPLED (ANTIPATTERN) CALL TO SET/REQUEST FROM THIS OBJECT FOR THE 'TRUTH'
//IT ALSO IS POLLED FOR UPDATE / SET FUNCTIONS BY PATHFINDER GRID.
	public class PathVisualiser : MonoBehaviour 
	{
		public TextMesh TMesh;
		public MeshRenderer Ren;

		/// <summary>
		/// Colour maps 1 to 20 onto red to green; values outside clamp.
		/// </summary>
		public void SetValue(float value)
		{
			TMesh.text = value.ToString("0.#");
			TMesh.color = RedToGreen.Go(Mathf.InverseLerp(1, 20, value));
			// Draws above other layers, assuming this sorting layer exists in the project.
			Ren.sortingLayerName = "ultraontop";
		}

		public void Blank()
		{
			TMesh.text = "";
		}
	}
