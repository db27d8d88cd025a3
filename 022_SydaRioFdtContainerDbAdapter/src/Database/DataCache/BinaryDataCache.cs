/*
 * Rebuilds byte arrays stored as numbered chunks. Rows are grouped by Id into one builder each,
 * and each builder keeps its chunks sorted by Index. The first read of an Id joins the chunks in
 * index order, caches the result and drops the chunk list.
 */
using System.Collections.Generic;
using System.Linq;

namespace SydaRio.FdtContainer.DbAdapter.Database.DataCache
{
    internal class BinaryDataCache
    {
        /// <summary>
        /// Holds one builder per distinct Id found in the input rows.
        /// </summary>
        private readonly Dictionary<string, BinaryDataBuilder> _datas;

        public BinaryDataCache(IEnumerable<BinaryData> data)
        {
            _datas = new Dictionary<string, BinaryDataBuilder>();
            LoadDatas(data);
        }

        /// <summary>
        /// Returns null for an unknown id; for a known id, the first read triggers the merge.
        /// </summary>
        public byte[] this[string id]
        {
            get
            {
                BinaryDataBuilder builder;
                return _datas.TryGetValue(id, out builder) ? builder.Value : null;
            }
        }

        private void LoadDatas(IEnumerable<BinaryData> data)
        {
            foreach (BinaryData clip in data)
            {
                string clipId = clip.Id;
                BinaryDataBuilder builder;
                // A repeated Id reuses its builder, so every chunk with that Id ends up in one
                // value.
                if (!_datas.TryGetValue(clipId, out builder))
                {
                    builder = new BinaryDataBuilder();
                    _datas.Add(clipId, builder);
                }

                builder.Register(clip);
            }
        }
    }

    internal class BinaryDataBuilder
    {
        /// <summary>
        /// Sorted by Index, so chunks arriving as 2, 0, 1 are still joined as 0, 1, 2; set to null
        /// once merged.
        /// </summary>
        private SortedList<int, byte[]> _clips;
        private bool _updated;
        private byte[] _value;

        public BinaryDataBuilder()
        {
            _clips = new SortedList<int, byte[]>();
            _updated = false;
        }

        public byte[] Value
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
        /// Must be called before the first Value read, since the merge nulls the list; a duplicate
        /// Index for the same Id makes SortedList.Add throw.
        /// </summary>
        public void Register(BinaryData clip) => _clips.Add(clip.Index, clip.Data);

        /// <summary>
        /// Works in two passes: it sums the lengths, then copies each chunk at the running offset.
        /// For chunks of 3 and 2 bytes it builds a 5-byte buffer and copies the second chunk at
        /// offset 3.
        /// </summary>
        private static byte[] Merge(IList<byte[]> clips)
        {
            int clipCount = clips.Count;

            int totalLength = 0;
            for (int i = 0; i < clipCount; ++i)
            {
                byte[] clip = clips[i];
                totalLength += clip.Length;
            }

            // Two or more chunks that are all empty give null rather than an empty array.
            if (totalLength == 0) return null;

            var dataBuffer = new byte[totalLength];
            int index = 0;
            for (int i = 0; i < clipCount; ++i)
            {
                byte[] clip = clips[i];
                clip.CopyTo(dataBuffer, index);
                index += clip.Length;
            }

            return dataBuffer;
        }

        private void UpdateValue()
        {
            // A single chunk is returned as the same array without copying, so one empty chunk
            // yields an empty array, not null.
            _value = _clips.Count == 1 ? _clips.Values[0] : Merge(_clips.Values);
            _clips = null;
        }
    }
}
