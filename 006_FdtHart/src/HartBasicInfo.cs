using System;

namespace Fdt.Hart
{
  /// <summary>
  /// Group of functions that are common to the HartBasicInfo structures.
  /// </summary>
  public sealed class HartBasicInfo : HartInfo
  {
    /// <summary>
    /// GUID of the HART protocol, as text
    /// </summary>
    public const String ProtocolIdString = "036d1498-387b-11d4-86e1-00e0987270b9";

    /// <summary>
    /// Name of the HART protocol
    /// </summary>
    public const String ProtocolName = "HART";

    private static Guid _protocolGUID = Guid.Empty;

    /// <summary>
    /// GUID of the protocol of the HART BASIC Bus Category
    /// </summary>
    public static Guid ProtocolId
    {
      get
      {
        // Guid.Empty marks the value as not yet parsed, so ProtocolIdString is parsed once and
        // cached on first access. Concurrent first calls may each parse, but they store the same
        // value.
        if (_protocolGUID == Guid.Empty)
        {
          _protocolGUID = new Guid(ProtocolIdString);
        }
        return _protocolGUID;
      }
    }

    /// <summary>
    /// Creates the HART BASIC Bus Category with a specific category type
    /// </summary>
    /// <param name="category">Type of the bus category</param>
    /// <returns>A new <see cref="Fdt.BusCategory" /></returns>
    public static BusCategory CreateBusCategory(BusCategory.CategoryType category)
    {
      // Every category created here carries the same protocol identifier and name, so only the
      // category type varies.
      return new BusCategory(ProtocolId, ProtocolName, category);
    }
  };
}
