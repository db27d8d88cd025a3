using System;
using Xunit;

namespace AppDomainExtension.Tests
{
    /// <summary>
    /// A fact that needs WPF at run time: each worker domain's object loader creates a WPF
    /// Application, and Mono has no PresentationFramework; so under Mono these facts are skipped.
    /// </summary>
    public sealed class WpfFactAttribute : FactAttribute
    {
        public WpfFactAttribute()
        {
            if (Type.GetType("Mono.Runtime") != null)
            {
                Skip = "Needs WPF (PresentationFramework), which Mono does not have.";
            }
        }
    }
}
