// Stand-in for HOTween 1.x (Holoville.HOTween): Tweener, one tween of one target's public members, and Sequence, tweens one after another.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Holoville.HOTween.Core;
using Holoville.HOTween.Plugins;

namespace Holoville.HOTween
{
    public class Tweener : ABSTweenComponent
    {
        class PropTween
        {
            public FieldInfo fieldInfo;
            public PropertyInfo propInfo;
            public object start, end;
            public bool isRelative, started;

            public Type MemberType { get { return fieldInfo != null ? fieldInfo.FieldType : propInfo.PropertyType; } }
            public object Get(object t) { return fieldInfo != null ? fieldInfo.GetValue(t) : propInfo.GetValue(t, null); }
            public void Set(object t, object v) { if (fieldInfo != null) fieldInfo.SetValue(t, v); else propInfo.SetValue(t, v, null); }
        }

        readonly object target;
        readonly TweenParms parms;
        readonly List<PropTween> props = new List<PropTween>();
        float duration, elapsed;
        bool started;

        internal Tweener(object p_target, float p_duration, TweenParms p_parms, bool isFrom)
        {
            target = p_target;
            duration = p_duration;
            parms = p_parms;
            foreach (TweenParms.PropData d in p_parms.props)
            {
                PropTween p = new PropTween { isRelative = d.isRelative };
                p.propInfo = p_target.GetType().GetProperty(d.name, BindingFlags.Public | BindingFlags.Instance);
                if (p.propInfo == null) p.fieldInfo = p_target.GetType().GetField(d.name, BindingFlags.Public | BindingFlags.Instance);
                if (p.propInfo == null && p.fieldInfo == null)
                {
                    Debug.LogWarning("HOTween: " + p_target.GetType().Name + " has no public member " + d.name);
                    continue;
                }
                PlugQuaternion plug = d.endVal as PlugQuaternion;
                p.end = plug != null ? Quaternion.Euler(plug.endVal) : Convert(d.endVal, p.MemberType);
                if (isFrom)
                {
                    // A From tween jumps to the given value now and tweens back to the current one.
                    p.start = p.end;
                    p.end = p.Get(target);
                    p.started = true;
                    p.Set(target, p.start);
                }
                props.Add(p);
            }
        }

        internal override bool Advance(float dt)
        {
            UnityEngine.Object uo = target as UnityEngine.Object;
            if ((object)uo != null && uo == null)
            {
                killed = true;
                return true;
            }
            if (!started)
            {
                started = true;
                foreach (PropTween p in props)
                {
                    if (p.started) continue;
                    p.started = true;
                    p.start = p.Get(target);
                    if (p.isRelative) p.end = Lerp(p.start, p.end, 1f, 1f);
                }
                if (parms.speedBased && props.Count > 0)
                    duration = duration > 0 ? Distance(props[0].start, props[0].end) / duration : 0;
            }
            elapsed += dt;
            float t = duration <= 0 ? 1f : Math.Min(elapsed / duration, 1f);
            float e = Ease(parms.easeType, t);
            foreach (PropTween p in props)
                p.Set(target, t >= 1f ? p.end : Lerp(p.start, p.end, e, 0f));
            if (parms.onUpdateWParms != null) parms.onUpdateWParms(new TweenEvent(parms.onUpdateParms));
            if (t < 1f) return false;
            overshoot = elapsed - duration;
            if (!inSequence) HOTween.Remove(this);
            if (parms.onComplete != null) parms.onComplete();
            if (parms.onCompleteWParms != null) parms.onCompleteWParms(new TweenEvent(parms.onCompleteParms));
            return true;
        }

        internal override void Rewind()
        {
            elapsed = 0;
        }

        internal float Duration { get { return duration; } }

        static float Ease(EaseType type, float t)
        {
            if (type == EaseType.EaseOutBack)
            {
                const float s = 1.70158f;
                t -= 1f;
                return t * t * ((s + 1f) * t + s) + 1f;
            }
            return -t * (t - 2f);
        }

        static object Convert(object v, Type type)
        {
            if (v != null && v.GetType() != type && v is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
                return System.Convert.ChangeType(v, type);
            return v;
        }

        /// <summary>a + (b - a) * t, or with relative set a + b.</summary>
        static object Lerp(object a, object b, float t, float relative)
        {
            if (a is Vector3)
            {
                Vector3 va = (Vector3)a, vb = (Vector3)b;
                if (relative > 0) return va + vb;
                return va + (vb - va) * t;
            }
            if (a is Vector2)
            {
                Vector2 va = (Vector2)a, vb = (Vector2)b;
                if (relative > 0) return va + vb;
                return va + (vb - va) * t;
            }
            if (a is Color)
            {
                Color ca = (Color)a, cb = (Color)b;
                if (relative > 0) return ca + cb;
                return ca + (cb - ca) * t;
            }
            if (a is Quaternion) return Quaternion.Slerp((Quaternion)a, (Quaternion)b, t);
            double da = System.Convert.ToDouble(a), db = System.Convert.ToDouble(b);
            double r = relative > 0 ? da + db : da + (db - da) * t;
            if (a is int || a is long) r = Math.Round(r);
            return System.Convert.ChangeType(r, a.GetType());
        }

        static float Distance(object a, object b)
        {
            if (a is Vector3) return ((Vector3)b - (Vector3)a).magnitude;
            if (a is IConvertible) return (float)Math.Abs(System.Convert.ToDouble(b) - System.Convert.ToDouble(a));
            return 1f;
        }
    }

    public class Sequence : ABSTweenComponent
    {
        readonly SequenceParms parms;
        readonly List<ABSTweenComponent> items = new List<ABSTweenComponent>();
        readonly List<float> intervals = new List<float>();
        int index, loopsDone;
        float intervalElapsed;

        public Sequence(SequenceParms p_parms)
        {
            parms = p_parms;
        }

        /// <summary>Takes the tween out of the running list; it plays when the sequence reaches it.</summary>
        public float Append(IHOTweenComponent p_twMember)
        {
            ABSTweenComponent c = (ABSTweenComponent)p_twMember;
            HOTween.Remove(c);
            c.inSequence = true;
            items.Add(c);
            intervals.Add(0);
            return TotalDuration();
        }

        public float AppendInterval(float p_duration)
        {
            items.Add(null);
            intervals.Add(p_duration);
            return TotalDuration();
        }

        float TotalDuration()
        {
            float d = 0;
            for (int i = 0; i < items.Count; i++)
            {
                Tweener t = items[i] as Tweener;
                d += t != null ? t.Duration : intervals[i];
            }
            return d;
        }

        internal override bool Advance(float dt)
        {
            while (true)
            {
                while (index < items.Count)
                {
                    ABSTweenComponent c = items[index];
                    if (c == null)
                    {
                        float need = intervals[index] - intervalElapsed;
                        if (dt < need)
                        {
                            intervalElapsed += dt;
                            return false;
                        }
                        dt -= need;
                    }
                    else
                    {
                        if (!c.killed && !c.Advance(dt)) return false;
                        dt = c.killed ? dt : c.overshoot;
                    }
                    index++;
                    intervalElapsed = 0;
                }
                loopsDone++;
                if (parms.loops >= 0 && loopsDone >= parms.loops) break;
                if (TotalDuration() <= 0) return false;
                index = 0;
                foreach (ABSTweenComponent c in items)
                    if (c != null) c.Rewind();
            }
            overshoot = dt;
            HOTween.Remove(this);
            if (parms.onComplete != null) parms.onComplete();
            return true;
        }

        internal override void Rewind()
        {
            index = 0;
            loopsDone = 0;
            intervalElapsed = 0;
            foreach (ABSTweenComponent c in items)
                if (c != null) c.Rewind();
        }
    }
}
