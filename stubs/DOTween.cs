// Small working replacement for the DOTween tweens that the game's scripts call: each tween runs
// as a coroutine of the engine stand-in's frame loop and ends exactly on its end value.
using System.Collections;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static void DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) =>
            Player.Resume(null, Tween(target.position, endValue, duration, Vector3.Lerp, value => target.position = value));

        public static void DORotateQuaternion(this Transform target, Quaternion endValue, float duration) =>
            Player.Resume(null, Tween(target.rotation, endValue, duration, Quaternion.Slerp, value => target.rotation = value));

        public static void DOScale(this Transform target, Vector3 endValue, float duration) =>
            Player.Resume(null, Tween(target.localScale, endValue, duration, Vector3.Lerp, value => target.localScale = value));

        static IEnumerator Tween<T>(T from, T to, float duration, Func<T, T, float, T> lerp, Action<T> set)
        {
            for (float start = Time.time, done = 0; done < 1; set(done < 1 ? lerp(from, to, done) : to))
            {
                yield return null;
                done = (Time.time - start) / duration;
            }
        }
    }
}

namespace DG.Tweening.Plugins
{
    public class Options { }
}
