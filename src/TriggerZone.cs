/*
 * Holds a map trigger's data and exposes its rectangle; Init stores the data before SetVisuals
 * sizes the transform from it.
 */
using UnityEngine;

public class TriggerZone : MonoBehaviour{
	
	private MapTriggerData data;
	
	public CoordRect GetVolume()
	{ return data.Vol; }
	
	public void Init(MapTriggerData dta)
	{
		SetData(dta);
		SetVisuals();
	}
	
	public void SetData(MapTriggerData dta)
	{ data = dta; }
	
	public void SetVisuals()
	{
		data.Vol.SetTransFormToThis(transform);
	}
	
}
