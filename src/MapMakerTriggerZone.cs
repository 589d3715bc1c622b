/*
 * Editor volume that also carries a trigger purpose and mirrors itself onto a live TriggerZone for
 * display. Every change of transform, purpose or loaded data rebuilds MapTriggerData at zero
 * offset and hands it to the zone, so the preview matches what GetData saves.
 */
using UnityEngine;

public class MapMakerTriggerZone : MapMakerVolume
{
	public TriggerZone ActualZoneMono;

	bool setup;

	TriggerZonePurpose Purpose;

	public MapTriggerData GetData(Coord offset)
	{
		CoordRect Bounds = new CoordRect(transform);

		Bounds.Position += offset;

		return new MapTriggerData(){Vol = Bounds,
                                    P = (int)Purpose};
	}

	public void Deserialise(MapTriggerData data)
	{
		Purpose = (TriggerZonePurpose)data.P;

		SetTransformAfterDeserialise(data);

		setup = true;

		SetVisuals();
	}

	void Update ()
	{
		// hasChanged is cleared after each refresh so that only a frame with a new move redraws.
		if(transform.hasChanged)
		{
			SetVisuals();

			transform.hasChanged = false;
		}
	}

	void SetVisuals()
	{
		ActualZoneMono.SetData(GetData(Coord.Zero));

		ActualZoneMono.SetVisuals();
	}

	public override void PopulateInfoBox ()
	{
		OpenInfoBoxAndSetName();
		
		MapMakerElementInfoBox.Instance.AddEnumChanger("Purpose", (int)Purpose, PurposeChanged, Tools.EnumToStringArray(typeof(TriggerZonePurpose)));
	}
	
	void PurposeChanged(int newnum)
	{
		Purpose = (TriggerZonePurpose)newnum;
		SetVisuals();
	}
}
