/*
 * Keeps a team's rectangular zone on the map, drawn as a four-point line outline that can grow or
 * shrink one step at a time and whose outline grows more opaque as players of other teams come
 * near. Init copies the zone data and draws the outline. Start runs the resize coroutine only when
 * a nonzero growth amount and an arena exist. Each step resizes the rectangle, rebuilds the wider
 * glow area and redraws, or hides the zone once a side falls below one. Update then turns the
 * nearest outside player's distance into the outline's alpha.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ExclusionZone : MonoBehaviour {

    public LineRenderer Lren;
    public int Team;
    public CoordRect Volume;
    CoordRect StartGlowingArea;
    static readonly float DefaultAlpha = 0.6f;

    const int minDimension = 1;
    
    float totalgrowTime;
    int growAmount;

    [System.NonSerialized] public bool Active = true;

    void Awake() {
        ExclusionZonesManager.AddMe(this);
    }

    private void Start() {
        if (growAmount != 0 && ArenaRefs.Instance != null) {
            StartCoroutine(GrowShrink());
        }
    }
    public void Init(MapExclusionZoneData data) {
        SetData(data);
        SetLine();
    }

    public void SetData(MapExclusionZoneData data) {
        Team = data.T;
        Volume = data.Vol;
        // Update only measures players inside this wider rectangle, so it must be rebuilt whenever
        // Volume changes.
        StartGlowingArea = Volume.ExpandContract(new Coord(3, 3));
        totalgrowTime = data.GT;
        growAmount = data.G;

        if (ArenaRefs.Instance != null) {
            // A zone turned neutral treats players of every other team key as outsiders in Update.
            if (ArenaRefs.Instance.TinfraMan.ShouldIBeMadeNeutral(Team)) {
                Team = Constants.NeutralPlayerNum;
            }
        }
    }

    public void SetColor(ColourPalette pal) {
        Lren.startColor = Lren.endColor = Tools.colorfromalpha(pal.BaseColour, DefaultAlpha);
    }

    public void SetLine() {

        Lren.positionCount = 4;
        Lren.SetPositions(Volume.GetCornersVec3());


        // A side under one hides the zone; otherwise Deactivate(true) shows it again.
        if (Volume.Size.x < minDimension || Volume.Size.y < minDimension) {
            Deactivate();
        }
        else {
            Deactivate(true);
        }
    }

    IEnumerator GrowShrink() {

        // For example, a time of 10 and an amount of -5 give five steps, two seconds apart, each
        // contracting by one.
        float timebetweenShrinks = totalgrowTime / Mathf.Abs(growAmount);

        for (int i = 0; i < Mathf.Abs(growAmount); i++) {
            yield return new WaitForSeconds(timebetweenShrinks);
            GrowShrinkByOne((int)Mathf.Sign(growAmount));
        }
    }

    void GrowShrinkByOne(int sign) {
        Volume = Volume.ExpandContract(new Coord(sign, sign));
        if (Volume.Size.x < minDimension || Volume.Size.y < minDimension) {
            Deactivate();
        }
        else {
            StartGlowingArea = Volume.ExpandContract(new Coord(3, 3));
            SetLine();
        }
    }

    public void Deactivate(bool onoff = false) {
        Active = onoff;
        // Deactivating the GameObject also stops coroutines running on it, so resizing ends with
        // it.
        gameObject.SetActive(onoff);
    }

    private void Update() {


        if (!Active) { return; }

        if (ArenaRefs.Instance == null) { return; }
        // Color shading
        // Calculate the distance of the closest player from this Exclusion Zone

        float shortestD = 1024;
        foreach (KeyValuePair<int, Team> teams in Refs.Ref.Teams.Teams) { // Loop Through each team that isn't us

            if (teams.Key != Team) {
                foreach (Player playa in teams.Value.Members.Values) {
                    // Glowing zone is three away from exclusion zone in each direction.
                    if (StartGlowingArea.Contains(playa.transform.position)) {

                        float pd = GetDistanceFromThisPlayer(playa);

                        if (pd < shortestD) {
                            shortestD = pd;
                        }

                    }
                    
                }
            }
        }
        
        // With no outsider in the glow area, shortestD stays 1024, Lerp clamps the fraction to 1
        // and the alpha sits at ExclusionMinAlpha.
        float targetAlpha = Mathf.Lerp(Constants.ExclusionMaxAlpha, Constants.ExclusionMinAlpha, (shortestD - Constants.ExclusionMinDist) / (Constants.ExclusionMaxDist - Constants.ExclusionMinDist)); // shortestD from 0.5 to 2.5 translates to alpha from 0.5f to 0.14f.

        // Only alpha changes, so the palette colour set by SetColor is kept.
        Lren.endColor = Lren.startColor = Tools.colorfromalpha(Lren.startColor, targetAlpha);
    }

    float GetDistanceFromThisPlayer(Player playa) {
        Vector3 displacement;

        // get vector between centres
        displacement = playa.transform.position - Volume.Centre();
        // Standard maths
        displacement = Tools.Absolute(displacement);
        // Removing half the size leaves the gap from each edge, negative along an axis where the
        // player overlaps the zone.
        displacement -= Volume.Size.ToVec3() / 2;

        // if the player is parallel either side on the Y axis
        if (playa.transform.position.y < Volume.YMax + 0.5f && playa.transform.position.y > Volume.YMin - 0.5f) {
            // Within the zone's Y band, widened by half a unit, only the horizontal gap counts.
            return displacement.x;
        }
        // if the player is parallel either side on the X axis
        else if (playa.transform.position.x < Volume.XMax + 0.5f && playa.transform.position.x > Volume.XMin - 0.5f) {
            return displacement.y;
        }
        // otherwise the player is diagonal to a corner
        else {
            // Beyond a corner, the gaps combine as a hypotenuse, so gaps of 3 and 4 give 5.
            return Mathf.Sqrt(Mathf.Pow(displacement.x, 2) + Mathf.Pow(displacement.y, 2));
        }
    }
}
