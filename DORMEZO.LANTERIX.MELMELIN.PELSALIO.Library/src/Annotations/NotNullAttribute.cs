using System;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Annotations
{
    /// <summary>
    /// Marks a parameter, field, property or return value that is never null. A note for readers
    /// and code-analysis tools; nothing checks it at run time.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Field | AttributeTargets.Property |
                    AttributeTargets.ReturnValue | AttributeTargets.Method | AttributeTargets.Delegate)]
    public sealed class NotNullAttribute : Attribute
    {
    }
}
