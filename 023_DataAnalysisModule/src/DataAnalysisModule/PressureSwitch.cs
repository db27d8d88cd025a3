/*
 * Converts pressures between psi, bar and kPa using a table of nine unit-pair factors built once
 * from each unit's ratio to psi. Unit names are parsed case-insensitively, and unknown names fall
 * back to ViewDiagResult.DTMSettingPressureUnitType. Single values are scaled directly, while
 * point arrays have either X or Y scaled depending on the signature type. Each PressureDataSwitch
 * overload reports whether the unit pair was found.
 */
using System;
using SytaNix;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
namespace DataAnalysisModule
{
	/// <summary>
	/// 将原压力值转换为目标单位对应的压力值
	/// 转换机制：相应测量类型均使用psi进行标准化存储和计算
	/// 换算参照表格：
	/// SrcUnitType\DesUnitType    psi        bar       kPa
	/// psi                        1    0.06895  6.895 
	/// bar                     14.5  1        100 
	/// kPa                     0.145 0.01     1 
	/// 
	/// 换算系数定义：
	/// DesValue/SrcValue=DesUnitType/SrcUnitType
	/// 例如：
	/// 100bar=100*14.5 psi
	/// 100psi=100*0.06895*100 kPa
	/// </summary>
    public static class PressureSwitch
    {
        //单位换算信息表

        public static float Psi_BarRatio = 0.06895F;
        /// <summary>
        /// The table is built from these ratios once, in the static constructor, so assigning them
        /// later does not change any conversion.
        /// </summary>
        public static float Psi_KpaRatio = 6.895F;
        /// <summary>
        /// How many of each unit make one psi.
        /// </summary>
        private static readonly List<Tuple<EPressureUnitType, float>> m_PressureUnitInfoWithStandard = new List<Tuple<EPressureUnitType, float>>
        { 
         new Tuple<EPressureUnitType, float>(EPressureUnitType.psi, 1),
         new Tuple<EPressureUnitType, float>(EPressureUnitType.bar, Psi_BarRatio),
         new Tuple<EPressureUnitType,float>(EPressureUnitType.kPa,Psi_KpaRatio)
        };
        private static readonly Dictionary<Tuple<EPressureUnitType, EPressureUnitType>, float> m_PressureUnitFactors = new Dictionary<Tuple<EPressureUnitType, EPressureUnitType>, float>();
        /// <summary>
        /// Fills all 9 ordered pairs with ratio(des) / ratio(src). Example: bar to kPa is 6.895 /
        /// 0.06895 = 100, kPa to psi is 1 / 6.895, about 0.145, and each unit to itself is 1.
        /// </summary>
        static PressureSwitch()
        {
            for (int i = 0; i < m_PressureUnitInfoWithStandard.Count(); i++)
            {
                for (int j = 0; j < m_PressureUnitInfoWithStandard.Count(); j++)
                {
                    var key = new Tuple<EPressureUnitType, EPressureUnitType>(m_PressureUnitInfoWithStandard[i].Item1, m_PressureUnitInfoWithStandard[j].Item1);
                    float baseNum = m_PressureUnitInfoWithStandard[j].Item2 / m_PressureUnitInfoWithStandard[i].Item2;
                    m_PressureUnitFactors.Add(key, baseNum);
                }
            }
        }
        public static float GetFactor(EPressureUnitType srcType, EPressureUnitType desType)
        {
            var key = new Tuple<EPressureUnitType, EPressureUnitType>(srcType, desType);
            // A pair not in the table, such as one involving NotSupportTpye, throws
            // KeyNotFoundException; the PressureDataSwitch overloads use TryGetValue instead.
            return m_PressureUnitFactors[key];
        }
        /// <summary>
        /// Builds a new array of the same length with each X and Y multiplied by its factor; the
        /// source array is not changed.
        /// </summary>
        private static void TransformPressureData(PointF[] srcPoints, out PointF[] desPoints, float xFactor=1.0F, float yFactor= 1.0F)
        {
            desPoints = new PointF[srcPoints.Count()];
            for (int i = 0; i < srcPoints.Count(); i++)
            {
                desPoints[i].X = srcPoints[i].X * xFactor;
                desPoints[i].Y = srcPoints[i].Y * yFactor;
            }
        }
        public static EPressureUnitType PressureUnitStrToEnum(string strType)
        {
            EPressureUnitType pressureUnitType = EPressureUnitType.NotSupportTpye;
            //Diag使用Pressure枚举，输入为Diag的配置项值时，进行转换
            strType = strType.Trim().ToUpper();
            if (strType == EPressureUnitType.psi.ToString().ToUpper())
            {
                pressureUnitType = EPressureUnitType.psi;
            }
            else if (strType == EPressureUnitType.bar.ToString().ToUpper())
            {
                pressureUnitType = EPressureUnitType.bar;
            }
            else if (strType == EPressureUnitType.kPa.ToString().ToUpper())
            {
                pressureUnitType = EPressureUnitType.kPa;
            }
            else
            {
                // Any other text takes its unit from ViewDiagResult.DTMSettingPressureUnitType
                // rather than NotSupportTpye.
                pressureUnitType = ViewDiagResult.DTMSettingPressureUnitType;
            }
            return pressureUnitType;
        }
        public static bool PressureDataSwitch(string srcType, float srcValue, string desType, out float desValue)
        {
            EPressureUnitType unitTypeSrc = PressureUnitStrToEnum(srcType);
            EPressureUnitType unitTypeDes = PressureUnitStrToEnum(desType);
            return PressureDataSwitch(unitTypeSrc, srcValue, unitTypeDes, out desValue);
        }
        public static bool PressureDataSwitch(EPressureUnitType srcType, float srcValue, EPressureUnitType desType, out float desValue)
        {
            float factor = 0;
            // On an unknown pair, desValue keeps the source value and false is returned. Example:
            // 100 bar to psi gives 100 × (1 / 0.06895), about 1450.
            desValue = srcValue;
            var key = new Tuple<EPressureUnitType, EPressureUnitType>(srcType, desType);
            bool success = m_PressureUnitFactors.TryGetValue(key, out factor);
            if (success)
            {
                desValue = srcValue * factor;
            }
            return success;
        }
        public static bool PressureDataSwitch(string srcType, PointF[] srcPoints, string desType, out PointF[] desPoints, SignatureType signatureType)
        {
            EPressureUnitType unitTypeSrc = PressureUnitStrToEnum(srcType);
            EPressureUnitType unitTypeDes = PressureUnitStrToEnum(desType);
            return PressureDataSwitch(unitTypeSrc, srcPoints, unitTypeDes, out desPoints, signatureType);
        }
        public static bool PressureDataSwitch(EPressureUnitType srcType, PointF[] srcPoints, EPressureUnitType desType, out PointF[] desPoints, SignatureType signatureType)
        {
            // On an unknown pair, desPoints stays null.
            desPoints = null;
            var key = new Tuple<EPressureUnitType, EPressureUnitType>(srcType, desType);
            float factor = 0;
            bool success = m_PressureUnitFactors.TryGetValue(key, out factor);
            if (success)
            {
                // PFC points have only their Y scaled; every other signature type has only X
                // scaled.
                if (signatureType == SignatureType.PFCTest)
                {
                    TransformPressureData(srcPoints, out desPoints, 1, factor);
                    return success;
                }
                TransformPressureData(srcPoints, out desPoints, factor, 1);
            }
            return success;
        }
    }
}
