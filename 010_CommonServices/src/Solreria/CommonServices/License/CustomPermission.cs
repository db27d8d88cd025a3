using System;
using CommonServices;
using System.Text;
using System.Security;
using System.Security.Permissions;


namespace CommonServices.License
{
    /// <summary>
	/// A sample implementation of a Custom Permission. This Permission can be
	/// either Unrestricted or not. Its main purpose is to show how easy it is
	/// to create new permissions.
	/// </summary>
	/// <remarks>
	/// A security policy can refer to this permission in order to describe
	/// which code will be allowed to run. This implementation does nothing wrong
	/// but it's only main purpose is to demonstrate how easy it is to create a new
	/// permission.
	/// </remarks>
    [Serializable()]
    public sealed class CustomPermission
        :
		CodeAccessPermission,
		IUnrestrictedPermission
    {
        private bool m_Unrestricted;

        /// <summary>
        /// Any state other than Unrestricted yields a restricted permission.
        /// </summary>
        public CustomPermission(PermissionState state)
        {
            if (state == PermissionState.Unrestricted)
            {
                m_Unrestricted = true;
            }
        }

        //
        // IUnrestrictedPermission implementation
        //
        public bool IsUnrestricted()
        {
            return m_Unrestricted;
        }

        //
        // IPermission implementation
        //
        public override IPermission Copy()
        {
            CustomPermission retPerm = null;

            if (m_Unrestricted)
            {
                retPerm = new CustomPermission(PermissionState.Unrestricted);
            }
            else
            {
                retPerm = new CustomPermission(PermissionState.None);
            }
            return retPerm;
        }

        /// <summary>
        /// A null target yields null, meaning an empty intersection; a restricted target is
        /// returned as the same instance rather than as a copy.
        /// </summary>
        public override IPermission Intersect(IPermission target)
        {
            if (target == null)
            {
                return null;
            }

            try
            {
                CustomPermission operand = (CustomPermission)target;

                if (!operand.IsUnrestricted())
                {
                    return target;
                }
                return this.Copy();
            }
            catch (InvalidCastException)
            {
                // A target of another permission type is reported as an ArgumentException rather
                // than a cast error.
                throw new ArgumentException("Argument_WrongType", this.GetType().FullName);
            }
        }

        /// <summary>
        /// Against null only a restricted permission counts as a subset; otherwise this is true
        /// when this is restricted or the target is unrestricted.
        /// </summary>
        public override bool IsSubsetOf(IPermission target)
        {
            if (target == null)
            {
                return !this.IsUnrestricted();
            }

            try
            {
                CustomPermission operand = (CustomPermission)target;

                if (!m_Unrestricted || operand.IsUnrestricted())
                {
                    return true;
                }
                return false;
            }
            catch (InvalidCastException)
            {
                throw new ArgumentException("Argument_WrongType", this.GetType().FullName);
            }
        }

        public override void FromXml(SecurityElement PassedElement)
        {
            // When the attribute is absent the current flag stays as it was; a value other than
            // true or false makes Convert throw a FormatException.
            string StringValue = PassedElement.Attribute("Unrestricted");
            if (StringValue != null)
            {
                m_Unrestricted = Convert.ToBoolean(StringValue);
            }
        }

        public override SecurityElement ToXml()
        {
            SecurityElement Element = new SecurityElement("IPermission");
            Type ThisType = this.GetType();
            StringBuilder AssemblyName = new StringBuilder(ThisType.Assembly.ToString());

            // Double quotes in the assembly name become single quotes so the class attribute stays
            // valid inside the XML.
            AssemblyName.Replace('\"', '\'');
            Element.AddAttribute("class", ThisType.FullName + ", " + AssemblyName);
            Element.AddAttribute("version", "1");

            Element.AddAttribute("Unrestricted", m_Unrestricted.ToString());
            return Element;
        }
    }

    /// <remarks>
	/// The attribute that appears like this <code>[CustomPermissionAttribute(SecurityAction.Demand)]</code>
	/// will actually result to creation of a CustomPermission as shown above.
	/// </remarks>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public class CustomPermissionAttribute
        :
        CodeAccessSecurityAttribute
    {
        public CustomPermissionAttribute(SecurityAction action)
            : base(action)
        {
        }

        public override IPermission CreatePermission()
        {
            // Unrestricted comes from the base security attribute and is false unless it is set on
            // the attribute.
            if (this.Unrestricted)
            {
                return new CustomPermission(PermissionState.Unrestricted);
            }
            return new CustomPermission(PermissionState.None);
        }
    }
}
