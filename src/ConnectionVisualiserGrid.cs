using UnityEngine;
using System.Collections.Generic;


//NOTE: THIS OBJECT CONTROLS EXCLUSIVELY THE VISUAL REPRESENTATION OF THE CONNECTION GRID.
//IT IS POLLED FOR SET FUNCTIONS BY AIToolConnecter.
public class ConnectionVisualiserGrid : MonoBehaviour 
	{
		private Dictionary<Coord, MeshRenderer> grid = new Dictionary<Coord, MeshRenderer>();



		//		SETUP STUFF
		//		iNITIALISATION, void square generator
		public GameObject SquarePrefab;


		//		STATICS:
		public static ConnectionVisualiserGrid Instance;


		void Awake()
		{
			// Last Awake wins the static; callers throw if no instance has woken.
			Instance = this;
		}



		public void ResetGrid()
		{
		}





		public void SetOne(Coord pos, Color col)
		{
		}
}
