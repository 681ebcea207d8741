/*
 * Lists numeric codes for a test instrument's parameters and results, starting at 1000, each
 * labelled by a Chinese Description. Values wider than one entry sit in consecutive Low/High
 * pairs, and a name spans five entries, so a reader must take whole groups. The numbers have gaps,
 * so casting an arbitrary integer may give a value with no member.
 */
using System.ComponentModel;

namespace SLC1_N;

public enum _28Addr {
  [Description("参数编号")]
  ParameterNumber = 1000,

  /// <summary>
  /// The five name entries share one Description, so a lookup by label cannot tell them apart; only
  /// the numbers 1001 to 1005 do.
  /// </summary>
  [Description("当前参数名称")]
  CurrentParameterName1 = 1001,

  [Description("当前参数名称")]
  CurrentParameterName2 = 1002,

  [Description("当前参数名称")]
  CurrentParameterName3 = 1003,

  [Description("当前参数名称")]
  CurrentParameterName4 = 1004,

  [Description("当前参数名称")]
  CurrentParameterName5 = 1005,

  [Description("充气时间")]
  InflationTime = 1006,

  [Description("平衡时间")]
  BalanceTime = 1007,

  [Description("检测时间")]
  DetectionTime = 1008,

  [Description("排气时间")]
  ExhaustTime = 1009,

  [Description("解除输出2时间")]
  ReleaseOutput2Time = 1010,

  [Description("延时1")]
  Delay1 = 1011,

  [Description("延时2")]
  Delay2 = 1012,

  /// <summary>
  /// Each limit is split across two numbers, low part first and high part at the next number; both
  /// are needed to rebuild one value.
  /// </summary>
  [Description("充气压力上限低位")]
  InflationPressureUpperLimitLow = 1013,

  [Description("充气压力上限高位")]
  InflationPressureUpperLimitHigh = 1014,

  [Description("充气压力下限低位")]
  InflationPressureLowerLimitLow = 1015,

  [Description("充气压力下限高位")]
  InflationPressureLowerLimitHigh = 1016,

  [Description("平衡压差上限低位")]
  BalancePressureDiffUpperLimitLow = 1017,

  [Description("平衡压差上限高位")]
  BalancePressureDiffUpperLimitHigh = 1018,

  [Description("平衡压差下限低位")]
  BalancePressureDiffLowerLimitLow = 1019,

  [Description("平衡压差下限高位")]
  BalancePressureDiffLowerLimitHigh = 1020,

  [Description("允许泄漏量上限低位")]
  AllowableLeakageUpperLimitLow = 1021,

  [Description("允许泄漏量上限高位")]
  AllowableLeakageUpperLimitHigh = 1022,

  [Description("允许泄漏量下限低位")]
  AllowableLeakageLowerLimitLow = 1023,

  [Description("允许泄漏量下限高位")]
  AllowableLeakageLowerLimitHigh = 1024,

  [Description("等效容积低位")]
  EquivalentVolumeLow = 1025,

  [Description("等效容积高位")]
  EquivalentVolumeHigh = 1026,

  [Description("压力单位")]
  PressureUnit = 1027,

  [Description("泄漏量单位")]
  LeakageUnit = 1028,

  /// <summary>
  /// Numbers 1029 to 1033 have no member, so Enum.IsDefined is false for them and a cast yields an
  /// unnamed value.
  /// </summary>
  [Description("仪器状态")]
  DeviceStatus = 1034,

  /// <summary>
  /// The large-leak reading is labelled as the balance pressure difference, and its unit entry
  /// follows the pair.
  /// </summary>
  [Description("大漏泄漏量低位（平衡压差）")]
  LargeLeakageLow = 1035,

  [Description("大漏泄漏量高位（平衡压差）")]
  LargeLeakageHigh = 1036,

  [Description("大漏泄漏量单位（压差单位）")]
  LargeLeakageUnit = 1037,

  [Description("微漏泄漏量低位（泄漏量）")]
  MicroLeakageLow = 1038,

  [Description("微漏泄漏量高位（泄漏量）")]
  MicroLeakageHigh = 1039,

  [Description("微漏泄漏量单位（泄漏量）")]
  MicroLeakageUnit = 1040,

  [Description("测试结果")]
  TestResult = 1041,

  /// <summary>
  /// Results stop at 1041 and background readings resume at 1048, leaving 1042 to 1047 unnamed.
  /// </summary>
  [Description("后台压力低位")]
  BackgroundPressureLow = 1048,

  [Description("后台压力高位")]
  BackgroundPressureHigh = 1049,

  [Description("后台压差低位")]
  BackgroundPressureDiffLow = 1050,

  [Description("后台压差高位")]
  BackgroundPressureDiffHigh = 1051,

  /// <summary>
  /// Record fields start at 1057 after a gap from 1052; the record pressure unit spans three
  /// entries and the leakage unit four, ending at 1067, the largest value.
  /// </summary>
  [Description("记录-测试压力低位")]
  RecordTestPressureLow = 1057,

  [Description("记录-测试压力高位")]
  RecordTestPressureHigh = 1058,

  [Description("记录-压力单位")]
  RecordPressureUnit1 = 1059,

  [Description("记录-压力单位")]
  RecordPressureUnit2 = 1060,

  [Description("记录-压力单位")]
  RecordPressureUnit3 = 1061,

  [Description("记录-测试泄漏量低位")]
  RecordTestLeakageLow = 1062,

  [Description("记录-测试泄漏量高位")]
  RecordTestLeakageHigh = 1063,

  [Description("记录-泄漏量单位")]
  RecordLeakageUnit1 = 1064,

  [Description("记录-泄漏量单位")]
  RecordLeakageUnit2 = 1065,

  [Description("记录-泄漏量单位")]
  RecordLeakageUnit3 = 1066,

  [Description("记录-泄漏量单位")]
  RecordLeakageUnit4 = 1067,
}
