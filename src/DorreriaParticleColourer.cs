/*
 * Applies a colour palette to groups of particle systems, where each public array decides how the
 * start colour is built from the palette's base and highlight colours. SetColor stores the palette
 * and then recolours every group, so colours change only when it is called. Objects without a
 * ParticleSystem are skipped.
 */
using UnityEngine;

public class DorreriaParticleColourer : MonoBehaviour {
    public ColourPalette LazerGrrlColourPalette;
    public GameObject[] RandomBetween2Colours;
    public GameObject[] BaseColour;
    public GameObject[] HighLightColour;
    public GameObject[] RandomBetweenBaseColourAndWhite;

    /// <summary>
    /// Scratch fields reused across the loops; the main module is a struct, but assigning
    /// startColor through it still writes to the particle system.
    /// </summary>
    private ParticleSystem sys;
    private ParticleSystem.MainModule main;
    
    public void SetColor(ColourPalette pal) {
        LazerGrrlColourPalette = pal;
        SetParticleSystems();
    }


    private void SetParticleSystems() {

        foreach (var item in RandomBetween2Colours) {
            sys = item.GetComponent<ParticleSystem>();
            if (sys == null)
                continue;
            main = sys.main;
            // A two-colour MinMaxGradient gives each particle a random start colour between base
            // and highlight.
            main.startColor = new ParticleSystem.MinMaxGradient(LazerGrrlColourPalette.BaseColour, LazerGrrlColourPalette.HighLightColour);
        }

        foreach (var item in BaseColour) {
            sys = item.GetComponent<ParticleSystem>();
            if (sys == null)
                continue;
            main = sys.main;
            main.startColor = LazerGrrlColourPalette.BaseColour;
        }
        foreach (var item in HighLightColour) {
            sys = item.GetComponent<ParticleSystem>();
            if (sys == null)
                continue;
            main = sys.main;
            main.startColor = LazerGrrlColourPalette.HighLightColour;
        }
        foreach (var item in RandomBetweenBaseColourAndWhite) {
            sys = item.GetComponent<ParticleSystem>();
            if (sys == null)
                continue;
            main = sys.main;
            main.startColor = new ParticleSystem.MinMaxGradient(LazerGrrlColourPalette.BaseColour, Color.white);
        }
    }
}
