/*
 * Appends debug records to the text file at logFilePath, with one overload for a float array and
 * one for a single float. Both take a lock shared by every instance and return early when the
 * configuration's log-show check status is "0". Each record is a timestamped header line followed
 * by the values, and any exception inside is swallowed so logging does not reach the caller.
 */
using System;
using System.Linq;
using System.IO;
using DataAnalysisModule;
using SytaNix;

namespace A
{
    class LogRecord
    {
        /// <summary>
        /// Public and read on each call, so the target file can be changed between writes.
        /// </summary>
        public string logFilePath = "";
        /// <summary>
        /// Static, so writes from all LogRecord instances are serialized, even when they use
        /// different paths.
        /// </summary>
        private static readonly Object logLock = new Object();
        /// <summary>
        /// 以调试的方式记录数组
        /// </summary>
        /// <param name="strName">按顺序填入信息名称,查阅方便</param>
        /// <param name="fValue">信号数组</param>
        /// <param name="strInfo">备注信息</param>
        public void LogData(string strName, float[] fValue, String strInfo)
        {
            lock (logLock)
            {
                try
                {
                    // Only the exact string "0" disables logging; any other status, null included,
                    // lets the write proceed.
                    DataAnalysisModule.DataAnalysisConfig config = new DataAnalysisModule.DataAnalysisConfig();
                    if ("0" == config.getLogShowCheckStatus())
                    {
                        return;
                    }
                    // Append mode opens an existing file at its end or creates the file if it is
                    // absent.
                    FileStream fileStream = new FileStream(logFilePath, FileMode.Append);
                    StreamWriter writer = new StreamWriter(fileStream);
                    // Name and info are concatenated with no separator between them.
                    writer.Write(DateTime.Now + SytaNix.ToolUtility.DEFAULT_SPLIT + strName + strInfo + SytaNix.ToolUtility.LINE_SPLIT);
                    // A null array still writes the header and the trailer.
                    if (fValue != null)
                    {
                        for (int index = 0; index < fValue.Length; index++)
                        {
                            // Every value is followed by DEFAULT_SPLIT, so the line ends with a
                            // trailing separator.
                            writer.Write(fValue[index] + SytaNix.ToolUtility.DEFAULT_SPLIT);
                        }
                    }
                    writer.Write(SytaNix.ToolUtility.A());
                    // Closing the writer flushes its buffered text to the file.
                    writer.Close();
                    fileStream.Close();
                }
                catch
                {
                    
                }
            }
        }
        
        /// <summary>
        /// 以调试的方式记录单个数字
        /// </summary>
        /// <param name="strName">按顺序填入信息名称,查阅方便</param>
        /// <param name="fValue">信号数值</param>
        /// <param name="strInfo">备注信息</param>
        public void LogData(string strName, float fValue, String strInfo)
        {
            lock (logLock)
            {
                try
                {
                    DataAnalysisModule.DataAnalysisConfig config = new DataAnalysisModule.DataAnalysisConfig();
                    if ("0" == config.getLogShowCheckStatus())
                    {
                        return;
                    }
                    FileStream fileStream = new FileStream(logFilePath, FileMode.Append);
                    StreamWriter writer = new StreamWriter(fileStream);
                    writer.Write(DateTime.Now + SytaNix.ToolUtility.DEFAULT_SPLIT + strName + strInfo + SytaNix.ToolUtility.LINE_SPLIT);
                    writer.Write(fValue + SytaNix.ToolUtility.DEFAULT_SPLIT);
                    writer.Write(SytaNix.ToolUtility.a());
                    writer.Close();
                    fileStream.Close();
                }
                catch
                {

                }  
            }
            
        }
    }
}
