namespace DorsaRel
{
  /// <summary>
  /// 此枚举的定义同C++里面定义的EI Agent采集的状态值
  /// </summary>
  internal enum enumEIStatus
  {
    /// <summary>
    /// These values match the EI Agent status values defined on the C++ side, so the numbers must
    /// stay aligned with it.
    /// </summary>
    EIIdle = 0,
    EIOccupied = 1,
    EIStarting = 2,
    EIRunning = 3,
    EICompleted = 4,
    EICompletedWithErr = 5,
    EIStopped = 6,
    EIFailToStop = 7,
  }
  /// <summary>
  /// 采集的分类
  /// </summary>
  internal enum enumEICategory
  {
    /// <summary>
    /// Numbering starts at 1, so the later members are 2 and 3, and zero is not a valid category.
    /// </summary>
    EIPTSystem = 1,
    EIPTUi,
    EIPTDevice,
  }
  /// <summary>
  /// 采集的参数的分类类型
  /// </summary>
  internal enum enumEIParamType
  {
    /// <summary>
    /// Unknown is 1, not 0, so a default zero value matches no member.
    /// </summary>
    EIPTUnknown = 1,
    EIPTPosition,
    EIPTPressure,
    EIPTCurrent,
    EIPTTime,
  }
  /// <summary>
  /// 采集参数的数据值的类型
  /// </summary>
  internal enum enumEIDataType
  {
    EIDTUnknown = 1,
    EIDTBSTR, // string
    EIDTInt,
    EIDTDouble,
    EIDTBool,
    /// <summary>
    /// Dates are passed as strings in the format YYYY-MM-DD HH:mm:ss.
    /// </summary>
    EIDTDate, // string, format is: YYYY-MM-DD HH:mm:ss
  }
}
