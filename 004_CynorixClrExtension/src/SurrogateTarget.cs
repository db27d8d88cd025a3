/*
 * Identifies a surrogate by target CLR and platform. Equality and hashing use only the CLR major
 * and minor version plus the platform.
 */
using System;
using Fdt.Deployment;
using System.Runtime.Serialization;

namespace Cynorix.ClrExtension
{
    [DataContract]
    public class SurrogateTarget
    {
        public SurrogateTarget(TargetCLR targetClr, TargetPlatform targetPlatform)
        {
            // The cast to object forces a plain reference null check, which bypasses any ==
            // operator that TargetCLR overloads.
            if ((object)targetClr == null)
            {
                throw new ArgumentNullException("targetClr");
            }

            TargetClr = targetClr;
            TargetPlatform = targetPlatform;
        }

        [DataMember]
        public TargetCLR TargetClr { get; private set; }

        [DataMember]
        public TargetPlatform TargetPlatform { get; private set; }

        private Version ClrMajorMinorVersion
        {
            // For example, a CLR version of 4.0.30319 becomes Version 4.0, so targets that differ
            // only in build or revision count as equal.
            get { return new Version(TargetClr.CLRVersionNumber.Major, TargetClr.CLRVersionNumber.Minor); }
        }

        public override bool Equals(object obj)
        {
            var other = obj as SurrogateTarget;

            if (other == null)
            {
                return false;
            }

            return other.ClrMajorMinorVersion == ClrMajorMinorVersion && other.TargetPlatform == TargetPlatform;
        }

        public override int GetHashCode()
        {
            // The hash is (91 + version hash) * 7 + platform hash. It uses the same fields as
            // Equals, so equal targets get equal hashes.
            return (((13*7) + ClrMajorMinorVersion.GetHashCode())*7) + TargetPlatform.GetHashCode();
        }
    }
}
