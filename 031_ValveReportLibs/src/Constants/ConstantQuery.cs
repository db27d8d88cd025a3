/*
 * Holds the SQL text that reads inspection data for valve reports: media, valve master rows, bills
 * of material, condition-based service summaries, parts and reference lookups. Every query has a
 * composite-format slot, {0} and in one case {1}, that is filled with string.Format before the
 * query runs. In most queries that slot sits inside an IN (...) clause and takes a list of ids.
 * The summary and parts queries are built once, when the class is first used, by interpolating
 * ReferenceType enum values as quoted integers that are matched against source_id. Because they
 * are interpolated verbatim strings, the IN slot is written as {{0}}, which leaves a literal {0}
 * in the stored text for that later formatting step.
 */
namespace ValveReportLibs.Constants
{
    /// <summary>
    /// sql语句常量
    /// </summary>
    public static class ConstantQuery
    {
        #region selvimex

        /// <summary>
        /// 查询Images数据
        /// </summary>
        public const string GetImages = "select i.*,p.part_name,r.reference_name as image_category from \"04-Application\".SELVIMEX.event_media i left join \"04-Application\".SELVIMEX.event_part p on i.event_part_id=p.event_part_id left join \"04-Application\".ValvCentral.reference_master r on r.reference_id=i.media_category_id "
            + " where i.event_id in ({0}) order by sequence_number";
        /// <summary>
        /// Returns every column of the PRV valve master rows whose uvid is in the list placed at
        /// {0}.
        /// </summary>
        public const string GetPRVInfoById = "select * from \"04-Application\".ValvCentral.valve_master_prv where uvid in ({0})";
        /// <summary>
        /// Same lookup as GetPRVInfoById, but against the CV valve master table, matched on uvid.
        /// </summary>
        public const string GetCVInfoById = "select * from \"04-Application\".ValvCentral.valve_master_cv where uvid in ({0})";
        /// <summary>
        /// Returns the BOM rows for the event ids at {0}, sorted by part name, so one event's parts
        /// are grouped together only when a single event is passed.
        /// </summary>
        public const string GetVKCBoms = "select * from \"04-Application\".SELVIMEX.vkc_bom where event_id in ({0}) order by part_name";

        /// <summary>
        /// Reads the CV events for the uvid list and gives each one its condition lists as columns.
        /// The inner query keeps only event-level conditions (part_id is null). It groups them by
        /// event and source and joins their reference names with "; " in alphabetical order. The
        /// outer query pivots those rows with MAX(case ...): each category column takes its own
        /// source's joined text, and non-matching rows add only ''. For example, an event with
        /// External conditions "Leak" and "Corrosion" gets external_defect "Corrosion; Leak". The
        /// left join keeps events that have no conditions.
        /// </summary>
        public static string GetCVServiceSummaryData = $@"
                                                        select * from ""04-Application"".SELVIMEX.event_cv event 
                                                        left join(
                                                        select event_id,
                                                        MAX(case source_id when '{Convert.ToInt32(ReferenceType.External)}' then reference_name else '' end) external_defect,
                                                        MAX(case source_id when '{Convert.ToInt32(ReferenceType.Inlet)}' then reference_name else '' end) inlet_defects,
                                                        MAX(case source_id when '{Convert.ToInt32(ReferenceType.Outlet)}' then reference_name else '' end) outlet_defects,
                                                        MAX(case source_id when '{Convert.ToInt32(ReferenceType.General)}' then reference_name else '' end) general_defects,
                                                        MAX(case source_id when '{Convert.ToInt32(ReferenceType.CvQc)}' then reference_name else '' end) qc
                                                        from
                                                        (
                                                        select cl.event_id, source_id, LISTAGG(reference_name,'; ') within group(order by reference_name) as reference_name
                                                        from ""04-Application"".SELVIMEX.event_condition_list cl
                                                        left join ""04-Application"".ValvCentral.reference_master rm on cl.reference_key =rm.reference_id
                                                        WHERE part_id is null
                                                        group by cl.event_id, source_id
                                                        )
                                                        group by event_id
                                                        ) t on event.event_id = t.event_id
                                                        WHERE  event.uvid in ({{0}})
                                                        ";
        /// <summary>
        /// Same pivot as GetCVServiceSummaryData, but read from event_prv and with the qc column
        /// taken from the PrvQc source instead of CvQc; it is filtered on uvid.
        /// </summary>
        public static string GetPRVServiceSummaryData = $@"
                                                        select * from ""04-Application"".SELVIMEX.event_prv event 
                                                        left join(
                                                        select event_id,
                                                        MAX(case source_id when '{Convert.ToInt32(ReferenceType.External)}' then reference_name else '' end) external_defect,
                                                        MAX(case source_id when '{Convert.ToInt32(ReferenceType.Inlet)}' then reference_name else '' end) inlet_defects,
                                                        MAX(case source_id when '{Convert.ToInt32(ReferenceType.Outlet)}' then reference_name else '' end) outlet_defects,
                                                        MAX(case source_id when '{Convert.ToInt32(ReferenceType.General)}' then reference_name else '' end) general_defects,
                                                        MAX(case source_id when '{Convert.ToInt32(ReferenceType.PrvQc)}' then reference_name else '' end) qc
                                                        from
                                                        (
                                                        select cl.event_id, source_id, LISTAGG(reference_name,'; ') within group(order by reference_name) as reference_name
                                                        from ""04-Application"".SELVIMEX.event_condition_list cl
                                                        left join ""04-Application"".ValvCentral.reference_master rm on cl.reference_key =rm.reference_id
                                                        WHERE part_id is null
                                                        group by cl.event_id, source_id
                                                        )
                                                        group by event_id
                                                        ) t on event.event_id = t.event_id
                                                        WHERE  event.uvid in ({{0}})
                                                        ";

        /// <summary>
        /// Same CV summary as GetCVServiceSummaryData, except the final filter selects by
        /// event.event_id rather than by uvid, so {0} must hold event ids.
        /// </summary>
        public static string GetCVServiceSummaryDataByEventId = $@"
                                                        select * from ""04-Application"".SELVIMEX.event_cv event 
                                                        left join(
                                                        select event_id,
                                                        MAX(case source_id when '{Convert.ToInt32(ReferenceType.External)}' then reference_name else '' end) external_defect,
                                                        MAX(case source_id when '{Convert.ToInt32(ReferenceType.Inlet)}' then reference_name else '' end) inlet_defects,
                                                        MAX(case source_id when '{Convert.ToInt32(ReferenceType.Outlet)}' then reference_name else '' end) outlet_defects,
                                                        MAX(case source_id when '{Convert.ToInt32(ReferenceType.General)}' then reference_name else '' end) general_defects,
                                                        MAX(case source_id when '{Convert.ToInt32(ReferenceType.CvQc)}' then reference_name else '' end) qc
                                                        from
                                                        (
                                                        select cl.event_id, source_id, LISTAGG(reference_name,'; ') within group(order by reference_name) as reference_name
                                                        from ""04-Application"".SELVIMEX.event_condition_list cl
                                                        left join ""04-Application"".ValvCentral.reference_master rm on cl.reference_key =rm.reference_id
                                                        WHERE part_id is null
                                                        group by cl.event_id, source_id
                                                        )
                                                        group by event_id
                                                        ) t on event.event_id = t.event_id
                                                        WHERE event.event_id in ({{0}})
                                                        ";
        /// <summary>
        /// PRV counterpart of GetCVServiceSummaryDataByEventId: event_prv rows with the PrvQc
        /// source in qc, filtered by event_id.
        /// </summary>
        public static string GetPRVServiceSummaryDataByEventId = $@" select * from ""04-Application"".SELVIMEX.event_prv event 
                                                        left join(
                                                        select event_id,
                                                        MAX(case source_id when '{Convert.ToInt32(ReferenceType.External)}' then reference_name else '' end) external_defect,
                                                        MAX(case source_id when '{Convert.ToInt32(ReferenceType.Inlet)}' then reference_name else '' end) inlet_defects,
                                                        MAX(case source_id when '{Convert.ToInt32(ReferenceType.Outlet)}' then reference_name else '' end) outlet_defects,
                                                        MAX(case source_id when '{Convert.ToInt32(ReferenceType.General)}' then reference_name else '' end) general_defects,
                                                        MAX(case source_id when '{Convert.ToInt32(ReferenceType.PrvQc)}' then reference_name else '' end) qc
                                                        from
                                                        (
                                                        select cl.event_id, source_id, LISTAGG(reference_name,'; ') within group(order by reference_name) as reference_name
                                                        from ""04-Application"".SELVIMEX.event_condition_list cl
                                                        left join ""04-Application"".ValvCentral.reference_master rm on cl.reference_key =rm.reference_id
                                                        WHERE part_id is null
                                                        group by cl.event_id, source_id
                                                        )
                                                        group by event_id
                                                        ) t on event.event_id = t.event_id 
                                                        WHERE event.event_id in ({{0}})
                                                        ";

        /// <summary>
        /// Get Parts 
        /// </summary>
        public static string GetParts = $@"
                                        select * from ""04-Application"".SELVIMEX.event_part part
                                        left join 
                                        (
                                        select part_id,max(bom_defect)bom_defect,max(workPerformed)work_performed from(
                                        select part_id,source_id,
                                        case source_id
                                        WHEN '{Convert.ToInt32(ReferenceType.Defects)}' THEN LISTAGG(reference_name,'; ') 
                                        ELSE '' 
                                        END bom_defect,
                                        case source_id
                                        WHEN '{Convert.ToInt32(ReferenceType.WorkPerformed)}' THEN LISTAGG(reference_name,'; ') 
                                        ELSE '' 
                                        END workPerformed
                                        from ""04-Application"".SELVIMEX.event_condition_list cl
                                        left join ""04-Application"".ValvCentral.""reference_master"" rm on cl.reference_key =rm.reference_id
                                        WHERE part_id is not null
                                        group by part_id,source_id)
                                        group by part_id
                                        ) t on t.part_id =  part.event_part_id
                                        where event_id in ({{0}}) 
                                        order by part_sequence_number
                                        ";

        #endregion

        #region WP
        /// <summary>
        /// The {0} slot is already wrapped in single quotes, so one serial gives ('S1'). Several
        /// serials need "','" between them in the inserted text, for example S1','S2 gives
        /// ('S1','S2'). {1} is placed between the IN clause and ORDER BY, so it must be an empty
        /// string or a complete extra condition. Rows come back sorted by serial number, then item
        /// number.
        /// </summary>
        public static string GetBillOfMaterial = "select * from \"04-Application\".SELVIMEX.wp_data_test_2 where serial_number in ('{0}') {1} order by serial_number asc,item_number asc";
        #endregion

        /// <summary>
        /// get master list table 
        /// </summary>
        public static string GetReference_master = "select reference_id as key,reference_name as \"value\" from \"04-Application\".ValvCentral.reference_master ";



    }
}
