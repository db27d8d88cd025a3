/*
 * Rewrites a MultiRequestDTO in place, replacing its visible text with strings from the current
 * language's resources. Covered text is the first report title and second title, group names,
 * field labels, table headers, row content, chart axis names and series names. Every lookup goes
 * through one static ResourceHelper. The language is set on that shared helper and all lookups run
 * under a static lock, so requests in different languages cannot switch it while another is half
 * done. A text is replaced only when its lookup gives a non-empty value that differs from the
 * original; otherwise the original stays. Field, header and row lists are matched to I18nKeyArray
 * by position. A key containing ';' is treated as a compound key made of plain keys and key=value
 * pairs.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Resources;
using System.Text;
using ValveReportLibs.EntityRequest;
using ValveReportLibs.Models;

namespace ValveReportLibs.Localization
{
    /// <summary>
    /// Translates report titles and fields into the requested language
    /// </summary>
    public class Translation:IDisposable
    {
        #region public method
        /// <summary>
        /// Do translation
        /// </summary>
        public void DoTranslate(ref MultiRequestDTO reportRequest)
        {
            // A null request is left untouched and causes no error.
            if (reportRequest == null) {
                return;
            }
            int langId= reportRequest.LanguageId;
            // English requests return before the lock, so their text is never looked up or
            // changed.
            if (langId == (int)enumLanguage.ENU) {
                return;//English，no action
            }
            // The lock covers SetCurrentLanguage and every later lookup. Releasing it earlier
            // would let another thread change the shared helper's language between this request's
            // lookups.
            lock (s_languageLock) {
            SetCurrentLanguage(langId);
            string textValue = string.Empty;//翻译后的值
            string disPlayText = string.Empty; 
            //hand title.这里没有处理二维数组的数据，ReportTitles保存的都是picker中的value或者报告的固定抬头。二维数组用ReportField这里进行处理。
            List<ReportTitle> titleList = reportRequest.ReportTitles;
            // Only the first ReportTitles entry is translated; any further entries keep their
            // text.
            if (titleList != null && titleList.Count > 0) {
                if (!string.IsNullOrEmpty(titleList[0].TitleI18nKey)) {
                    textValue= TranslateText(titleList[0].TitleI18nKey);
                    disPlayText= titleList[0].Title ?? string.Empty;
                    SetDisplayText(textValue,ref disPlayText);
                    titleList[0].Title=disPlayText;
                }

                if (!string.IsNullOrEmpty(titleList[0].SecondTitleI18nKey)) {
                    textValue = TranslateText(titleList[0].SecondTitleI18nKey);
                    disPlayText = titleList[0].SecondTitle ?? string.Empty;
                    SetDisplayText(textValue, ref disPlayText);
                    titleList[0].SecondTitle = disPlayText;
                }
            }
            //hand field
            List<ReportField> groupList = reportRequest.GroupData;
            if (groupList != null && groupList.Count > 0) {
                // The group name is translated once for each run of consecutive fields with the
                // same GroupId and then reused. For example, GroupIds 1,1,2 cause lookups on the
                // first and third fields. The second field gets the first field's translated name,
                // even if its own GroupName differed. A sequence such as 1,2,1 translates group 1
                // again.
                int originalGroupId = 0;
                string originalGroupName=string.Empty;
                foreach (ReportField rf in groupList) {
                    if (originalGroupId != rf.GroupId) {
                        originalGroupId = rf.GroupId;
                        if (!string.IsNullOrEmpty(rf.I18nKey)) {
                            textValue = TranslateText(rf.I18nKey);
                            disPlayText = rf.GroupName ?? string.Empty;
                            SetDisplayText(textValue, ref disPlayText);
                            originalGroupName = disPlayText;
                        }
                        else {
                            // With no I18nKey, the first field's GroupName is carried unchanged to
                            // the rest of its run.
                            originalGroupName = rf.GroupName ?? string.Empty;
                        }
                    }
                    // Every field's GroupName is overwritten with its run's name, so fields later
                    // in a run lose any name of their own.
                    rf.GroupName = originalGroupName;

                    List<string> fieldArray = rf.FieldArray;
                    if (fieldArray != null && fieldArray.Count > 0) {
                        for (int index = 0; index < fieldArray.Count; index++) {
                            string originalText = fieldArray[index];
                            // FieldArray, TableHeaders and RowContent all use the same
                            // I18nKeyArray position for position. If there is no key at that
                            // index, the result is empty and SetDisplayText keeps the original
                            // text; null entries become empty strings.
                            textValue= TranslateFieldText(rf.I18nKeyArray,index);
                            if (originalText == null) {
                                originalText = string.Empty;
                            }
                            disPlayText =originalText;
                            SetDisplayText(textValue, ref disPlayText);
                            fieldArray[index] = disPlayText;
                        }
                    }

                    List<string> tableHeaders = rf.TableHeaders;
                    if (tableHeaders != null && tableHeaders.Count > 0) {
                        for (int index = 0; index < tableHeaders.Count; index++) {
                            string originalText = tableHeaders[index];
                            textValue = TranslateFieldText(rf.I18nKeyArray,index);
                            if (originalText == null) {
                                originalText = string.Empty;
                            }
                            disPlayText = originalText;
                            SetDisplayText(textValue, ref disPlayText);
                            tableHeaders[index] = disPlayText;
                        }
                    }

                    List<string> rowContent = rf.RowContent;
                    if (rowContent != null && rowContent.Count > 0) {
                        for (int index = 0; index < rowContent.Count; index++) {
                            string originalText = rowContent[index];
                            textValue = TranslateFieldText(rf.I18nKeyArray,index);
                            if (originalText == null) {
                                originalText = string.Empty;
                            }
                            disPlayText = originalText;
                            SetDisplayText(textValue, ref disPlayText);
                            rowContent[index] = disPlayText;
                        }
                    }

                    ChartAxisNames axis= rf.Axis;
                    if (axis != null) {
                        // Each of the four axis names is translated only when its own key is set;
                        // the others keep their current names.
                        if (!string.IsNullOrEmpty(axis.AxisX1I18nKey)) {
                            textValue = TranslateText(axis.AxisX1I18nKey);
                            disPlayText = axis.AxisX1Name ?? string.Empty;
                            SetDisplayText(textValue, ref disPlayText);
                            axis.AxisX1Name = disPlayText;
                        }
                        if (!string.IsNullOrEmpty(axis.AxisY1I18nKey)) {
                            textValue = TranslateText(axis.AxisY1I18nKey);
                            disPlayText = axis.AxisY1Name ?? string.Empty;
                            SetDisplayText(textValue, ref disPlayText);
                            axis.AxisY1Name = disPlayText;
                        }
                        if (!string.IsNullOrEmpty(axis.AxisX2I18nKey)) {
                            textValue = TranslateText(axis.AxisX2I18nKey);
                            disPlayText = axis.AxisX2Name ?? string.Empty;
                            SetDisplayText(textValue, ref disPlayText);
                            axis.AxisX2Name = disPlayText;
                        }
                        if (!string.IsNullOrEmpty(axis.AxisY2I18nKey)) {
                            textValue = TranslateText(axis.AxisY2I18nKey);
                            disPlayText = axis.AxisY2Name ?? string.Empty;
                            SetDisplayText(textValue, ref disPlayText);
                            axis.AxisY2Name = disPlayText;
                        }
                    }
                    List<ChartSeriesData> series= rf.SeriesData;
                    if (series != null && series.Count > 0) {
                        for (int index = 0; index < series.Count; index++) {
                            ChartSeriesData chartData = series[index];
                            string originalText = chartData.SeriesName;
                            // Series use their own I18nKey rather than I18nKeyArray, and a null
                            // SeriesName becomes an empty string before the compare.
                            textValue = TranslateText(chartData.I18nKey);
                            if (originalText == null) {
                                originalText = string.Empty;
                            }
                            disPlayText = originalText;
                            SetDisplayText(textValue, ref disPlayText);
                            chartData.SeriesName = disPlayText;
                        }
                    }
                }
            }
            }
        }
        /// <summary>
        /// Returns an empty string for a null or empty key array, an index outside its bounds, or
        /// an empty key. A key containing ';' is handled by the compound path; any other key is a
        /// single lookup.
        /// </summary>
        private string TranslateFieldText(List<string> i18nKeyArray, int index) {
            string retStr = string.Empty;
            char specialChar = ';';
            if (i18nKeyArray != null && i18nKeyArray.Count > 0) {
                if (index >= 0 && index < i18nKeyArray.Count) {
                    string i18NKey = i18nKeyArray[index];
                    if (!string.IsNullOrEmpty(i18NKey)) {
                        if(i18NKey.IndexOf(specialChar) != -1) {
                            retStr = TranslateSpecialFieldText(i18NKey,specialChar);
                        }
                        else {
                            retStr = TranslateText(i18NKey);
                        }
                    }
                }
            }
            return retStr;
        }
        /// <summary>
        /// translate special field - add new key if need
        /// </summary>
        /// <param name="i18NKey">i18nkey string</param>
        /// <param name="speicialChar">Delimiter</param>
        /// <returns></returns>
        private string TranslateSpecialFieldText(string i18NKey, char speicialChar) {
            // The key is split on ';' with empty pieces dropped, and each piece adds to one result
            // string. A piece without '=' contributes its translation followed by "; ", and is
            // dropped if the lookup is empty. A piece with '=' must split into exactly two parts.
            // The translated prefix plus '=' is added, then the content's translation, or the raw
            // content if it has none, plus ';'. Pieces such as "A=B=C" or "Size=" add nothing. For
            // example, "KeyA;Size=10", with KeyA giving "Alpha", Size giving "Taille" and no
            // resource for "10", yields "Alpha; Taille=10;".
            string retStr = string.Empty;
            char specialChar2 = '=';
            if (!string.IsNullOrEmpty(i18NKey)) {
                string []itemArrays=i18NKey.Split(speicialChar, StringSplitOptions.RemoveEmptyEntries);
                if (itemArrays == null || itemArrays.Length == 0) {
                    return retStr;
                }
                foreach(string item in itemArrays) {
                    if(!string.IsNullOrEmpty(item)) {
                        if(item.IndexOf(specialChar2)==-1) {
                            string ki18nKey = item.Trim();
                            string tmpString = TranslateText(ki18nKey);
                            if (tmpString != string.Empty) {
                                retStr =retStr+ tmpString;
                                retStr =retStr+ speicialChar.ToString()+" ";
                            }
                        }
                        else {                            
                            string[] arr = item.Split(specialChar2,StringSplitOptions.RemoveEmptyEntries);
                            string prefix;
                            string content=string.Empty;
                            if (arr.Length==2) {
                                prefix = arr[0];
                                content = arr[1];
                                if (prefix != null) {
                                    prefix=prefix.Trim();
                                    string tmpString = TranslateText(prefix);
                                    // If the prefix has no translation, the content is still
                                    // added, without a prefix or '='.
                                    if (tmpString != string.Empty) {
                                        retStr += tmpString;
                                        retStr += specialChar2;
                                    }
                                }
                                if (content != null) {
                                    content = content.Trim();
                                    string tmpString = TranslateTextWithDefault(content, content);
                                    if (tmpString != string.Empty) {
                                        retStr += tmpString;
                                        retStr += speicialChar.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return retStr;
        }

        /// <summary>
        /// An empty key gives an empty string without a lookup; any other key returns whatever the
        /// shared helper gives for the language set in DoTranslate.
        /// </summary>
        private string TranslateText(string i18NKey) {
            string retStr=string.Empty;
            if (!string.IsNullOrEmpty(i18NKey)) {
                retStr = s_resourceHelper.GetString(i18NKey);
            }        
            return retStr;
        }
        /// <summary>
        /// Falls back to defaultText when the lookup is null or empty, so raw values in key=value
        /// pairs still appear in the output.
        /// </summary>
        private string TranslateTextWithDefault(string i18NKey,string defaultText) {
            string retStr = string.Empty;
            if (!string.IsNullOrEmpty(i18NKey)) {
                retStr = s_resourceHelper.GetString(i18NKey);
            }
            if(string.IsNullOrEmpty(retStr)) {
                if (!string.IsNullOrEmpty(defaultText)) {
                    retStr=defaultText;
                }
            }
            return retStr;
        }

        /// <summary>
        /// set language and Thread curlang
        /// </summary>
        /// <param name="iLangId"></param>
        private void SetCurrentLanguage(int iLangId) {
            // This changes state shared by every Translation instance, so DoTranslate calls it
            // only while holding s_languageLock.
            s_resourceHelper.SetCurrentLanguage(iLangId);
        }
        /// <summary>
        /// 翻译后的值和原始值不同时才进行挂目
        /// </summary>
        /// <param name="displayText">翻译后的值</param>
        /// <param name="reportLabel">ref 原始值</param>
        private void SetDisplayText(string displayText,ref string reportLabel) {
            // A null label is turned into an empty string, so the ref argument never comes back
            // null; an empty translation leaves the label as it was.
            if (reportLabel == null) {
                reportLabel = string.Empty;
            }
            if (!string.IsNullOrEmpty(displayText) && !displayText.Equals(reportLabel)) {
                reportLabel = displayText;
            }           
        }
        /// <summary>
        /// dispose
        /// </summary>
        public virtual void Dispose() {

        }
        #endregion

        /// <summary>
        /// Static, so every Translation instance and thread reads and sets the same current
        /// language through this one helper.
        /// </summary>
        private static ResourceHelper s_resourceHelper = new ResourceHelper();
        /// <summary>
        /// Guards s_resourceHelper's language from SetCurrentLanguage until the last lookup of one
        /// DoTranslate call.
        /// </summary>
        private static readonly object s_languageLock = new object();
    }
}
