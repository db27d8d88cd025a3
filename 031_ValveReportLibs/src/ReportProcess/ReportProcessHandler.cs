/*
 * Tracks report generation progress as a list of ReportProcessModel entries, kept both in
 * IMemoryCache under one key and as JSON in a file in the application folder. Each operation first
 * tries the cache and, on a miss, rebuilds the list from the file. SetStatus, Remove and
 * RemoveExpira change the list under a static lock and write the whole list to both the file and
 * the cache, while GetStatus only reads. Errors are logged and not rethrown.
 */
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ValveReportLibs.InterFaces;

namespace ValveReportLibs.ReportProcess
{
    public class ReportProcessHandler:IReportProcessHandler
    {
        readonly IMemoryCache _memoryCache;
        readonly ILogger<ReportProcessHandler> _logger;
        /// <summary>
        /// Static so every instance shares it; SetStatus, Remove and RemoveExpira take it.
        /// </summary>
        private static readonly object _locker = new object();
        private readonly string _cacheName = "ReportCache";
        /// <summary>
        /// Both the age limit for entries and the cache lifetime. An entry is kept while CreateTime
        /// plus 24 hours is later than now.
        /// </summary>
        private readonly int _cacheHours = 24;
        private readonly string filePath;//本地缓存文件
        public ReportProcessHandler(IMemoryCache memoryCache, ILogger<ReportProcessHandler> logger)
        {
            this._memoryCache = memoryCache;
            this._logger = logger;
            // BaseDirectory normally ends with a separator, so plain concatenation puts the file
            // inside the application folder. The file holds the JSON text of the list.
            this.filePath = AppDomain.CurrentDomain.BaseDirectory + "ReportCache.db";
        }
        /// <summary>
        /// Adds the entry or, when one with the same ReportId exists, copies only Status and
        /// Precent onto it. The first entry's CreateTime, name and path are therefore kept, and its
        /// 24-hour age counts from the first call.
        /// </summary>
        public void SetStatus(ReportProcessModel value)
        {
            try
            {
                lock (_locker)
                {
                    // The cached list is changed in place; the filtered copy built below then
                    // replaces it.
                    if (_memoryCache.TryGetValue(_cacheName, out IList<ReportProcessModel>? list)&& list != null)
                    {
                        var status = list.Where(s => s.ReportId == value.ReportId).FirstOrDefault();
                        if (status != null)
                        {
                            status.Status = value.Status;
                            status.Precent = value.Precent;
                        }
                        else
                        {
                            list.Add(value);
                        }
                    }
                    else
                    {
                        //缓存里面没有
                        //1.先判断本地文件里面是否有数据
                        if (File.Exists(filePath))
                        {
                            // When the file exists, its list is used. Without a file, list is
                            // still the null from TryGetValue, so a new list holding only value is
                            // started.
                            list = JsonConvert.DeserializeObject<List<ReportProcessModel>>(WriteAndRead(false)??"")??new List<ReportProcessModel>();
                        }
                        if (list == null) {
                            list = new List<ReportProcessModel>();
                            list.Add(value);
                        }
                        else
                        {
                            var status = list.Where(s => s.ReportId == value.ReportId).FirstOrDefault();
                            if (status != null)
                            {
                                status.Status = value.Status;
                                status.Precent = value.Precent;
                            }
                            else
                            {
                                list.Add(value);
                            }
                        }
                    }
                    // Expired entries are dropped before saving. For example, an entry created at
                    // 10:00 is kept until 10:00 the next day and dropped by the first call after
                    // that.
                    var minList = list.Where(e => e.CreateTime.AddHours(_cacheHours) > DateTime.Now).ToList();
                    string json = JsonConvert.SerializeObject(minList);
                    // The file is overwritten first, and then the cache gets the same list with a
                    // fresh 24-hour absolute lifetime.
                    WriteAndRead(true, json);
                    _memoryCache.Remove(_cacheName);
                    _memoryCache.Set(_cacheName, minList, TimeSpan.FromHours(_cacheHours));
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, $"ReportProcessHandler SetStatus Fail,Exception: {e.Message}");
            }
        }

        /// <summary>
        /// Reads without the lock. On a cache miss it parses the file each time and does not cache
        /// the result. It returns null when the key, the file or the list is missing, or on any
        /// error.
        /// </summary>
        public ReportProcessModel? GetStatus(string key)
        {
            try
            {
                if (_memoryCache.TryGetValue(_cacheName, out IList<ReportProcessModel>? list)&& list!=null)
                {
                    return list.Where(s => s.ReportId == key).FirstOrDefault();
                }
                else
                {
                    if (File.Exists(filePath))
                    {
                        list = JsonConvert.DeserializeObject<List<ReportProcessModel>>(WriteAndRead(false) ?? "") ?? new List<ReportProcessModel>();
                    }
                    if (list!=null&&list.Count > 0)
                    {
                        return list.Where(e => e.ReportId == key).FirstOrDefault();
                    }

                    return null;
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, $"ReportProcessHandler GetStatus Fail,Exception: {e.Message}");
                return null;
            }
        }

        public void Remove(string key)
        {
            try
            {
                // The lock covers the whole following if/else statement.
                lock (_locker)
                if (_memoryCache.TryGetValue(_cacheName, out IList<ReportProcessModel>? list) && list != null)
                {
                    // Only the first entry with the key is removed. If none matches, nothing is
                    // written and the cache is left as it was.
                    var del = list.Where(e => e.ReportId == key).FirstOrDefault();
                    if (del != null)
                    {
                        list.Remove(del);
                        string json = JsonConvert.SerializeObject(list);
                        WriteAndRead(true, json);
                        _memoryCache.Remove(_cacheName);
                        _memoryCache.Set(_cacheName, list, TimeSpan.FromHours(_cacheHours));
                    }
                }
                else
                {
                    // On a cache miss the file is loaded, but the list goes into the cache only
                    // when an entry was removed.
                    if (File.Exists(filePath))
                    {
                        list = JsonConvert.DeserializeObject<List<ReportProcessModel>>(WriteAndRead(false) ?? "") ?? new List<ReportProcessModel>();
                    }
                    if (list != null && list.Count > 0)
                    {
                        var del = list.Where(e => e.ReportId == key).FirstOrDefault();
                        if (del != null)
                        {
                            list.Remove(del);
                            string json = JsonConvert.SerializeObject(list);
                            WriteAndRead(true, json);
                            _memoryCache.Remove(_cacheName);
                            _memoryCache.Set(_cacheName, list, TimeSpan.FromHours(_cacheHours));
                        }
                    }
                }                
            }
            catch (Exception e)
            {
                _logger.LogError(e, $"ReportProcessHandler GetStatus Fail,Exception: {e.Message}");
            }
        }

        /// <summary>
        /// Drops entries older than 24 hours, from the cache or, on a miss, from the file. The file
        /// is rewritten only when something was dropped.
        /// </summary>
        public void RemoveExpira()
        {
            try
            {
                lock (_locker)
                if (_memoryCache.TryGetValue(_cacheName, out IList<ReportProcessModel>? list) && list != null)
                {
                    //直接改缓存
                    var minList = list.Where(e => e.CreateTime.AddHours(_cacheHours) > DateTime.Now);
                    // Nothing has expired, so neither the file nor the cache is touched; the
                    // return also releases the lock.
                    if (minList.Count() == list.Count())
                    {
                        return;
                    }
                    // minList is a lazy LINQ query, so Count and serialization each rerun the
                    // filter at the moment they run.
                    string json = JsonConvert.SerializeObject(minList);
                    WriteAndRead(true, json);
                    _memoryCache.Remove(_cacheName);
                    _memoryCache.Set(_cacheName, minList, TimeSpan.FromHours(_cacheHours));
                }
                else
                {
                    if (File.Exists(filePath))
                    {
                        list = JsonConvert.DeserializeObject<List<ReportProcessModel>>(WriteAndRead(false) ?? "") ?? new List<ReportProcessModel>();
                    }
                    if (list != null && list.Count > 0)
                    {
                        var minList = list.Where(e => e.CreateTime.AddHours(_cacheHours) > DateTime.Now);
                        // When nothing has expired, the file is left alone and only the cache is
                        // refilled.
                        if (minList.Count() == list.Count())
                        {
                            _memoryCache.Remove(_cacheName);
                            _memoryCache.Set(_cacheName, minList, TimeSpan.FromHours(_cacheHours));
                        }
                        else
                        {
                            string json = JsonConvert.SerializeObject(minList);

                            WriteAndRead(true, json);
                            _memoryCache.Remove(_cacheName);
                            _memoryCache.Set(_cacheName, minList, TimeSpan.FromHours(_cacheHours));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _logger.LogError(e, $"ReportProcessHandler GetStatus Fail,Exception: {e.Message}");
            }
        }

        /// <summary>
        /// When writing, replaces the whole file with content and returns an empty string; when
        /// reading, returns the file's full text. I/O exceptions reach the callers' catch blocks.
        /// </summary>
        private string? WriteAndRead(bool isWrite, string? content = null)
        {
            string? list = string.Empty;
            if (isWrite)
            {
                File.WriteAllText(filePath, content);
            }
            else
            {
                list = File.ReadAllText(filePath);
            }
            return list;
        }
    }
}
