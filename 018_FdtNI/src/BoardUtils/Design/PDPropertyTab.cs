/*
 * Adds a property grid tab that shows a fixed set of PhysicalDevice properties under one "General"
 * category, with its own caption and icon. The grid calls GetProperties to get the rows and reads
 * TabName and Bitmap for the tab header. The icon is rebuilt on each Bitmap read by turning the
 * embedded Base64 text back into bytes and running BinaryFormatter over them, with a binder that
 * limits which type the stream may name.
 */
namespace Fdt.NI.BoardUtils.Design
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Windows.Forms.Design;

    /// <summary>
    /// The tab holds no per-component state, so one instance can serve any selected object.
    /// </summary>
    class PDPropertyTab : PropertyTab
    {
        /// <summary>
        /// Base64 text of a BinaryFormatter stream, read only by the Bitmap getter through
        /// DeserializeFromBase64Text.
        /// </summary>
        [Browsable(true)]
        private string img = "AAEAAAD/////AQAAAAAAAAAMAgAAAFRTeXN0ZW0uRHJhd2luZywgVmVyc2lvbj0xLjAuMzMwMC4wLCBDdWx0dXJlPW5ldXRyYWwsIFB1YmxpY0tleVRva2VuPWIwM2Y1ZjdmMTFkNTBhM2EFAQAAABVTeXN0ZW0uRHJhd2luZy5CaXRtYXABAAAABERhdGEHAgIAAAAJAwAAAA8DAAAA9gAAAAJCTfYAAAAAAAAANgAAACgAAAAIAAAACAAAAAEAGAAAAAAAAAAAAMQOAADEDgAAAAAAAAAAAAD///////////////////////////////////9ZgABZgADzPz/zPz/zPz9AgP//////////gAD/gAD/AAD/AAD/AACKyub///////+AAACAAAAAAP8AAP8AAP9AgP////////9ZgABZgABz13hz13hz13hAgP//////////gAD/gACA/wCA/wCA/wAA//////////+AAACAAAAAAP8AAP8AAP9AgP////////////////////////////////////8L";

        public PDPropertyTab() { }

        /// <summary>
        /// The component and attributes arguments are not used, so every call builds the same
        /// eleven descriptors, each bound to PhysicalDevice by property name and placed in
        /// "General".
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(Object component, Attribute[] attributes)
        {

            // ArrayList.ToArray with an element type returns a PropertyDescriptor[] array, which
            // is what makes this cast succeed.
            PropertyDescriptor[] props = (PropertyDescriptor[])new ArrayList{TypeDescriptor.CreateProperty(typeof(PhysicalDevice), "DeviceID",typeof(string),  new CategoryAttribute("General")),
                                                        TypeDescriptor.CreateProperty(typeof(PhysicalDevice), "PDTag",typeof(string),  new CategoryAttribute("General")),
                                                        TypeDescriptor.CreateProperty(typeof(PhysicalDevice), "hexAddress",typeof(string),  new CategoryAttribute("General")),
                                                        TypeDescriptor.CreateProperty(typeof(PhysicalDevice),"binFlags",typeof(string),  new CategoryAttribute("General")),
                                                        TypeDescriptor.CreateProperty(typeof(PhysicalDevice),"Connected",typeof(bool),  new CategoryAttribute("General")),
                                                        TypeDescriptor.CreateProperty(typeof(PhysicalDevice),"DeviceError",typeof(string),  new CategoryAttribute("General")),
                                                        TypeDescriptor.CreateProperty(typeof(PhysicalDevice),"DeviceType",typeof(DeviceTypeEnum),  new CategoryAttribute("General")),
                                                        TypeDescriptor.CreateProperty(typeof(PhysicalDevice),"ManifactureID",typeof(string),  new CategoryAttribute("General")),
                                                      TypeDescriptor.CreateProperty(typeof(PhysicalDevice),"ddType",typeof(string),  new CategoryAttribute("General")),
                                                        TypeDescriptor.CreateProperty(typeof(PhysicalDevice),"deviceRevision",typeof(string),  new CategoryAttribute("General")),
                                                        TypeDescriptor.CreateProperty(typeof(PhysicalDevice),"ddRevision",typeof(string),  new CategoryAttribute("General"))}.ToArray(typeof(PropertyDescriptor));

            return new PropertyDescriptorCollection(props);
        }

        public override PropertyDescriptorCollection GetProperties(Object component)
        {
            // Passing null is harmless because the two-argument overload ignores its filter.
            return GetProperties(component, null);
        }

        public override string TabName
        {
            get
            {
                return "Physical Device Properties"; 
            }
        }

        public override System.Drawing.Bitmap Bitmap
        {
            get
            {
                // Each read deserializes again and copies the result into a new Bitmap, so every
                // caller gets a distinct instance.
                System.Drawing.Bitmap ret = new System.Drawing.Bitmap(DeserializeFromBase64Text(img));
                return ret;
            }
        }

        private Image DeserializeFromBase64Text(string text)
        {
            Image image = null;
            // Malformed Base64 throws FormatException here, before any deserialization starts.
            byte[] imageBytes = Convert.FromBase64String(text);

            IFormatter formatter = new BinaryFormatter();
            // The binder has to be set before Deserialize is called so that every type named in
            // the stream goes through BindToType.
            formatter.Binder = new BitmapOnlyBinder();
            System.IO.MemoryStream inputImage = new System.IO.MemoryStream(imageBytes);
            // Because the binder accepts only Bitmap, the root object reaching this cast is a
            // Bitmap, which is an Image.
            image = (Image)formatter.Deserialize(inputImage);

            inputImage.Close();

            return image;
        }

        // Only allows the bitmap type to be materialized from the serialized data.
        private sealed class BitmapOnlyBinder : SerializationBinder
        {
            /// <summary>
            /// The assembly check is an ordinal prefix match, so a name such as "System.Drawing,
            /// Version=..." passes, while a null assembly name or any other type name throws and
            /// aborts Deserialize.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(System.Drawing.Bitmap).FullName
                    && assemblyName != null
                    && assemblyName.StartsWith("System.Drawing", StringComparison.Ordinal))
                {
                    return typeof(System.Drawing.Bitmap);
                }
                throw new SerializationException("Unexpected type in image data: " + typeName);
            }
        }
    }
}
