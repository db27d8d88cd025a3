namespace NetCoreAPI.Models;

/// <summary>
/// Entity of FfsviContextZENVOTRO; only its key is used, which EF finds by convention from the
/// Id name.
/// </summary>
public class Tbltravelcalibration
{
    public int Id { get; set; }
}
