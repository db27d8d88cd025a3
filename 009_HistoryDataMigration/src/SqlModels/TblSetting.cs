/*
 * Stores one setting value with its type name under setting, sub-setting and property names, with
 * an IsGlobal flag and a user name.
 */
namespace HistoryDataMigration.SqlModels;

public class TblSetting
{
    public int SettingId { get; set; }

    public bool IsGlobal { get; set; }

    public string UserName { get; set; }

    public string SettingName { get; set; } = null!;

    public string SubSettingName { get; set; }

    public string SettingProperty { get; set; } = null!;

    public string SettingValue { get; set; }

    public string SettingValueType { get; set; } = null!;
}
