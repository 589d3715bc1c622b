/// <summary>
/// Names the two purposes a trigger zone can be given.
/// </summary>
public enum TriggerZonePurpose{
	EndProperTuteLevel,
	PlaceBlocksInTuteLevel
}
