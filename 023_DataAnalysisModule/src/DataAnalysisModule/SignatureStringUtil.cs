using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;  

namespace DataAnalysisModule
{
    public static class SignatureStringUtil
    {
        /// <summary>
        /// This has the same three-decimal format as TEST_RESULT_FORMAT_DEC3, so 1.23456 displays
        /// as "1.235".
        /// </summary>
        public const string TEST_RESULT_FORMAT = "{0:F3}";
        public const string TEST_RESULT_FORMAT_DEC3 = "{0:F3}";
        public const string TEST_RESULT_FORMAT_DEC2 = "{0:F2}";
        public const string TEST_RESULT_FORMAT_DEC1 = "{0:F1}";
        /// <summary>
        /// Excel Sheet Name 안에 포함할 수 없는 문자 ':'(콜론), '?'(물음표), '*'(별표), '\'(역슬래시), '/'(슬래시), '['(왼쪽 대괄호), ']'(오른쪽 대괄호)
        /// 를 모두 필터해주는 함수.
        /// </summary>
        public static string FilterExcelSheetName(string sheetName)
        {
            char[] invalidCharArr = { ':', '?', '*', '\\', '/', '[', ']' };
            foreach (char invalidChar in invalidCharArr)
            {
                int index = sheetName.IndexOf(invalidChar);
                // Each pass removes one occurrence and searches again from the start, so every
                // copy of the character is removed. An input of "a:b:c" becomes "abc"; a name made
                // only of these characters comes back empty.
                while (index != -1)
                {
                    sheetName = sheetName.Remove(index, 1);
                    index = sheetName.IndexOf(invalidChar);
                }
            }
            return sheetName;
        }
    }
}
