/*
 * Shows one player in the lobby map. Init copies name and score from the match data, spawns and
 * colours the chosen body art, places it at the spawn position and shows readiness. Update
 * enlarges the art and shows the info panel while hovered or dragged. Only the host can drag:
 * mouse down and up notify SpawnManager, the drag follows the cursor inside the map bounds, and
 * release snaps to a grid coordinate.
 */
using UnityEngine;
using UnityEngine.UI;

public class LobbyPlayer : MonoBehaviour
{
    public GameObject ReadySpeechBubble;
    public GameObject TypingSpeechBubble;
    public SpineColourer Colorer;
    public Spine.Unity.SkeletonAnimation SpineAnim;
    public Text Name, Score;
    public GameObject Visuals, Info;
    public AudioSource ImReadySFX, ImNotReadySFX;

    [System.NonSerialized]
    public int PlayerNum;

    bool beingdrug;
    bool mouseon;
    bool highlighted;

    public LazerGrrlAnimator Anim = new LazerGrrlAnimator();

    public PlayerMatchData PlayerData;

    public void Init(PlayerMatchData data)
    {
        PlayerData = data;

        PlayerNum = data.Num;

        Name.text = data.Name;
        Score.text = data.Scr.ToString();

        // Art must spawn before colouring, since SpawnArt replaces Colorer and SpineAnim with the
        // new art's components.
        SpawnArt(data.Bod);

        Colorer.Colourize(Refs.Ref._playerColours.GetPalette(data.Col));

        PositionMe(data);

        // Only a ready player triggers a call here, so unready players play no sound at Init.
        if (data.Rdy)
            ImReady(true);

        // Runs last because the animator needs the skeleton that SpawnArt just assigned.
        Anim.Initialise(SpineAnim);
    }

    void SpawnArt(int bodynum)
    {
        GameObject art = Instantiate(Refs.Ref._Prefabs.GetCharacterArt((Characters) bodynum), Visuals.transform);

        Colorer = art.GetComponent<SpineColourer>();
        SpineAnim = art.GetComponentInChildren<Spine.Unity.SkeletonAnimation>();
    }

    public void PositionMe(PlayerMatchData data)
    {
        transform.position = data.SpawnPos.ToVec3(0).ZofOther(transform.position);
    }

    public void ImTyping(bool typing)
    {
        TypingSpeechBubble.SetActive(typing);
    }

    public void ImReady(bool ready)
    {
        if (ready)
            ImReadySFX.Play();
        else
            ImNotReadySFX.Play();
        ReadySpeechBubble.SetActive(ready);
    }

    void OnMouseEnter()
    {
        mouseon = true;
    }

    void OnMouseExit()
    {
        mouseon = false;
    }

    void Update()
    {

        // Highlight and UnHighlight run only when the state changes, not on every frame.
        if (beingdrug || mouseon)
        {
            if (!highlighted)
                Highlight();
            return;
        }
        if (!beingdrug && !mouseon)
        {
            if (highlighted)
                UnHighlight();
            return;
        }

    }

    void Highlight()
    {
        Visuals.transform.localScale = new Vector3(1.5f, 1.5f, 1);
        Info.SetActive(true);
        highlighted = true;
    }

    void UnHighlight()
    {
        Visuals.transform.localScale = Vector3.one;
        Info.SetActive(false);
        highlighted = false;
    }


    void OnMouseDown()
    {
        // Non-hosts can still hover but cannot move players.
        if (!MatchManager.IAmHost)
            return;
        SpawnManager.MouseDownOnLobbyPlayer(this);
        beingdrug = true;
    }

    void OnMouseDrag()
    {
        if (!MatchManager.IAmHost)
            return;
        Vector3 placetogo = MapCamera.Instance.Cam.ScreenToWorldPoint(Input.mousePosition);

        // Cursor positions outside the map's visual bounds are ignored, leaving the player at its
        // last accepted spot.
        if (!CameraManager.Instance.MapVisualBounds.Contains(placetogo))
            return;

        transform.position = placetogo.ZofOther(transform.position.z);
    }

    void OnMouseUp()
    {
        if (!MatchManager.IAmHost)
            return;
        // The release point is passed through a Coord, putting the player on a grid coordinate,
        // before SpawnManager is told.
        transform.position = new Coord(MapCamera.Instance.Cam.ScreenToWorldPoint(Input.mousePosition)).ToVec3(0).ZofOther(transform.position.z);
        SpawnManager.MouseUpOnLobbyPlayer(this);
        beingdrug = false;
    }

}
