// Stand-in for the Spine runtime (Spine, Spine.Unity): skeleton components whose animation state plays named
// animations; a non-looping one completes after a short fixed time in game time and fires Complete.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public class TrackEntry
    {
        public string Animation { get; internal set; }
        public bool Loop { get; internal set; }
        public event AnimationState.TrackEntryDelegate Complete;
        internal void FireComplete() => Complete?.Invoke(this);
    }

    public class AnimationState : ICloneOnInstantiate
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);
        /// <summary>How long every non-looping animation plays (the art is a placeholder, so no real length).</summary>
        public const float AnimationSeconds = 1f;
        readonly Dictionary<int, TrackEntry> tracks = new Dictionary<int, TrackEntry>();
        readonly Component owner;

        internal AnimationState(Component owner) { this.owner = owner; }

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            // Any animation name is accepted here; Spine's SetAnimation throws an
            // ArgumentException for a name its skeleton data does not have.
            var entry = new TrackEntry { Animation = animationName, Loop = loop };
            tracks[trackIndex] = entry;
            // Only a non-looping entry ever fires Complete here; in Spine a looping entry fires
            // Complete at the end of each loop.
            if (!loop) HostLoop.StartCoroutine(CompleteLater(trackIndex, entry));
            return entry;
        }

        public TrackEntry GetCurrent(int trackIndex) => tracks.TryGetValue(trackIndex, out var e) ? e : null;

        IEnumerator CompleteLater(int track, TrackEntry entry)
        {
            yield return new WaitForSeconds(AnimationSeconds);
            if (owner != null && GetCurrent(track) == entry) entry.FireComplete();
        }

        public object CloneFor(Dictionary<Object, Object> map) => null;
    }

    public class Skeleton : ICloneOnInstantiate
    {
        public float R { get; set; } = 1;
        public float G { get; set; } = 1;
        public float B { get; set; } = 1;
        public float A { get; set; } = 1;
        public object CloneFor(Dictionary<Object, Object> map) => MemberwiseClone();
    }
}

namespace Spine.Unity
{
    public class SkeletonRenderer : Behaviour
    {
        Skeleton skeletonValue;
        public Skeleton skeleton => skeletonValue ??= new Skeleton();
        public virtual void Initialize(bool overwrite) { }
    }

    public class SkeletonAnimation : SkeletonRenderer
    {
        Spine.AnimationState stateValue;
        public Spine.AnimationState AnimationState => stateValue ??= new Spine.AnimationState(this);
        public Spine.AnimationState state => AnimationState;
    }

    public class SkeletonGraphic : Behaviour
    {
        Spine.AnimationState stateValue;
        Skeleton skeletonValue;
        public Spine.AnimationState AnimationState => stateValue ??= new Spine.AnimationState(this);
        public Skeleton Skeleton => skeletonValue ??= new Skeleton();
        public virtual void Initialize(bool overwrite) { }
    }
}
