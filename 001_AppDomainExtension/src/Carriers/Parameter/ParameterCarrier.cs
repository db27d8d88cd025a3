namespace AppDomainExtension.Carriers.Parameter
{
  using System;
  using System.IO;
  using System.Runtime.Serialization;
  using System.Text;
  using System.Xml;

  /// <summary>
  /// Carries a data contract value across an application domain boundary: the value travels as
  /// its data contract XML inside this serializable object and is rebuilt on the other side.
  /// </summary>
  /// <typeparam name="T">The data contract type of the carried value.</typeparam>
  [Serializable]
  internal sealed class ParameterCarrier<T>
  {
    private readonly string _data;

    public ParameterCarrier(T value)
    {
      var serializer = new DataContractSerializer(typeof(T));
      var builder = new StringBuilder();
      using (var writer = XmlWriter.Create(builder))
      {
        serializer.WriteObject(writer, value);
      }

      this._data = builder.ToString();
    }

    /// <summary>
    /// Returns a new copy of the carried value.
    /// </summary>
    public T Get()
    {
      var serializer = new DataContractSerializer(typeof(T));
      using (var reader = XmlReader.Create(new StringReader(this._data)))
      {
        return (T)serializer.ReadObject(reader);
      }
    }
  }
}
