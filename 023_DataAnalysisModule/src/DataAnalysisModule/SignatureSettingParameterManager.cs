/*
 * Builds one fixed table of signature-test setting descriptors and runs two lookups against it:
 * the label to show for a raw setting name, and the text to show for a raw setting value. Each
 * descriptor is keyed by a signature source (AP, SVI3, FVP, SVIFF or SVI1K), a test type and a
 * setting name. Enum-typed descriptors also carry a map from raw value codes to display labels,
 * and String-typed ones show their value as given. The static constructor fills the table before
 * either lookup can run, and no other member writes to it. Both lookups scan in insertion order
 * and stop at the first descriptor whose key matches.
 */
using System;
using System.Collections.Generic;

namespace DataAnalysisModule
{
    /// <summary>
    /// The class has no instance state. Every member is static, so all callers share one table, and
    /// the table is built the first time any member of the class is touched.
    /// </summary>
    public static class SignatureSettingParameterManager
    {
        /// <summary>
        /// Flat list of every registered descriptor. Lookups search it in order, so an entry's
        /// position matters: when two entries share the same source, type and name, only the
        /// earlier one is ever returned. The readonly modifier fixes the reference, not the
        /// contents. The contents stay fixed only because no member except the static constructor
        /// adds to or removes from the list.
        /// </summary>
        private static readonly List<SignatureSettingParameter> ParameterList;

        /// <summary>
        /// The runtime runs this once, before the first call to either lookup, and guards that run
        /// so other threads wait for it; lookups therefore never see a half-filled list. If any
        /// statement here throws, the type becomes unusable, and every later access to the class
        /// throws TypeInitializationException instead of working from a partial table. The section
        /// comments group rows by source and test type for reading only. Lookups match on the full
        /// key, not on where a row sits in the constructor.
        /// </summary>
        static SignatureSettingParameterManager() 
        {
            ParameterList = new List<SignatureSettingParameter>();

            // One working variable is reused for every descriptor: each step builds a new object,
            // optionally fills its ValueList, then adds it to the list. The ValueList codes must
            // be filled before param is reassigned, because after that the earlier descriptor can
            // only be reached through the list.
            SignatureSettingParameter param;

            // 阶跃法
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.StepTest, hvOperator.ap_step_pattern, hvOperator.pattern, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.StepTest, hvOperator.ap_step_pattern, hvOperator.pattern, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            // String-typed rows like this one carry no value map.
            // GetSignatureSettingParameterDisplayValue hands their value back untouched, so
            // whatever text the caller supplies, such as a gauge number, is shown as it was
            // recorded.
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.StepTest, hvOperator.ap_step_target_pressure_gauge_number, hvOperator.target_pressure_gauge_number, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.StepTest, hvOperator.ap_step_target_tcg_number, hvOperator.target_tcg_number, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            // First Enum row of the AP step group. Its ValueList turns raw codes into labels: a
            // value equal to hvOperator.ap_true displays as the G1 connection label, and one equal
            // to hvOperator.ap_false as the G2 label. Any other value, for example an unexpected
            // code read from stored settings, is shown unchanged, because the display-value lookup
            // falls back to the raw text.
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.StepTest, hvOperator.ap_step_target_pressure_gauge_pressure_connection, hvOperator.target_pressure_gauge_pressure_connection, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_true, hvOperator.pressure_gauge_pressure_connection_G1);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.pressure_gauge_pressure_connection_G2);
            ParameterList.Add(param);
            // The settling-time standard is free text: any value, such as a number entered by a
            // user, is displayed without validation or unit conversion. The unit that belongs with
            // it is a separate row with its own name, so the caller has to look up and join the
            // two.
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.StepTest, hvOperator.ap_step_target_pressure_settling_time, hvOperator.target_pressure_settling_time_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.StepTest, hvOperator.ap_step_target_pressure_settling_time_standard_unit, hvOperator.target_pressure_settling_time_standard_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.StepTest, hvOperator.ap_step_target_pressure_settling_time_end_zone, hvOperator.target_pressure_settling_time_end_zone_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.StepTest, hvOperator.ap_step_target_pressure_settling_time_end_zone_unit, hvOperator.target_pressure_settling_time_end_zone_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.StepTest, hvOperator.ap_step_transition_pressure_default, hvOperator.transition_pressure_default_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            // Enabled/disabled switch for the AP source: here the ap_true code means enabled and
            // ap_false means disabled. Settling-time-check names are registered again under other
            // sources with different code pairings, so the caller must pass the record's real
            // source to get the right label.
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.StepTest, hvOperator.ap_step_target_pressure_settling_time_check, hvOperator.target_pressure_settling_time_check, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_true, hvOperator.enabled);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.disabled);
            ParameterList.Add(param);
            // These svi3-prefixed names are filed under the AP source, so they are found only when
            // the caller asks with SignatureSource.AP. A query under SVI3 uses the separate rows
            // in the SVI3 group. In this group the ap_ and svi3_ spellings of the settling-time
            // names lead to the same labels, so either spelling shows the same heading for AP step
            // tests.
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.StepTest, hvOperator.svi3_step_target_pressure_settling_time, hvOperator.target_pressure_settling_time_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.StepTest, hvOperator.svi3_step_target_pressure_settling_time_standard_unit, hvOperator.target_pressure_settling_time_standard_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.StepTest, hvOperator.svi3_step_target_pressure_settling_time_end_zone, hvOperator.target_pressure_settling_time_end_zone_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.StepTest, hvOperator.svi3_step_target_pressure_settling_time_end_zone_unit, hvOperator.target_pressure_settling_time_end_zone_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.StepTest, hvOperator.svi3_step_transition_pressure_default, hvOperator.transition_pressure_default_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            // 斜坡法
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.RampTest, hvOperator.ap_step_target_pressure_settling_time, hvOperator.ramp_noise_band_percentage, SignatureSettingParameter.ParameterTypeEnum.String);
            // The ramp group reuses setting names from the step group but gives them ramp
            // noise-band labels. Because the test type is part of the key,
            // ap_step_target_pressure_settling_time with AP and StepTest shows the settling-time
            // standard label, while the same name with AP and RampTest shows the noise-band
            // percentage label.
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.RampTest, hvOperator.ap_step_target_pressure_settling_time_standard_unit, hvOperator.ramp_noise_band, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.RampTest, hvOperator.ap_ramp_noise_band_start_percentage_standard_unit, hvOperator.ramp_noise_band_percentage_standard_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            // The start and end noise-band settings each have a value row and a unit row, and the
            // start and end rows share labels. Only the raw name tells start from end, so a screen
            // that lists both must keep them apart by name, not by label.
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.RampTest, hvOperator.ap_ramp_noise_band_end_percentage, hvOperator.ramp_noise_band_percentage, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.RampTest, hvOperator.ap_ramp_noise_band_end, hvOperator.ramp_noise_band, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.RampTest, hvOperator.ap_ramp_noise_band_end_percentage_standard_unit, hvOperator.ramp_noise_band_percentage_standard_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            // 标准签名
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.StandardSignatureTest, hvOperator.ap_standard_target_attenuation, hvOperator.target_attenuation, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.StandardSignatureTest, hvOperator.ap_standard_target_attenuation_unit, hvOperator.target_attenuation, SignatureSettingParameter.ParameterTypeEnum.String);          
            ParameterList.Add(param);
            // Three-way Enum: the ap_true, ap_false and ap_none codes show as attenuation-based,
            // duration-based and none. A code that appears in other maps, such as ap_open_loop, is
            // not listed here, so for this setting it would come back as raw text.
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.StandardSignatureTest, hvOperator.ap_step_attenuation_or_duration, hvOperator.attenuation_or_duration, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_true, hvOperator.displayed_or_calculated_from_attenuation);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.displayed_or_calculated_from_duration);
            param.ValueList.Add(hvOperator.ap_none, hvOperator.none);
            ParameterList.Add(param);
            // 扩展签名
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.ExtendSignatureTest, hvOperator.ap_step_target_pressure_settling_time, hvOperator.target_pressure_settling_time_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            // AP extended-signature rows mix ap_ and svi3_ names. Each key includes
            // ExtendSignatureTest, so these rows never answer StepTest or RampTest queries, even
            // where the name matches a row above.
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.ExtendSignatureTest, hvOperator.ap_step_target_pressure_settling_time_standard_unit, hvOperator.target_pressure_settling_time_standard_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.ExtendSignatureTest, hvOperator.ap_extend_target_attenuation, hvOperator.target_attenuation_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.ExtendSignatureTest, hvOperator.ap_standard_target_attenuation, hvOperator.target_attenuation, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.ExtendSignatureTest, hvOperator.svi3_step_target_pressure_settling_time, hvOperator.target_pressure_settling_time_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.ExtendSignatureTest, hvOperator.svi3_step_target_pressure_settling_time_standard_unit, hvOperator.target_pressure_settling_time_standard_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.AP, SignatureType.ExtendSignatureTest, hvOperator.ap_extend_target_attenuation_unit, hvOperator.target_attenuation, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            // swirs阶跃法
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.StepTest, hvOperator.svi3_step_apc_mode, hvOperator.apc_mode, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.position_closed_loop);
            param.ValueList.Add(hvOperator.ap_none, hvOperator.pressure_closed_loop);
            param.ValueList.Add(hvOperator.ap_open_loop, hvOperator.manual_aoc_position);
            param.ValueList.Add(hvOperator.ap_manual_apc_position, hvOperator.remote_aoc_position);
            ParameterList.Add(param);
            // This row is Enum-typed but has no value codes, so its ValueList stays empty. For
            // this setting the display-value lookup never finds the key and returns the caller's
            // value unchanged, just as it would for a String row.
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.StepTest, hvOperator.svi3_step_controller_mode_command, hvOperator.apc_mode, SignatureSettingParameter.ParameterTypeEnum.Enum);
            ParameterList.Add(param);
            // The name matches the AP settling-time-check row, but the codes differ: under SVI3
            // ap_false shows enabled and ap_none shows disabled, while under AP ap_false shows
            // disabled. For example, value ap_false gives enabled with SVI3 and disabled with AP.
            // Passing the wrong source for a record would flip the label or leave the code
            // untranslated.
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.StepTest, hvOperator.ap_step_target_pressure_settling_time_check, hvOperator.target_pressure_settling_time_check, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.enabled);
            param.ValueList.Add(hvOperator.ap_none, hvOperator.disabled);
            ParameterList.Add(param);
            // Control source has two codes, ap_false for the remote label and ap_none for local.
            // The SVIFF and SVI1K groups repeat this mapping row for row, so the three sources
            // display it the same way.
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.StepTest, hvOperator.svi3_step_control_source, hvOperator.control_source, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.remote_tio);
            param.ValueList.Add(hvOperator.ap_none, hvOperator.local);
            ParameterList.Add(param);
            // Here the name and the label are the same member,
            // target_pressure_settling_time_check, while the codes give a valve state: ap_false
            // shows idle, ap_none open and ap_open_loop close. Names are compared ordinally and
            // case-sensitively, so only a caller passing exactly that string reaches this row.
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.StepTest, hvOperator.target_pressure_settling_time_check, hvOperator.target_pressure_settling_time_check, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.idle);
            param.ValueList.Add(hvOperator.ap_none, hvOperator.open);
            param.ValueList.Add(hvOperator.ap_open_loop, hvOperator.close);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.StepTest, hvOperator.svi3_step_target_pressure_settling_time_end_zone_unit, hvOperator.target_pressure_settling_time_end_zone_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);            
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.StepTest, hvOperator.svi3_step_target_pressure_settling_time, hvOperator.target_pressure_settling_time_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.StepTest, hvOperator.svi3_step_target_pressure_settling_time_standard_unit, hvOperator.target_pressure_settling_time_standard_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            // SVI3 TCG pressure-connection rows are String-typed, unlike the Enum gauge-connection
            // row in the AP group. A connection value recorded for SVI3 is therefore shown as raw
            // text and never translated into a G1 or G2 label.
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.StepTest, hvOperator.svi3_step_target_tcg_pressure_connection, hvOperator.target_tcg_pressure_connection, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);            
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.StepTest, hvOperator.svi3_step_exhaust_tcg_number, hvOperator.exhaust_tcg_number, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);            
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.StepTest, hvOperator.svi3_step_transition_pressure_default, hvOperator.transition_pressure_default_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.StepTest, hvOperator.svi3_step_exhaust_tcg_pressure_connection, hvOperator.exhaust_tcg_pressure_connection, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);            
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.StepTest, hvOperator.svi3_step_transition_pressure_default_standard_unit, hvOperator.transition_pressure_default_standard_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);            
            // swirs斜坡法
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.RampTest, hvOperator.svi3_step_target_pressure_settling_time_end_zone_unit, hvOperator.target_pressure_settling_time_end_zone_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.RampTest, hvOperator.svi3_step_target_pressure_settling_time, hvOperator.target_pressure_settling_time_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.RampTest, hvOperator.svi3_step_target_tcg_pressure_connection, hvOperator.target_tcg_pressure_connection, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);     
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.RampTest, hvOperator.svi3_ramp_noise_band_start, hvOperator.ramp_noise_band_start, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            // swirs标准签名
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.StandardSignatureTest, hvOperator.ap_standard_target_attenuation, hvOperator.target_attenuation, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.StandardSignatureTest, hvOperator.ap_standard_target_attenuation_unit, hvOperator.target_attenuation, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);            
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.StandardSignatureTest, hvOperator.ap_step_attenuation_or_duration, hvOperator.attenuation_or_duration, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_true, hvOperator.displayed_or_calculated_from_attenuation);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.displayed_or_calculated_from_duration);
            param.ValueList.Add(hvOperator.ap_none, hvOperator.none);
            ParameterList.Add(param);
            // swirs扩展签名
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.ExtendSignatureTest, hvOperator.ap_step_target_pressure_settling_time, hvOperator.target_pressure_settling_time_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.ExtendSignatureTest, hvOperator.ap_step_target_pressure_settling_time_standard_unit, hvOperator.target_pressure_settling_time_standard_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.ExtendSignatureTest, hvOperator.ap_extend_target_attenuation, hvOperator.target_attenuation_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.ExtendSignatureTest, hvOperator.ap_standard_target_attenuation, hvOperator.target_attenuation, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.ExtendSignatureTest, hvOperator.svi3_step_target_pressure_settling_time, hvOperator.target_pressure_settling_time_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.ExtendSignatureTest, hvOperator.svi3_step_target_pressure_settling_time_standard_unit, hvOperator.target_pressure_settling_time_standard_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.ExtendSignatureTest, hvOperator.ap_extend_target_attenuation_unit, hvOperator.target_attenuation, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            // 标准单阀签名以单阀的形式显示
            param = new SignatureSettingParameter(SignatureSource.FVP, SignatureType.StepTest, hvOperator.ap_step_target_pressure_settling_time, hvOperator.vat_step_actuation_time, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.FVP, SignatureType.StepTest, hvOperator.ap_step_target_pressure_settling_time_standard_unit, hvOperator.vat_step_valve_downstream_connection, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.FVP, SignatureType.StepTest, hvOperator.ap_step_transition_pressure_default, hvOperator.transition_pressure_default_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.FVP, SignatureType.StepTest, hvOperator.ap_step_target_pressure_settling_time_end_zone_unit, hvOperator.vat_step_transition_pressure_actuation_time, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            // Pump downstream pressure and its unit are two String rows, so the number and its
            // unit reach the display separately and unchanged. The noise-band start rows below
            // follow the same value-then-unit pattern.
            param = new SignatureSettingParameter(SignatureSource.FVP, SignatureType.StepTest, hvOperator.svi3_step_pump_downstream_pressure, hvOperator.vat_step_pump_downstream_pressure, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.FVP, SignatureType.StepTest, hvOperator.svi3_step_pump_downstream_pressure_unit, hvOperator.vat_step_pump_downstream_pressure_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.FVP, SignatureType.StepTest, hvOperator.svi3_step_noise_band_start, hvOperator.vat_ramp_noise_band_start, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.FVP, SignatureType.StepTest, hvOperator.svi3_step_noise_band_start_unit, hvOperator.vat_ramp_noise_band_start_percentage_standard_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            // These rows sit among the FVP step rows but are registered with RampTest, so they
            // answer only FVP ramp queries. Where a row is placed in the constructor has no effect
            // on which queries it matches.
            param = new SignatureSettingParameter(SignatureSource.FVP, SignatureType.RampTest, hvOperator.svi3_pfc_test_ramp_pump_downstream_pressure, hvOperator.vat_pfc_test_ramp_pump_downstream_pressure, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.FVP, SignatureType.RampTest, hvOperator.svi3_pfc_test_ramp_pump_downstream_pressure_unit, hvOperator.vat_pfc_test_ramp_pump_downstream_pressure_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.FVP, SignatureType.RampTest, hvOperator.svi3_pfc_test_ramp_time, hvOperator.vat_pfc_test_ramp_time, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.FVP, SignatureType.RampTest, hvOperator.svi3_pfc_test_ramp_time_unit, hvOperator.vat_pfc_test_ramp_time_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.FVP, SignatureType.RampTest, hvOperator.svi3_pfc_test_pressure_setpoint, hvOperator.vat_pfc_test_pressure_setpoint, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            // These four rows switch to the SVI3 source with the PFCTest type, and they are the
            // only PFCTest rows in the table. A PFCTest query for any other source finds nothing,
            // so it gets an empty display name and its raw value.
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.PFCTest, hvOperator.svi3_step_target_pressure_settling_time_end_zone_unit, hvOperator.target_pressure_settling_time_end_zone_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);            
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.PFCTest, hvOperator.svi3_pfc_test_pressure_setpoint_unit, hvOperator.target_pressure_settling_time_standard, SignatureSettingParameter.ParameterTypeEnum.String);   
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.PFCTest, hvOperator.svi3_pfc_test_collection_duration, hvOperator.target_tcg_pressure_connection, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI3, SignatureType.PFCTest, hvOperator.svi3_ramp_noise_band_start, hvOperator.ramp_noise_band_start, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            // 标准单阀签名
            param = new SignatureSettingParameter(SignatureSource.FVP, SignatureType.StandardSignatureTest, hvOperator.svi3_standard_target_attenuation, hvOperator.vat_standard_target_attenuation, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.FVP, SignatureType.StandardSignatureTest, hvOperator.svi3_standard_target_attenuation_unit, hvOperator.vat_standard_target_attenuation_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.FVP, SignatureType.StandardSignatureTest, hvOperator.svi3_step_attenuation_or_duration, hvOperator.vat_step_attenuation_or_duration, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            // 扩展单阀签名以单阀的形式显示
            param = new SignatureSettingParameter(SignatureSource.FVP, SignatureType.ExtendSignatureTest, hvOperator.svi3_extend_actuation_time, hvOperator.vat_extend_actuation_time, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.FVP, SignatureType.ExtendSignatureTest, hvOperator.svi3_extend_valve_downstream_connection, hvOperator.vat_extend_valve_downstream_connection, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.FVP, SignatureType.ExtendSignatureTest, hvOperator.svi3_standard_target_attenuation, hvOperator.vat_standard_target_attenuation, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.FVP, SignatureType.ExtendSignatureTest, hvOperator.svi3_standard_target_attenuation_unit, hvOperator.vat_standard_target_attenuation_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.FVP, SignatureType.ExtendSignatureTest, hvOperator.svi3_step_attenuation_or_duration, hvOperator.vat_step_attenuation_or_duration, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.FVP, SignatureType.ExtendSignatureTest, hvOperator.ap_step_target_pressure_settling_time_end_zone_unit, hvOperator.vat_step_transition_pressure_actuation_time, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            // fsvi阶跃法
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.StepTest, hvOperator.svi3_step_apc_mode, hvOperator.apc_mode, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.position_closed_loop);
            param.ValueList.Add(hvOperator.ap_none, hvOperator.pressure_closed_loop);
            param.ValueList.Add(hvOperator.ap_open_loop, hvOperator.manual_aoc_position);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.StepTest, hvOperator.ap_step_target_pressure_settling_time_check, hvOperator.target_pressure_settling_time_check, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.enabled);
            param.ValueList.Add(hvOperator.ap_none, hvOperator.disabled);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.StepTest, hvOperator.svi3_step_control_source, hvOperator.control_source, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.remote_tio);
            param.ValueList.Add(hvOperator.ap_none, hvOperator.local);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.StepTest, hvOperator.target_pressure_settling_time_check, hvOperator.target_pressure_settling_time_check, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.idle);
            param.ValueList.Add(hvOperator.ap_none, hvOperator.open);
            param.ValueList.Add(hvOperator.ap_open_loop, hvOperator.close);
            ParameterList.Add(param);
            // Four-code Enum for the pressure setpoint, repeated for the SVIFF step, ramp and
            // extended types. Worked trace: GetSignatureSettingParameterDisplayValue(SVIFF,
            // StepTest, svi3_step_aoc_pressure_setpoint, value equal to ap_all) matches this row,
            // sees Enum, finds the key and returns the setpoint_none label. A value equal to
            // ap_none returns the all label.
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.StepTest, hvOperator.svi3_step_aoc_pressure_setpoint, hvOperator.aoc_pressure_setpoint, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_true, hvOperator.usp);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.dsp);
            param.ValueList.Add(hvOperator.ap_none, hvOperator.all);
            param.ValueList.Add(hvOperator.ap_all, hvOperator.setpoint_none);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.StepTest, hvOperator.svi3_step_supply_source, hvOperator.supply_source, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.StepTest, hvOperator.svi3_step_target_pressure_settling_time, hvOperator.target_pressure_settling_time_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.StepTest, hvOperator.svi3_step_target_tcg_pressure_connection, hvOperator.target_tcg_pressure_connection, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.StepTest, hvOperator.svi3_step_exhaust_tcg_number, hvOperator.exhaust_tcg_number, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.StepTest, hvOperator.svi3_step_transition_pressure_default, hvOperator.transition_pressure_default_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.StepTest, hvOperator.svi3_step_exhaust_tcg_pressure_connection, hvOperator.exhaust_tcg_pressure_connection, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.StepTest, hvOperator.svi3_step_transition_pressure_default_standard_unit, hvOperator.transition_pressure_default_standard_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            // The SVIFF step group ends with the AP-prefixed settling-time names. Lookups compare
            // the name string exactly, so a record may carry either the svi3_ or the ap_ spelling,
            // and each spelling only resolves if it has a row under SVIFF and StepTest.
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.StepTest, hvOperator.ap_step_target_pressure_settling_time, hvOperator.target_pressure_settling_time_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.StepTest, hvOperator.ap_step_target_pressure_settling_time_standard_unit, hvOperator.target_tcg_pressure_connection, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);     
            // fsvi 斜坡法
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.RampTest, hvOperator.svi3_step_target_percentage_conductance_duration_standard_unit, hvOperator.target_percentage_conductance_duration_standard_unit, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.seconds);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.RampTest, hvOperator.ap_step_target_pressure_settling_time_check, hvOperator.target_pressure_settling_time_check, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.enabled);
            param.ValueList.Add(hvOperator.ap_none, hvOperator.disabled);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.RampTest, hvOperator.svi3_step_aoc_pressure_setpoint, hvOperator.aoc_pressure_setpoint, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_true, hvOperator.usp);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.dsp);
            param.ValueList.Add(hvOperator.ap_none, hvOperator.all);
            param.ValueList.Add(hvOperator.ap_all, hvOperator.setpoint_none);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.RampTest, hvOperator.svi3_step_supply_source, hvOperator.supply_source, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.RampTest, hvOperator.svi3_step_target_pressure_settling_time, hvOperator.target_pressure_settling_time_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.RampTest, hvOperator.svi3_step_target_tcg_pressure_connection, hvOperator.target_tcg_pressure_connection, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);  
            // Initial and final percentage conductance are String rows and pass through as
            // recorded. They appear again under ExtendSignatureTest because SVIFF extended queries
            // cannot reach ramp rows.
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.RampTest, hvOperator.svi3_ramp_target_initial_percentage_conductance, hvOperator.ramp_target_initial_percentage_conductance, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.RampTest, hvOperator.svi3_ramp_target_final_percentage_conductance, hvOperator.ramp_target_final_percentage_conductance, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.RampTest, hvOperator.ap_step_target_pressure_settling_time, hvOperator.target_pressure_settling_time_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.RampTest, hvOperator.ap_step_target_pressure_settling_time_standard_unit, hvOperator.target_tcg_pressure_connection, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            // fsvi 扩展签名
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.ExtendSignatureTest, hvOperator.svi3_extend_actuation_mode, hvOperator.actuation_mode, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_true, hvOperator.closed);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.opened);
            ParameterList.Add(param);
            // The enabled/disabled pairing here is the reverse of the AP group: ap_false shows
            // enabled and ap_true shows disabled. For example, ap_true with SVIFF and
            // ExtendSignatureTest gives disabled, while ap_true on the AP step row for the
            // ap_step_ settling-time-check name gives enabled.
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.ExtendSignatureTest, hvOperator.target_pressure_settling_time_check, hvOperator.target_pressure_settling_time_check, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.enabled);
            param.ValueList.Add(hvOperator.ap_true, hvOperator.disabled);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.ExtendSignatureTest, hvOperator.svi3_step_aoc_pressure_setpoint, hvOperator.aoc_pressure_setpoint, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_true, hvOperator.usp);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.dsp);
            param.ValueList.Add(hvOperator.ap_none, hvOperator.all);
            param.ValueList.Add(hvOperator.ap_all, hvOperator.setpoint_none);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.ExtendSignatureTest, hvOperator.svi3_step_supply_source, hvOperator.supply_source, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.ExtendSignatureTest, hvOperator.svi3_step_target_pressure_settling_time, hvOperator.target_pressure_settling_time_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.ExtendSignatureTest, hvOperator.svi3_step_target_tcg_pressure_connection, hvOperator.target_tcg_pressure_connection, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.ExtendSignatureTest, hvOperator.svi3_ramp_target_initial_percentage_conductance, hvOperator.ramp_target_initial_percentage_conductance, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.ExtendSignatureTest, hvOperator.svi3_ramp_target_final_percentage_conductance, hvOperator.ramp_target_final_percentage_conductance, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.ExtendSignatureTest, hvOperator.ap_step_target_pressure_settling_time, hvOperator.target_pressure_settling_time_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVIFF, SignatureType.ExtendSignatureTest, hvOperator.ap_step_target_pressure_settling_time_standard_unit, hvOperator.target_tcg_pressure_connection, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);            
            // fssvi1k 阶跃法
            param = new SignatureSettingParameter(SignatureSource.SVI1K, SignatureType.StepTest, hvOperator.svi3_step_apc_mode, hvOperator.apc_mode, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.position_closed_loop);
            param.ValueList.Add(hvOperator.ap_none, hvOperator.pressure_closed_loop);
            param.ValueList.Add(hvOperator.ap_open_loop, hvOperator.manual_aoc_position);
            ParameterList.Add(param);
            // Like the SVI3 controller-mode-command row, this Enum row has no codes, so its values
            // are shown exactly as passed in.
            param = new SignatureSettingParameter(SignatureSource.SVI1K, SignatureType.StepTest, hvOperator.svi3_step_controller_mode_command, hvOperator.apc_mode, SignatureSettingParameter.ParameterTypeEnum.Enum);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI1K, SignatureType.StepTest, hvOperator.ap_step_target_pressure_settling_time_check, hvOperator.target_pressure_settling_time_check, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.enabled);
            param.ValueList.Add(hvOperator.ap_none, hvOperator.disabled);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI1K, SignatureType.StepTest, hvOperator.svi3_step_control_source, hvOperator.control_source, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.remote_tio);
            param.ValueList.Add(hvOperator.ap_none, hvOperator.local);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI1K, SignatureType.StepTest, hvOperator.target_pressure_settling_time_check, hvOperator.target_pressure_settling_time_check, SignatureSettingParameter.ParameterTypeEnum.Enum);
            param.ValueList.Add(hvOperator.ap_false, hvOperator.idle);
            param.ValueList.Add(hvOperator.ap_none, hvOperator.open);
            param.ValueList.Add(hvOperator.ap_open_loop, hvOperator.close);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI1K, SignatureType.StepTest, hvOperator.svi3_step_target_pressure_settling_time_end_zone_unit, hvOperator.target_pressure_settling_time_end_zone_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI1K, SignatureType.StepTest, hvOperator.svi3_step_target_pressure_settling_time, hvOperator.target_pressure_settling_time_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI1K, SignatureType.StepTest, hvOperator.svi3_step_target_pressure_settling_time_standard_unit, hvOperator.target_pressure_settling_time_standard_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI1K, SignatureType.StepTest, hvOperator.svi3_step_target_tcg_pressure_connection, hvOperator.target_tcg_pressure_connection, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI1K, SignatureType.StepTest, hvOperator.svi3_step_exhaust_tcg_number, hvOperator.exhaust_tcg_number, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI1K, SignatureType.StepTest, hvOperator.svi3_step_transition_pressure_default, hvOperator.transition_pressure_default_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI1K, SignatureType.StepTest, hvOperator.svi3_step_exhaust_tcg_pressure_connection, hvOperator.exhaust_tcg_pressure_connection, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI1K, SignatureType.StepTest, hvOperator.svi3_step_transition_pressure_default_standard_unit, hvOperator.transition_pressure_default_standard_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            // fssvi1k  斜坡法
            param = new SignatureSettingParameter(SignatureSource.SVI1K, SignatureType.RampTest, hvOperator.svi3_step_target_pressure_settling_time_end_zone_unit, hvOperator.target_pressure_settling_time_end_zone_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI1K, SignatureType.RampTest, hvOperator.svi3_step_target_pressure_settling_time, hvOperator.target_pressure_settling_time_standard, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI1K, SignatureType.RampTest, hvOperator.svi3_step_target_pressure_settling_time_standard_unit, hvOperator.target_pressure_settling_time_standard_unit, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI1K, SignatureType.RampTest, hvOperator.svi3_step_target_tcg_pressure_connection, hvOperator.target_tcg_pressure_connection, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
            param = new SignatureSettingParameter(SignatureSource.SVI1K, SignatureType.RampTest, hvOperator.svi3_ramp_noise_band_start, hvOperator.ramp_noise_band_start, SignatureSettingParameter.ParameterTypeEnum.String);
            ParameterList.Add(param);
        }

        /// <summary>
        /// Maps a raw setting name to the label to show for one source and test type. All three
        /// parts must match. The string comparison with == is ordinal and case-sensitive, so a
        /// difference in case or a trailing space is a miss. A null name matches only a row whose
        /// Name is null. Example: (AP, StepTest, ap_step_target_pressure_settling_time) returns the
        /// target_pressure_settling_time_standard text, and (FVP, StepTest, the same name) returns
        /// the vat_step_actuation_time text.
        /// </summary>
        public static string GetSignatureSettingParameterDisplayName(SignatureSource source, SignatureType type, string name)
        {
            // Scans the list in insertion order, so the cost grows with the table. The first match
            // ends the search, and later rows with an identical key are never consulted.
            foreach (SignatureSettingParameter settingParameter in ParameterList)
            {
                if (
                    settingParameter.Source == source && 
                    settingParameter.Type == type && 
                    settingParameter.Name == name
                    )
                {
                    return settingParameter.DisplayName;
                }
            }
            // When no row matches, the method returns string.Empty, not null or the raw name. A
            // caller that wants to fall back to the raw name must test for an empty result itself.
            return string.Empty;
        }

        /// <summary>
        /// Turns a raw setting value into display text, using the same three-part match as the name
        /// lookup. String rows never change the text. Enum rows change it only when the value is
        /// one of their listed codes. In every other case the caller's value is returned as it came
        /// in, including when no row matches at all.
        /// </summary>
        public static string GetSignatureSettingParameterDisplayValue(SignatureSource source, SignatureType type, string name, string value)
        {
            foreach (SignatureSettingParameter settingParameter in ParameterList)
            {
                if (settingParameter.Source == source &&
                    settingParameter.Type == type &&
                    settingParameter.Name == name)
                {
                    // String rows return at once: the value, even if null or empty, comes back
                    // untouched and ValueList is never examined.
                    if (settingParameter.ParameterType == SignatureSettingParameter.ParameterTypeEnum.String)
                    {
                        return value;
                    }
                    else if (settingParameter.ParameterType == SignatureSettingParameter.ParameterTypeEnum.Enum)
                    {
                        // Enum rows translate only listed codes. With a value equal to ap_true on
                        // the AP pressure-gauge connection row, ContainsKey succeeds and the G1
                        // label is returned. Any unlisted text takes the else branch and comes
                        // back raw.
                        if (settingParameter.ValueList.ContainsKey(value))
                        {
                            return settingParameter.ValueList[value];
                        }
                        else
                        {
                            return value;
                        }
                    }
                }
            }
            // Reached when no row matches the key, or when every matching row has a ParameterType
            // other than String or Enum. Such a row takes neither branch, so the scan moves on to
            // later rows. Either way, the raw value is what gets shown.
            return value;
        }
    }
}
