// Stand-in for the maker's OwlLibForUnity utility types (RoundDown, StaticType, WeakReferenceAction):
// written from what the packet library calls, not the maker's code.
using System;

namespace OwlLibForUnity.Types
{
    /// <summary>Converts seconds and the like to whole numbers, dropping the fraction.</summary>
    public static class RoundDown
    {
        public static int DoubleToInt32(double value)
        {
            return (int)Math.Floor(value);
        }

        public static long DoubleToInt64(double value)
        {
            return (long)Math.Floor(value);
        }
    }
}

namespace OwlLibForUnity.Cache
{
    /// <summary>The type's name, computed once per type, for logging.</summary>
    public static class StaticType<T>
    {
        public static readonly string ObjectName = typeof(T).Name;
    }
}

namespace OwlLibForUnity
{
    /// <summary>Calls a delegate without keeping its target alive.</summary>
    public class WeakReferenceAction<T1, T2>
    {
        private readonly WeakReference target;
        private readonly System.Reflection.MethodInfo method;
        private readonly Action<T1, T2> staticAction;

        public WeakReferenceAction(Action<T1, T2> action)
        {
            if (action != null && action.Target != null)
            {
                this.target = new WeakReference(action.Target);
                this.method = action.Method;
            }
            else
            {
                this.staticAction = action;
            }
        }

        public bool IsAlive
        {
            get { return this.staticAction != null || (this.target != null && this.target.IsAlive); }
        }

        public void Invoke(T1 arg1, T2 arg2)
        {
            if (this.staticAction != null)
            {
                this.staticAction(arg1, arg2);
                return;
            }
            object instance = this.target == null ? null : this.target.Target;
            if (instance != null)
            {
                try
                {
                    this.method.Invoke(instance, new object[] { arg1, arg2 });
                }
                catch (System.Reflection.TargetInvocationException e)
                {
                    throw e.InnerException;
                }
            }
        }
    }
}
