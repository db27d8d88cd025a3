/*
 * Rebuilds strings stored as numbered XmlData chunks. Rows are grouped by Id, each group is
 * ordered by Index, and the chunks are concatenated on the first read, cached, and the chunk list
 * is then released. An unknown id reads as null.
 */
using System.Collections.Generic;
using System.Linq;

namespace SydaRio.FdtContainer.DbAdapter.Database.DataCache
{
    internal class XmlDataCache
    {
        /// <summary>
        /// Holds one builder per distinct Id, so repeated Ids share one builder.
        /// </summary>
        private readonly Dictionary<string, XmlDataBuilder> _datas;

        public XmlDataCache(IEnumerable<XmlData> data)
        {
            _datas = new Dictionary<string, XmlDataBuilder>();
            LoadDatas(data);
        }

        /// <summary>
        /// The concatenation for an id runs only on its first read.
        /// </summary>
        public string this[string id]
        {
            get
            {
                XmlDataBuilder builder;
                return _datas.TryGetValue(id, out builder) ? builder.Value : null;
            }
        }
        
        private void LoadDatas(IEnumerable<XmlData> data)
        {
            foreach (XmlData clip in data)
            {
                string clipId = clip.Id;
                XmlDataBuilder builder;
                if (!_datas.TryGetValue(clipId, out builder))
                {
                    builder = new XmlDataBuilder();
                    _datas.Add(clipId, builder);
                }

                builder.Register(clip);
            }
        }
    }

    internal class XmlDataBuilder
    {
        /// <summary>
        /// Keyed by Index, so chunks concatenate in ascending index order whatever their arrival
        /// order.
        /// </summary>
        private SortedList<int, string> _clips;
        private bool _updated;
        private string _value;

        public XmlDataBuilder()
        {
            _clips = new SortedList<int, string>();
            _updated = false;
        }

        public string Value
        {
            get
            {
                if (!_updated)
                {
                    UpdateValue();
                    _updated = true;
                }

                return _value;
            }
        }

        /// <summary>
        /// Register every chunk before reading Value, because the list is nulled after the merge; a
        /// duplicate Index throws.
        /// </summary>
        public void Register(XmlData clip) => _clips.Add(clip.Index, clip.Data);

        private void UpdateValue()
        {
            // One chunk is returned as is; for several, string.Concat joins them in order and
            // treats null chunks as empty, so "ab" at index 0 and "c" at index 1 give "abc".
            _value = _clips.Count == 1 ? _clips.Values[0] : string.Concat(_clips.Values);
            _clips = null;
        }
    }
}
