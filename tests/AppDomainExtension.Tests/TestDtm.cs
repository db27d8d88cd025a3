using System;
using Fdt.Dtm;

namespace AppDomainExtension.Tests
{
    /// <summary>
    /// A DTM class the tests load by its DynamicClassReference.
    /// </summary>
    public class TestDtm : IDtm
    {
        public Guid SystemTag { get; set; }
    }
}
