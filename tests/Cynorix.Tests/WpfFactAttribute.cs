using System;
using Xunit;

namespace Cynorix.Tests
{
    /// <summary>
    /// A fact that needs WPF at run time: ManagedObjectTable builds every return value's carrier in
    /// a method that tests the value against WPF's UIElement, and Mono has no PresentationCore to
    /// load it from; so under Mono these facts are skipped.
    /// </summary>
    public sealed class WpfFactAttribute : FactAttribute
    {
        public WpfFactAttribute()
        {
            if (Type.GetType("Mono.Runtime") != null)
            {
                Skip = "Needs WPF (PresentationCore), which Mono does not have.";
            }
        }
    }
}
