/*
 * Converts between Unix epoch seconds and DateTime, and maps manufacturer, device and program
 * identifiers and test-type codes to SignatureSource and SignatureType values or to other
 * test-type strings. Each mapping compares its input against strings returned by hv.ij in a fixed
 * order, so the first match wins and anything unmatched takes a fallback. ConvertFromTestType also
 * reads display text from SytaNix.ViewDiagResult.m_TextMap.
 */
using System;
namespace DataAnalysisModule{
	public static class ConversionUtil{
        public const string SigType_Step = "STEP";
        public const string SigType_Ramp = "SIG-POS";
        public const string SigType_Stand = "SIG-S";
        public const string SigType_Ext = "SIG-EXT";
        public const string SigType_PFC = "SIG-PFC";
        /// <summary>
        /// Converts to UTC first, so the result is seconds since 1970-01-01 UTC whatever the input
        /// kind; the cast truncates toward zero, so 00:00:01.9 UTC gives 1 and times before 1970
        /// give negative values.
        /// </summary>
        public static long ConvertFromDateTime(DateTime dateTime)
        {
            long retval = 0;
            DateTime sTime = dateTime.ToUniversalTime();
            DateTime stdTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            TimeSpan tSpan = sTime - stdTime;
            retval = (long)tSpan.TotalSeconds;
            return retval;
        }
        /// <summary>
        /// Reverses ConvertFromDateTime but returns local time; a round trip drops any sub-second
        /// part.
        /// </summary>
        public static DateTime ConvertFromTime(long time_t)
        {
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc); //1970年1月1日が基点
            dt = dt.AddSeconds(time_t); //秒数を加算する
            dt = dt.ToLocalTime();      //UTCからローカル時刻に変換
            return dt;
        }
        /// <summary>
        /// Order matters for the second manufacturer. A device matching EJ is AP only when progId
        /// differs from Ej. With progId equal to Ej it becomes SVI1K unless the device matches EK
        /// or Ek. Any other device with a different progId is SVI3. Any unmatched manufacturer,
        /// null included, gives FVP.
        /// </summary>
        public static SignatureSource ConvertFrom(string manufactuerID, string deviceTypeId, string progId)
        {
            if( manufactuerID == hv.ij.Eg() ){
                return SignatureSource.SVIFF;
            }
            else if( manufactuerID == hv.ij.EH() ){
                if( deviceTypeId == hv.ij.Eh() || deviceTypeId == hv.ij.EI() || deviceTypeId == hv.ij.Ei() || ( deviceTypeId == hv.ij.EJ() && progId != hv.ij.Ej() ) ){
                    return SignatureSource.AP;
                }
                else if( deviceTypeId == hv.ij.EK() || deviceTypeId == hv.ij.Ek() || ( progId != hv.ij.Ej() ) ){
                    return SignatureSource.SVI3;
                }
                else{
                    return SignatureSource.SVI1K;
                }
            }else{
                return SignatureSource.FVP;
            }
        }

        /// <summary>
        /// Null or unknown codes fall through to StandardSignatureTest.
        /// </summary>
        public static SignatureType ConvertFromType(string type)
        {
            if( type == hv.ij.CT() ){
                return SignatureType.StepTest;
            }
            else if( type == hv.ij.Ct() ){
                return SignatureType.RampTest;
            }
            else if( type == hv.ij.CU() ){
                return SignatureType.PFCTest;
            }
            else if( type == hv.ij.Cu() ){
                return SignatureType.ExtendSignatureTest;
            }else{
                return SignatureType.StandardSignatureTest;
            }
        }
        public static string ConvertFromTestType(string type)
        {
            // Key used when no code matches; every chosen key must exist in m_TextMap for the
            // lookup below.
            string test = hv.ij.EL();
            if( type == hv.ij.CT() ){
                test = hv.ij.aM();
            }
            else if( type == hv.ij.Ct() ){
                test = hv.ij.am();
            }
            else if( type == hv.ij.Cu() ){
                test = hv.ij.El();
            }
            else if( type == hv.ij.CU() ){
                test = hv.ij.aN();
            }
            else if( type == hv.ij.CV() ){
                test = hv.ij.EM();
            }
            return SytaNix.ViewDiagResult.m_TextMap[test];
        }

        /// <summary>
        /// Input that matches none of the three codes, null included, becomes CV.
        /// </summary>
        public static string ConvertToTestType(string type)
        {
            if( type == hv.ij.c() ){
                return hv.ij.CT();
            }
            else if( type == hv.ij.D() ){
                return hv.ij.Ct();
            }
            else if( type == hv.ij.Em() ){
                return hv.ij.Cu();
            }else{
                return hv.ij.CV();      //標準は新定義にする
            }
        }

        public static string ConvertToTestTypeString(SignatureType type)
        {
            // StepTest, and any value not named in the switch, keeps CT.
            string str = hv.ij.CT();
            switch( type ){
            case SignatureType.RampTest:
                str = hv.ij.Ct();
                break;
            case SignatureType.PFCTest:
                str = hv.ij.CU();
                break;
            case SignatureType.StandardSignatureTest:
                str = hv.ij.CV();
                break;
            case SignatureType.ExtendSignatureTest:
                str = hv.ij.Cu();
                break;
            }
            return str;
        }
	}
}
