/*
 * Gathers the DTM's executable function IDs, 5 to 10 and 99, each tagged with
 * ExecutableFunctionId, together with a network data ID and two group ID strings.
 */
using System;
using SydaRio.DtmManager.Gui;

namespace Solreria.LordaRia.Dtm.Shared
{

    [ExecutableFunctionIdConstants]
    public class Constants
    {
        [ExecutableFunctionId]
        public const Int32 ConfigurationUiFunctionId = 5;

        [ExecutableFunctionId]
        public const Int32 NetworkSettingsUIFunctionId = 6;

        [ExecutableFunctionId]
        public const Int32 AdvancedSettingsUIFunctionId = 7;

        [ExecutableFunctionId]
        public const Int32 LiveScanningUIFunctionId = 8;

        [ExecutableFunctionId]
        public const Int32 CommunicationLogUIFunctionId = 9;

        [ExecutableFunctionId]
        public const Int32 AboutFunctionId = 10;

        [ExecutableFunctionId]
        public const Int32 BlockFunctionId = 99;

        /// <summary>
        /// NetworkDataId carries no ExecutableFunctionId attribute, so it stays out of the tagged
        /// set; its value 1 overlaps no function ID.
        /// </summary>
        public const Int32 NetworkDataId = 1;

        public static readonly String Group1Id = "ECDEA55D-4ECB-4BA5-9B80-58D983FA295D";
        public static readonly String Group2Id = "81796150-E2D7-4E06-A7E5-E6445906E539";
    }
}
