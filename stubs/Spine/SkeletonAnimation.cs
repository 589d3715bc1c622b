// Stand-in for the Spine skeletal-animation runtime: it animates nothing and holds what is set
// (the animations asked for, the flip, the bones found by name).
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class Bone
    {
        public string name;
        public float x, y, rotation, scaleX = 1, scaleY = 1;

        public Vector3 GetWorldPosition(Transform spineTransform)
        {
            return spineTransform.TransformPoint(new Vector3(x, y, 0));
        }
    }

    public class Skeleton
    {
        readonly Dictionary<string, Bone> bones = new Dictionary<string, Bone>();
        public bool FlipX;

        /// <summary>The stand-in has no skeleton data: a bone is made at the origin on first ask.</summary>
        public Bone FindBone(string boneName)
        {
            if (!bones.TryGetValue(boneName, out Bone bone))
                bones[boneName] = bone = new Bone { name = boneName };
            return bone;
        }
    }

    public class TrackEntry
    {
        public string Animation;
        public bool Loop;
    }

    public class AnimationState
    {
        public readonly List<TrackEntry> Queued = new List<TrackEntry>();

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            Queued.Clear();
            return AddAnimation(trackIndex, animationName, loop, 0);
        }

        public TrackEntry AddAnimation(int trackIndex, string animationName, bool loop, float delay)
        {
            var entry = new TrackEntry { Animation = animationName, Loop = loop };
            Queued.Add(entry);
            return entry;
        }
    }
}

namespace Spine.Unity
{
    public class SkeletonAnimation : MonoBehaviour
    {
        public Spine.AnimationState AnimationState { get; } = new Spine.AnimationState();
        public Skeleton skeleton { get; } = new Skeleton();

        /// <summary>The animation playing on the first track.</summary>
        public string AnimationName
        {
            get { return AnimationState.Queued.Count > 0 ? AnimationState.Queued[0].Animation : null; }
        }

        public Skeleton Skeleton
        {
            get { return skeleton; }
        }
    }
}
