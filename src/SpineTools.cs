/*
 * Makes a transform copy a Spine skeleton bone's world position, rotation and scale, each
 * optionally, looking the bone up by name on every call.
 */
using Spine.Unity;
using UnityEngine;

public static class SpineTools
{
    public static void FollowBoneWithThing(SkeletonAnimation spine, Transform thing, string bonename, bool position, bool rotate, bool scale, bool ScaleswapXY = false, bool onlyMoveY = false)
    {
        Spine.Bone bone = spine.skeleton.FindBone(bonename);

        if (position)
        {
            PositionThing(spine.transform, thing, bone, onlyMoveY);
        }

        if (rotate)
        {
            RotateThing(thing, bone);
        }

        if (scale)
        {
            ScaleThing(thing, bone,ScaleswapXY);
        }
    }

    static void PositionThing(Transform spinetransform, Transform thing, Spine.Bone bone, bool onlyY)
    {
        if(onlyY)
        {
            // Only Y follows the bone; X and Z stay where they were.
            thing.position = new Vector3(thing.position.x, bone.GetWorldPosition(spinetransform).y, thing.position.z);
        }
        else
        {
            thing.position = bone.GetWorldPosition(spinetransform);
        }
    }

    static void RotateThing(Transform thing, Spine.Bone bone)
    {
        // Subtracts 90 degrees from the bone's rotation, so a bone at 90 leaves the thing
        // unrotated about Z.
        thing.rotation = Quaternion.Euler(0, 0, bone.rotation - 90);
    }

    static void ScaleThing(Transform thing, Spine.Bone bone, bool swapXY)
    {
        if(!swapXY)
        {
            // Uses the bone's own scale values and a Z of 1, replacing the thing's previous scale.
            thing.localScale = new Vector3(bone.scaleX, bone.scaleY, 1);
        }
        else
        {
            thing.localScale = new Vector3(bone.scaleY, bone.scaleX, 1);
        }

        

       
        
    }

}
