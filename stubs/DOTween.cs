// Stand-in for DOTween (namespace DG.Tweening): only Transform.DOMove, which moves the transform on
// the engine stand-in's game clock.
using System;
using System.Collections;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        /// <summary>Moves the position in a straight line from where it is to endValue over duration seconds.</summary>
        public static void DOMove(this Transform target, Vector3 endValue, float duration) =>
            Time.Run(target.gameObject, Move(target, endValue, duration));

        static IEnumerator Move(Transform target, Vector3 end, float duration)
        {
            Vector3 start = target.position;
            float begin = Time.time;
            float done = 0;
            while (done < 1)
            {
                done = Math.Min(1, (Time.time - begin) / duration);
                target.position = start + (end - start) * done;
                yield return null;
            }
        }
    }
}
