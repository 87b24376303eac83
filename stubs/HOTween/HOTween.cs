// Stand-in for HOTween 1.x (Holoville.HOTween): tweens public fields/properties by name, driven from a MonoBehaviour's Update.
using System.Collections.Generic;
using UnityEngine;

namespace Holoville.HOTween
{
    public static class HOTween
    {
        static readonly List<Core.ABSTweenComponent> running = new List<Core.ABSTweenComponent>();
        static GameObject updater;

        public static void Init(bool p_permanentInstance, bool p_renameInstanceToCountTweens, bool p_allowOverwriteManager)
        {
            if (updater != null) return;
            updater = new GameObject("HOTween");
            updater.AddComponent<HOTweenUpdater>();
            if (p_permanentInstance) Object.DontDestroyOnLoad(updater);
        }

        public static Tweener To(object p_target, float p_duration, string p_propName, object p_endVal)
        {
            return To(p_target, p_duration, new TweenParms().Prop(p_propName, p_endVal));
        }

        public static Tweener To(object p_target, float p_duration, TweenParms p_parms)
        {
            Tweener t = new Tweener(p_target, p_duration, p_parms, false);
            Add(t);
            return t;
        }

        public static Tweener From(object p_target, float p_duration, string p_propName, object p_fromVal)
        {
            Tweener t = new Tweener(p_target, p_duration, new TweenParms().Prop(p_propName, p_fromVal), true);
            Add(t);
            return t;
        }

        internal static void Add(Core.ABSTweenComponent c)
        {
            if (updater == null) Init(true, false, false);
            if (!running.Contains(c)) running.Add(c);
        }

        internal static void Remove(Core.ABSTweenComponent c)
        {
            running.Remove(c);
        }

        /// <summary>Advances every running tween; completed or killed ones leave the list.</summary>
        internal static void Update(float dt)
        {
            foreach (Core.ABSTweenComponent c in running.ToArray())
            {
                if (!running.Contains(c)) continue;
                if (c.Step(dt)) running.Remove(c);
            }
        }
    }

    /// <summary>The engine calls its Update every frame; HOTween.Init puts it on a kept GameObject.</summary>
    class HOTweenUpdater : MonoBehaviour
    {
        void Update()
        {
            HOTween.Update(Time.deltaTime);
        }
    }

    public interface IHOTweenComponent
    {
    }

    public enum EaseType
    {
        EaseOutQuad,
        EaseOutBack,
    }

    public class TweenEvent
    {
        readonly object[] _parms;

        internal TweenEvent(object[] p_parms)
        {
            _parms = p_parms;
        }

        public object[] parms
        {
            get { return _parms; }
        }
    }

    public class TweenParms
    {
        internal class PropData
        {
            public string name;
            public object endVal;
            public bool isRelative;
        }

        internal readonly List<PropData> props = new List<PropData>();
        internal EaseType easeType = EaseType.EaseOutQuad;
        internal bool speedBased;
        internal Core.TweenDelegate.TweenCallback onComplete;
        internal Core.TweenDelegate.TweenCallbackWParms onCompleteWParms;
        internal object[] onCompleteParms;
        internal Core.TweenDelegate.TweenCallbackWParms onUpdateWParms;
        internal object[] onUpdateParms;

        public TweenParms Prop(string p_propName, object p_endVal)
        {
            return Prop(p_propName, p_endVal, false);
        }

        public TweenParms Prop(string p_propName, Plugins.Core.ABSTweenPlugin p_plugin)
        {
            return Prop(p_propName, (object)p_plugin, false);
        }

        public TweenParms Prop(string p_propName, object p_endVal, bool p_isRelative)
        {
            props.Add(new PropData { name = p_propName, endVal = p_endVal, isRelative = p_isRelative });
            return this;
        }

        public TweenParms Ease(EaseType p_easeType)
        {
            easeType = p_easeType;
            return this;
        }

        public TweenParms SpeedBased(bool p_speedBased)
        {
            speedBased = p_speedBased;
            return this;
        }

        public TweenParms OnComplete(Core.TweenDelegate.TweenCallback p_function)
        {
            onComplete = p_function;
            return this;
        }

        public TweenParms OnComplete(Core.TweenDelegate.TweenCallbackWParms p_function, params object[] p_funcParms)
        {
            onCompleteWParms = p_function;
            onCompleteParms = p_funcParms;
            return this;
        }

        public TweenParms OnUpdate(Core.TweenDelegate.TweenCallbackWParms p_function, params object[] p_funcParms)
        {
            onUpdateWParms = p_function;
            onUpdateParms = p_funcParms;
            return this;
        }
    }

    public class SequenceParms
    {
        internal int loops = 1;
        internal Core.TweenDelegate.TweenCallback onComplete;

        /// <summary>-1 loops for ever.</summary>
        public SequenceParms Loops(int p_loops)
        {
            loops = p_loops;
            return this;
        }

        public SequenceParms OnComplete(Core.TweenDelegate.TweenCallback p_function)
        {
            onComplete = p_function;
            return this;
        }
    }
}

namespace Holoville.HOTween.Core
{
    public class TweenDelegate
    {
        public delegate void TweenCallback();
        public delegate void TweenCallbackWParms(TweenEvent p_callbackData);
    }

    public abstract class ABSTweenComponent : IHOTweenComponent
    {
        bool _enabled = true;
        internal bool killed;
        internal bool inSequence;

        public bool enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }

        public void Play()
        {
            if (killed) return;
            _enabled = true;
            if (!inSequence) HOTween.Add(this);
        }

        public void Kill()
        {
            killed = true;
            HOTween.Remove(this);
        }

        /// <summary>Advances by dt; true once complete (or killed).</summary>
        internal bool Step(float dt)
        {
            if (killed) return true;
            if (!_enabled) return false;
            return Advance(dt);
        }

        /// <summary>Time left over past the end of the last Advance.</summary>
        internal float overshoot;

        internal abstract bool Advance(float dt);
        internal abstract void Rewind();
    }
}

namespace Holoville.HOTween.Plugins.Core
{
    public abstract class ABSTweenPlugin
    {
    }
}

namespace Holoville.HOTween.Plugins
{
    /// <summary>Tweens a Quaternion member to the rotation given in euler angles.</summary>
    public class PlugQuaternion : Core.ABSTweenPlugin
    {
        internal readonly Vector3 endVal;

        public PlugQuaternion(Vector3 p_endVal)
        {
            endVal = p_endVal;
        }
    }
}
