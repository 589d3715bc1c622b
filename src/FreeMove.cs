/*
 * Moves a player smoothly rather than tile by tile. The stick first turns the player. Then, unless
 * the player is immobile, it pushes the transform along a snapped direction at a speed scaled by
 * stick magnitude. Any offset toward a blocked neighbouring tile is then undone per axis, and the
 * tile under the player is recomputed. Only when that tile changes are the solids grid, build zone
 * and other players updated.
 */
using System;
using UnityEngine;

public class FreeMove : MonoBehaviour
{
    public Player _Player;

    public void MoveFree(Vector2 normalisedstickvec, float magnitude, float turnthresh, float movemin, float movemax)
    {
        Turn(normalisedstickvec, magnitude, turnthresh);

        // Turning has already happened, so an immobile player can still face a new way.
        if (_Player._Move.Immobile)
        {
            return;
        }

        float clampedMagnitude = Mathf.Clamp(magnitude, movemin, movemax);
        // Maps the clamped magnitude to a 0 to 1 range. With movemin 0.2 and movemax 0.8, a
        // magnitude of 0.5 gives 0.5, and anything at or below 0.2 gives 0. Full speed is one tile
        // per MoveTime seconds.
        float speedFraction = Mathf.InverseLerp(movemin, movemax, clampedMagnitude);
        float tilesPerSecond = 1f / Constants.GetControlFloat(ControlPrefs.MoveTime);
        float distance = speedFraction * Time.deltaTime * tilesPerSecond;
        Vector2 step = SnapVec.SnapMoveDirection(normalisedstickvec) * distance;
        _Player.transform.position += (Vector3)step;

        Collision();

        Coord oldPosition = _Player._Block.Position;
        _Player._Block.Position = new Coord(_Player.transform.position);
        if (_Player._Block.Position != oldPosition)
        {
            Refs.Ref._SolidsGrid.MoveFromHereToThere(oldPosition, _Player._Block.Position, _Player._Block);
            _Player._Build.PositionBuildZone(_Player._Block.Position, _Player._Move.Facing);
            _Player._Move.TellOtherPlayersIveMoved(_Player._Block.Position);
        }
    }

    private void Turn(Vector2 normalisedstickvec, float magnitude, float turnthresh)
    {
        Tuple<Direction, bool> turn = InputManager.GetDirectionFromStickAxes(normalisedstickvec.x * magnitude, normalisedstickvec.y * magnitude, turnthresh);
        if (turn.Item2)
        {
            _Player._Move.LocalFreeTurn(turn.Item1);
        }
    }

    private void Collision()
    {
        // Offset of the transform from its tile's position. A positive x with a blocked tile to
        // the right moves x back onto the tile, and the same holds for each direction.
        Vector2 offset = _Player.transform.position - _Player._Block.Position.ToVec3(0f);

        if (offset.x > 0f && Move.CheckCollision(_Player._Block.Position + new Coord(1, 0), _Player.Pinfo.TeamNum))
        {
            _Player.transform.position -= new Vector3(offset.x, 0f, 0f);
        }
        if (offset.x < 0f && Move.CheckCollision(_Player._Block.Position + new Coord(-1, 0), _Player.Pinfo.TeamNum))
        {
            _Player.transform.position -= new Vector3(offset.x, 0f, 0f);
        }
        if (offset.y > 0f && Move.CheckCollision(_Player._Block.Position + new Coord(0, 1), _Player.Pinfo.TeamNum))
        {
            _Player.transform.position -= new Vector3(0f, offset.y, 0f);
        }
        if (offset.y < 0f && Move.CheckCollision(_Player._Block.Position + new Coord(0, -1), _Player.Pinfo.TeamNum))
        {
            _Player.transform.position -= new Vector3(0f, offset.y, 0f);
        }
    }
}
