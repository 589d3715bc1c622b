/*
 * Rectangular editor element that the four corner drag handles resize and the translate handle
 * moves. A corner drag snaps the two neighbouring corners to the dragged corner's rounded x or y,
 * rebuilds the rectangle from all four corners, scales VolumeParent to it and re-centres the
 * parent on this element. Deserialise places the rectangle and handles from saved data and stops
 * Start from applying its half-unit shift, so only newly placed volumes get it.
 */
using UnityEngine;

public class MapMakerVolume : MapMakerElement
{
    public DragHandle TopLeft;

    public DragHandle TopRight;

    public DragHandle BottomLeft;

    public DragHandle BottomRight;
    
    public Volume TheRealVolume;
    
    public Transform VolumeParent;
    
    bool DontShiftOnStart;

	protected override void Start ()
	{
		// Textures are fitted to the current scale before the element starts.
		if(TheRealVolume != null)
		{
			TheRealVolume.SortOutTextures(VolumeParent.localScale);
		}

		// Handles need this back-reference to report their drags through HandleMoving.
		TopLeft.ParentElement = this;
		TopRight.ParentElement = this;
		BottomLeft.ParentElement = this;
		BottomRight.ParentElement = this;

		base.Start ();

		if(!DontShiftOnStart)
		{
			Shift();
		}
	}

	public void Deserialise(MapVolumeData data)
	{
		SetTransformAfterDeserialise(data);

		TheRealVolume._Corners.AddCornersToCamManager();

		if(VolumesManager.Instance != null)
		{
			VolumesManager.Instance.AddVolume(data.Vol);
		}
	}

	protected void SetTransformAfterDeserialise(MapVolumeData data)
	{
		data.Vol.SetTransFormToThis(VolumeParent);

		// The translate handle keeps its own depth while it moves to the rectangle's centre.
		TranslateHandle.transform.position = data.Vol.Centre(TranslateHandle.transform.position.z);

		SetHandles(data.Vol);

		ReCentre();

		DontShiftOnStart = true;
	}

	void SetHandles(CoordRect vol)
	{
		SetOneHandle(BottomLeft.transform, vol.MinCorner.ToVec3(0));
		SetOneHandle(TopRight.transform, vol.MaxCorner.ToVec3(0));
		SetOneHandle(TopLeft.transform, vol.TopLeftCorner.ToVec3(0));
		SetOneHandle(BottomRight.transform, vol.BottomRight.ToVec3(0));

		SetOneHandle(TranslateHandle.transform, vol.Centre(0));
	}

	void SetOneHandle(Transform handle, Vector3 pos)
	{
		// Only x and y change, and each handle keeps its depth.
		handle.position = Tools.ZofOther(pos, handle.position);
	}
    
	void Shift()
	{
		// Moves half a unit along each axis whose rounded scale is even; for example, a 4 by 3
		// volume shifts only in x.
		if(Mathf.RoundToInt(transform.localScale.x) % 2 == 0)
		{
			transform.parent.position += new Vector3(0.5f, 0, 0);
		}
		
		if(Mathf.RoundToInt(transform.localScale.y) % 2 == 0)
		{
			transform.parent.position += new Vector3(0, 0.5f, 0);
		}
	}
	
	void ReCentre()
	{
		// Moves the parent onto this element's x and y and moves every child back by the same
		// amount, so nothing shifts on screen.
		Vector3 posDif = Tools.ZofOther(transform.position - transform.parent.position, 0);
		
		transform.parent.position += posDif;
		
		foreach(Transform child in transform.parent)
		{
			child.transform.position -= posDif;
		}
	}
	
	public override void HandleMoving(DragHandle imMoving)
	{
		if(imMoving == TranslateHandle)
		{
			base.HandleMoving(imMoving);
		}
		else
		{
			Resize(imMoving);
		}
	}
	
	public override void EndMovementOthers ()
	{
		ReCentre();
	}
	
	void Resize(DragHandle imMoving)
	{
		// The dragged handle follows the mouse unrounded. Its neighbours get rounded values, and
		// the rectangle is built from rounded coords.
		imMoving.transform.position = Tools.ZofOther(Camera.main.ScreenToWorldPoint(Input.mousePosition), imMoving.transform.position);
		
		if(imMoving == TopLeft)
		{
			// For example, TopLeft at (2.6, 7.2) sets TopRight's y to 7 and BottomLeft's x to 3.
			SetSameAsMe(imMoving.transform.position, TopRight.transform, false, true);
			
			SetSameAsMe(imMoving.transform.position, BottomLeft.transform, true, false);
		}
		if(imMoving == TopRight)
		{
			SetSameAsMe(imMoving.transform.position, TopLeft.transform, false, true);
			
			SetSameAsMe(imMoving.transform.position, BottomRight.transform, true, false);
		}
		if(imMoving == BottomLeft)
		{
			SetSameAsMe(imMoving.transform.position, TopLeft.transform, true, false);
			
			SetSameAsMe(imMoving.transform.position, BottomRight.transform, false, true);
		}
		if(imMoving == BottomRight)
		{
			SetSameAsMe(imMoving.transform.position, TopRight.transform, true, false);
			
			SetSameAsMe(imMoving.transform.position, BottomLeft.transform, false, true);
		}

		// The rectangle is rebuilt from all four corners and then drives the parent's scale, the
		// textures and the translate handle.
		CoordRect rect = CoordRect.BoundsFromMany(new Coord[]{new Coord(TopLeft.transform.position), new Coord(TopRight.transform.position), new Coord(BottomLeft.transform.position), new Coord(BottomRight.transform.position)});

		rect.SetTransFormToThis(VolumeParent);

		if(TheRealVolume != null)
		{
			TheRealVolume.SortOutTextures(VolumeParent.localScale);
		}

		TranslateHandle.transform.position = rect.Centre(TranslateHandle.transform.position.z);

		ReCentre();
	}
	
	void SetSameAsMe(Vector3 movingPosition, Transform Neighbour, bool MatchX, bool MatchY)
	{
		Neighbour.position = new Vector3(Mathf.RoundToInt(MatchX ? movingPosition.x : Neighbour.position.x), 
		                                 Mathf.RoundToInt(MatchY ? movingPosition.y : Neighbour.position.y), 
		                                 Neighbour.position.z);
	}
	
	void RestrictPosition(Transform tran, float Xmin, float Xmax, float Ymin, float Ymax)
	{
		tran.position = new Vector3(Mathf.Clamp(tran.position.x, Xmin, Xmax), 
		                            Mathf.Clamp(tran.position.y, Ymin, Ymax), 
		                            tran.position.z);
	}
}
