/*
 * Colours a particle effect in a team's palette, so each particle starts with a colour between the
 * team's base and highlight colours, then activates the object; objects without a ParticleSystem
 * stay untouched.
 */
using UnityEngine;

public static class DorreriaExplosionTools {

	public static void SetColorsOfDorreriaExplosion(GameObject gob, int teamnum){
		ParticleSystem particles = gob.GetComponent<ParticleSystem>();
		if(particles == null){
			return;
		}
		ColourPalette col = Refs.Ref.Teams.GetTeamColour(teamnum);
		ParticleSystem.MainModule mainModule = particles.main;
		mainModule.startColor = new ParticleSystem.MinMaxGradient(col.BaseColour, col.HighLightColour);

        gob.SetActive(true);
        Debug.Log(col.BaseColour);
	}
}
