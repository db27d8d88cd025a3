using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Fdt.Deployment;

namespace Cynorix.ClrExtension
{
    /// <summary>
    /// The manifest for a CLR extension.
    /// </summary>
    /// <remarks>
    /// It includes the location of the proxy assembly and the classname
    /// of the proxy that should be
    /// instantiated to create the extension.
    /// </remarks>
    [DataContract]
    public class ClrExtensionManifest : Fdt.FdtDatatype<ClrExtensionManifest>
    {
        /// <summary>
        /// Gets or sets the filename of the proxy assembly.
        /// </summary>
        /// <value>The filename of the proxy assembly.</value>
        [DataMember(IsRequired = true)]
        public AssemblyInfo ProxyAssembly { get; set; }

        /// <summary>
        /// Gets or sets the name of the proxy class.
        /// </summary>
        /// <value>The name of the proxy class.</value>
        [DataMember(IsRequired = true)]
        public string ProxyClassName { get; set; }

        /// <summary>
        /// Gets the list of target CLR versions, for which this extension can be spawned locally.
        /// </summary>
        /// <remarks>
        /// This list typically includes the build CLR version and maybe another one.
        /// </remarks>
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Unfortunately, this is some published API.")]
        [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists", Justification = "Unfortunately, this is some published API.")]
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", Justification = "Unfortunately, this is some published API.")]
        [DataMember(IsRequired = true)]
        public Fdt.FdtList<TargetCLR> TargetCLRVersions { get; set; }

        /// <summary>
        /// The CPU architecture against which the extension has been compiled.
        /// </summary>
        [DataMember(IsRequired = true)]
        public TargetPlatform TargetPlatformSupport { get; set; }
    }
}
