/*
 * Holds one media record of a history event, with its type, category, part link, URLs and audit
 * fields; media_display_category is computed from the other properties rather than stored.
 */
namespace ValveReportLibs.Models
{
    /// <summary>
    /// 历史记录媒体实体类
    /// </summary>
    public class EventMedia
    {
        public int event_media_id { get; set; }
        public int event_id { get; set; }
        public int? event_part_id { get; set; }
        public int? media_type_id { get; set; }
        public string? media_type_name { get; set; }
        public string? media_type { get; set; }
        public int? sequence_number { get; set; }
        public string? media_url { get; set; }
        public string? thumbnail_image_url { get; set; }
        public string? media_category_type { get; set; }
        public int? media_category_id { get; set; }
        public string? part_name { get; set; }
        public string? media_category_name { get; set; }
        public string? media_display_category
        {
            get
            {                
                // Type IDs 495 and 497 show the category name, 496 shows the part name, and any
                // other ID, null included, gives an empty string.
                if (media_type_id == 495 || media_type_id == 497)
                {
                    return media_category_name;
                }
                else if (media_type_id == 496)
                {
                    return part_name;
                }
                return "";
            }
        }
        public string? created_by { get; set; }
        /// <summary>
        /// Both audit times default to the UTC time at construction unless a value is assigned.
        /// </summary>
        public DateTime created_on { get; set; } = DateTime.UtcNow;
        public string? updated_by { get; set; }
        public DateTime updated_on { get; set; }=DateTime.UtcNow;
    }
}
