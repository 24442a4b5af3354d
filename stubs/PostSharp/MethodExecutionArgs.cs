// Stand-in for the PostSharp library, written from this program's callers (no weaving: the aspects are applied nowhere).
namespace PostSharp.Aspects
{
    /// <summary>The call an aspect's OnEntry and OnExit are told about.</summary>
    public class MethodExecutionArgs
    {
    }
}
