/*
 * Stores one setting value as a string with a separate SettingValueType string, alongside
 * IsGlobal, UserName, and the setting, sub-setting and property names.
 */
namespace HistoryDataMigration.PgsqlModels;

public class TblSetting
{
    public int SettingId { get; set; }

    public bool IsGlobal { get; set; }

    public string UserName { get; set; } = null!;

    public string SettingName { get; set; } = null!;

    public string? SubSettingName { get; set; }

    public string SettingProperty { get; set; } = null!;

    public string SettingValue { get; set; } = null!;

    public string SettingValueType { get; set; } = null!;
}
