/*
 * Scrolls and tiles a line renderer's texture each frame, with tiling set from the line's length
 * and the offset moved by Panrate along each axis.
 */
using UnityEngine;

public class PanLazerTex : MonoBehaviour {
    public float texXScale = 7;

    public LineRenderer Lren;
    public Vector2 Panrate;
    public bool PingPong;

    public float MinY;
    public float MaxY;
    public float ypan;

    float length = 1;

    public void SetLength() {
        // Length is the x distance between the first two points, so 14 units with texXScale 7
        // tiles the texture twice.
        length = Lren.GetPosition(1).x - Lren.GetPosition(0).x;
        Lren.material.mainTextureScale = new Vector2(length / texXScale, 1);
    }

    void Update() {
        PanTex();
    }

    void PanTex() {
        if (length <= 0)
            return;
        float xpan = 0;
        if (Panrate.x != 0)
            xpan = Mathf.Repeat(Lren.material.mainTextureOffset.x + Panrate.x * Time.deltaTime, 1);
        float ypan = 0;
        if (Panrate.y != 0) {
            if (!PingPong)
                ypan = Mathf.Repeat(Lren.material.mainTextureOffset.y + Panrate.y * Time.deltaTime, 1);
            else {
                this.ypan = this.ypan + (Panrate.y * Time.deltaTime);
                // The ypan field keeps accumulating, and PingPong folds it into a 0 to 1 to 0
                // bounce that is mapped onto MinY to MaxY.
                ypan = Mathf.Lerp(MinY, MaxY, Mathf.PingPong(this.ypan, 1));
            }
        }
        Lren.material.mainTextureOffset = new Vector2(xpan, ypan);
    }
}
