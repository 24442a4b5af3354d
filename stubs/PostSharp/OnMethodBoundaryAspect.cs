// Stand-in for the PostSharp library, written from this program's callers (no weaving: the aspects are applied nowhere).
using System;

namespace PostSharp.Aspects
{
    /// <summary>
    /// An aspect that runs OnEntry before and OnExit after the method it is applied to. Without the
    /// build-time weaver, nothing calls them by itself.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Class, AllowMultiple = true)]
    public abstract class OnMethodBoundaryAspect : Attribute
    {
        public abstract void OnEntry(MethodExecutionArgs args);

        public abstract void OnExit(MethodExecutionArgs args);
    }
}
