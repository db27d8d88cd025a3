/*
 * Loads a language-pack assembly from the folder of the running assembly and reads localized
 * strings from it by reflection. A constructor or SetCurrentLanguage maps a language ID to a DLL
 * file name and a class name, loads the DLL, and keeps the matching Type in langResource.
 * GetString then reads a non-public static property named by the key from that Type. Load failures
 * are swallowed, so callers get empty strings rather than exceptions.
 */
using System;
using System.IO;
using System.Reflection;

namespace ValveReportLibs.Localization
{
    /// <summary>
    /// 动态加载国际化类库
    /// </summary>
    public class ResourceHelper
    {
        /// <summary>当前语言ID</summary>
        private int nLangId;

        /// <summary>当前语言资源对象</summary>
        private Type? langResource;

        /// <summary>中文语言ID</summary>
        public const int ZH_CN_ID = 2052;

        /// <summary>英文语言ID</summary>
        public const int EN_US_ID = 1033;

        /// <summary>俄文语言ID</summary>
        public const int RU_RU_ID = 0x00000419;

        /// <summary>法文语言ID</summary>
        public const int FR_FR_ID = 9288;

        /// <summary>意大利语 1040</summary>
        public const int IT_IT_ID = 0x00000410;

        /// <summary>德语 1031</summary>
        public const int GE_DE_ID = 0x00000407;

        /// <summary>日语 1041</summary>
        public const int JP_JA_ID = 0x00000411;

        /// <summary>西班牙语 1034</summary>
        public const int SP_ES_ID = 0x0000040A;

        /// <summary>英文语言包程序集路径</summary>
        private const string EN_assemblyPath = "LocalizationLibraryEN.dll";
        /// <summary>中文语言包程序集路径</summary>
        private const string  CN_assemblyPath = "LocalizationLibraryCN.dll";
        /// <summary> 俄语语言包程序集路径</summary>
        private const string RU_assemblyPath = "LocalizationLibraryRU.dll";
        /// <summary>法语语言包程序集路径</summary>
        private const string FR_assemblyPath = "LocalizationLibraryFR.dll";
        /// <summary>意大利语语言包程序集路径</summary>
        private const string IT_assemblyPath = "LocalizationLibraryIT.dll";
        /// <summary>德语语言包程序集路径</summary>
        private const string DE_assemblyPath = "LocalizationLibraryDE.dll";
        /// <summary>日语语言包程序集路径</summary>
        private const string JA_assemblyPath = "LocalizationLibraryJA.dll";
        /// <summary>西班牙语语言包程序集路径</summary>
        private const string ES_assemblyPath = "LocalizationLibraryES.dll";

        /// <summary>本地路径</summary>
        private string Local_Path = string.Empty;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ResourceHelper()
        {
            // No pack is loaded here. langResource stays null, so GetString returns an empty
            // string until SetCurrentLanguage is called, even with EN_US_ID, because the early
            // return there also needs a loaded type.
            langResource = null;
            this.nLangId = EN_US_ID;
            this.InitLocalPath();
        }

        /// <summary>
        /// 根据LangId加载对应的资源库文件
        /// </summary>
        /// <param name="langId"></param>
        public ResourceHelper(int langId)
        {
            // langResource is still null at this point, so SetCurrentLanguage goes on to load even
            // though the IDs are equal.
            this.nLangId = langId;
            // This must run before SetCurrentLanguage, which builds the DLL path from Local_Path.
            this.InitLocalPath();
            SetCurrentLanguage(langId);
        }

        /// <summary>
        /// 设置加载本地库路径
        /// </summary>
        private void InitLocalPath()
        {
            // Uses the directory of the assembly holding this class, not the working directory. If
            // it cannot be found, Local_Path stays empty and the pack path becomes the bare file
            // name.
            string? location = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            if (location != null)
            {
                this.Local_Path = location;
            }
        }

        /// <summary>
        /// 设置当前语言
        /// </summary>
        /// <param name="langId">语言ID</param>
        public void SetCurrentLanguage(int langId)
        {
            // Skips reloading only when the same ID is asked for again and a type is already held.
            // A changed ID or a null langResource goes on to load.
            if (langId == nLangId && langResource!=null)
                return;

            // The ID is stored before loading, so if the load below throws, nLangId names the new
            // language while langResource keeps the type from before.
            nLangId = langId;

            string targetResourceName = string.Empty;   // 目标资源库名称

            Type? _langResource = null;     //要加载的目标类型

            string assemblyPath = string.Empty;

            switch (nLangId)
            {
                case ZH_CN_ID:
                    targetResourceName = "CNResource";
                    assemblyPath = Path.Combine(Local_Path, CN_assemblyPath);
                    break;
                
                case RU_RU_ID:
                    targetResourceName = "RUResource";
                    assemblyPath = Path.Combine(Local_Path, RU_assemblyPath);
                    break;

                case FR_FR_ID:
                    targetResourceName = "FRResource";
                    assemblyPath = Path.Combine(Local_Path, FR_assemblyPath);
                    break;

                case IT_IT_ID:
                    targetResourceName = "ITResource";
                    assemblyPath = Path.Combine(Local_Path, IT_assemblyPath);
                    break;

                case GE_DE_ID:
                    targetResourceName = "DEResource";
                    assemblyPath = Path.Combine(Local_Path, DE_assemblyPath);
                    break;

                case JP_JA_ID:
                    targetResourceName = "JAResource";
                    assemblyPath = Path.Combine(Local_Path, JA_assemblyPath);
                    break;
                case SP_ES_ID:
                    targetResourceName = "ESResource";
                    assemblyPath = Path.Combine(Local_Path, ES_assemblyPath);
                    break;
                // Any ID without its own case, EN_US_ID included, loads ENResource from
                // LocalizationLibraryEN.dll. For example, an ID of 0 ends up here.
                default:
                    targetResourceName = "ENResource";
                    assemblyPath = Path.Combine(Local_Path, EN_assemblyPath);
                    break;

            }

            try
            {
                // Any failure from here on, such as a missing file or GetTypes failing, lands in
                // the empty catch and leaves langResource unchanged.
                var ass = Assembly.LoadFrom(assemblyPath);     // 加载指定的程序集

                var types = ass.GetTypes();     // 获取指定类型

                // Takes the first class whose simple name equals targetResourceName exactly,
                // ignoring the namespace. If none matches, _langResource stays null and that null
                // replaces the held type.
                for (int i = 0; i < types.Length; i++)
                {
                    var type = types[i];
                    if (!type.IsClass)
                    {
                        continue;
                    }
                    if (targetResourceName == type.Name)
                    {
                        _langResource = type;
                        break;
                    }
                   
                }

                this.langResource = _langResource;
            }
            catch (Exception)
            {
                // 没有找到指定的程序集，不用处理
            }
            
        }



        /// <summary>
        /// 获取指定Key的value值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetString(string key)
        {
            // Returns an empty string for a null or empty key, when no type is held, when no
            // matching property exists, or when the value or its ToString result is null.
            string retValue = "";

            if (!string.IsNullOrEmpty(key) && langResource!=null)
            {
                // Only non-public static properties are searched, and the name match is
                // case-sensitive.
                PropertyInfo? propInfo = langResource.GetProperty(key, BindingFlags.NonPublic | BindingFlags.Static);
                if (propInfo != null)
                {
                    object? value = propInfo.GetValue(null, null);
                    if (value != null)
                    {
                        string? str = value.ToString();
                        if (str != null)
                        {
                            retValue = str;
                        }
                    }
                }
            }

            return retValue;
        }
    }
}
