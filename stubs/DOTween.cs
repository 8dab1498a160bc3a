// Stand-in for the DOTween library (DG.Tweening): tweens move their value from where it is when
// they start to the end value over their duration as frames pass, sequences place tweens and
// callbacks in time, and every ease is linear. Only what the game calls is here.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public enum Ease
    {
        InBounce
    }

    public enum LoopType
    {
        Yoyo
    }

    public class Tween
    {
        internal object target;
        internal float duration;
        internal float position;
        internal int loops = 1;
        internal Action onComplete;
        bool _begun;

        internal float Length { get { return loops < 0 ? float.MaxValue : duration * loops; } }

        internal virtual void Begin()
        {
        }

        internal virtual void Render(float t)
        {
        }

        /// <summary>
        /// Plays dt more seconds and returns true once the tween is over; a yoyo loop plays back
        /// on every second round.
        /// </summary>
        internal virtual bool Step(float dt)
        {
            if (!_begun)
            {
                _begun = true;
                Begin();
            }
            position += dt;
            float played = Math.Min(position, Length);
            int round = duration <= 0 ? 0 : Math.Min((int)(played / duration), loops < 0 ? int.MaxValue : loops - 1);
            float t = duration <= 0 ? 1 : Math.Min(1, (played - round * duration) / duration);
            Render(round % 2 == 1 ? 1 - t : t);
            if (Length <= position)
            {
                onComplete?.Invoke();
                return true;
            }
            return false;
        }
    }

    sealed class Tweener : Tween
    {
        readonly Func<float[]> _get;
        readonly Action<float[]> _set;
        readonly float[] _end;
        float[] _from;

        internal Tweener(object target, Func<float[]> get, Action<float[]> set, float[] end, float duration)
        {
            this.target = target;
            this.duration = duration;
            _get = get;
            _set = set;
            _end = end;
        }

        internal override void Begin()
        {
            _from = _get();
        }

        internal override void Render(float t)
        {
            var value = new float[_end.Length];
            for (int i = 0; i < value.Length; i++)
            {
                value[i] = _from[i] + (_end[i] - _from[i]) * t;
            }
            _set(value);
        }
    }

    public sealed class Sequence : Tween
    {
        readonly List<(float at, Tween tween, Action callback)> _items = new List<(float, Tween, Action)>();
        readonly HashSet<int> _done = new HashSet<int>();

        public Sequence Insert(float at, Tween tween)
        {
            DOTween.playing.Remove(tween);
            _items.Add((at, tween, null));
            duration = Math.Max(duration, at + tween.Length);
            return this;
        }

        public Sequence Append(Tween tween)
        {
            return Insert(duration, tween);
        }

        public Sequence AppendInterval(float interval)
        {
            duration += interval;
            return this;
        }

        public Sequence AppendCallback(Action callback)
        {
            return InsertCallback(duration, callback);
        }

        public Sequence InsertCallback(float at, Action callback)
        {
            _items.Add((at, null, callback));
            duration = Math.Max(duration, at);
            return this;
        }

        internal override bool Step(float dt)
        {
            position += dt;
            for (int i = 0; i < _items.Count; i++)
            {
                var item = _items[i];
                if (item.at <= position && !_done.Contains(i))
                {
                    if (item.callback != null)
                    {
                        _done.Add(i);
                        item.callback();
                    }
                    else if (item.tween.Step(position - item.at - item.tween.position))
                    {
                        _done.Add(i);
                    }
                }
            }
            if (duration <= position)
            {
                onComplete?.Invoke();
                return true;
            }
            return false;
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tween> playing = new List<Tween>();

        public static Sequence Sequence()
        {
            var sequence = new Sequence();
            playing.Add(sequence);
            return sequence;
        }

        /// <summary>
        /// Kills the playing tweens of that target; a tween inside a sequence plays on with it.
        /// </summary>
        public static int Kill(object target)
        {
            return playing.RemoveAll(tween => tween.target == target);
        }

        internal static Tween Play(Tween tween)
        {
            playing.Add(tween);
            return tween;
        }

        internal static void Step(float dt)
        {
            foreach (Tween tween in playing.ToArray())
            {
                if (playing.Contains(tween) && tween.Step(dt))
                {
                    playing.Remove(tween);
                }
            }
        }
    }

    public static class ShortcutExtensions
    {
        static Tween To(object target, Func<float[]> get, Action<float[]> set, float[] end, float duration)
        {
            return DOTween.Play(new Tweener(target, get, set, end, duration));
        }

        public static Tween DOScale(this Transform transform, float end, float duration)
        {
            return To(transform, () => new[] { transform.localScale.x, transform.localScale.y, transform.localScale.z },
                v => transform.localScale = new Vector3(v[0], v[1], v[2]), new[] { end, end, end }, duration);
        }

        public static Tween DOFade(this SpriteRenderer renderer, float end, float duration)
        {
            return To(renderer, () => new[] { renderer.color.a }, v => renderer.color.a = v[0], new[] { end }, duration);
        }

        public static Tween DOFade(this Image image, float end, float duration)
        {
            return To(image, () => new[] { image.color.a }, v => image.color.a = v[0], new[] { end }, duration);
        }

        public static Tween DOFade(this CanvasGroup group, float end, float duration)
        {
            return To(group, () => new[] { group.alpha }, v => group.alpha = v[0], new[] { end }, duration);
        }

        public static Tween DOSizeDelta(this RectTransform rect, Vector2 end, float duration)
        {
            return To(rect, () => new[] { rect.sizeDelta.x, rect.sizeDelta.y }, v => rect.sizeDelta = new Vector2(v[0], v[1]), new[] { end.x, end.y }, duration);
        }

        public static Tween DOAnchorPos(this RectTransform rect, Vector2 end, float duration)
        {
            return To(rect, () => new[] { rect.anchoredPosition.x, rect.anchoredPosition.y }, v => rect.anchoredPosition = new Vector2(v[0], v[1]), new[] { end.x, end.y }, duration);
        }

        public static int DOKill(this Component target)
        {
            return DOTween.Kill(target);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T tween, Ease ease) where T : Tween
        {
            return tween;
        }

        public static T SetLoops<T>(this T tween, int loops, LoopType loopType) where T : Tween
        {
            tween.loops = loops;
            return tween;
        }

        public static T SetTarget<T>(this T tween, object target) where T : Tween
        {
            tween.target = target;
            return tween;
        }

        public static T OnComplete<T>(this T tween, Action action) where T : Tween
        {
            tween.onComplete = action;
            return tween;
        }
    }
}
