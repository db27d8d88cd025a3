// Stand-in for Fdt.FdtDatatype<T> of the FDT 2 standard: the base of the FDT 2 data types. Verify
// rejects a required data member that is null; Clone copies the value through its data contract.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;

namespace Fdt
{
    [DataContract]
    public abstract class FdtDatatype<T> where T : FdtDatatype<T>
    {
        public virtual void Verify()
        {
            foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                DataMemberAttribute member = (DataMemberAttribute)Attribute.GetCustomAttribute(property, typeof(DataMemberAttribute));
                if (member != null && member.IsRequired && property.GetIndexParameters().Length == 0 && property.GetValue(this, null) == null)
                {
                    throw new VerifyException(property.Name + " Property is required, but is null");
                }
            }
        }

        public T Clone()
        {
            DataContractSerializer serializer = new DataContractSerializer(GetType());
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, this);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }
    }
}
