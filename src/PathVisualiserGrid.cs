using UnityEngine;
using System.Collections.Generic;


//NOTE: THIS OBJECT CONTROLS EXCLUSIVELY THE VISUAL REPRESENTATION OF THE PATH GRID. THERE IS A HIGHLY COUPLED (ANTIPATTERN) CALL TO SET/REQUEST FROM THIS OBJECT FOR THE 'TRUTH'
//IT ALSO IS POLLED FOR UPDATE / SET FUNCTIONS BY PATHFINDER GRID.

	public class PathVisualiserGrid : MonoBehaviour 
	{
		private Dictionary<Coord, PathVisualiser> grid = new Dictionary<Coord, PathVisualiser>();



		//		SETUP STUFF
		//		iNITIALISATION, void square generator
		public GameObject NumberPrefab;


		//		STATICS:
		public static PathVisualiserGrid Instance;


		void Awake()
		{
			// Last Awake wins; a missing instance makes SetOne callers throw.
			Instance = this;
		}



		public void ResetGrid()
		{
}





		public void SetOne(Coord pos, float value)
		{
		}
	}
