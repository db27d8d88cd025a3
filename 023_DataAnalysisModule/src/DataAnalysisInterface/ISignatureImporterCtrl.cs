/*
 * Declares the contract for turning signature input into SignatureData lists, whether from a file
 * path or from a file name plus its content, and for then processing those lists or assigning
 * positioner and valve details to them.
 */
using System.Collections.Generic;
using SytaNix.Signature;

namespace DataAnalysisInterface
{
    public interface ISignatureImporterCtrl
    {
        List<SignatureData> ImportSignatureFrom(string signatureDataFile);
        List<SignatureData> ImportSignatureFrom(string signatureDataFileName, string signatureContent);
        /// <summary>
        /// Here the load type is passed as a free-form string, unlike the LoadSignatureType enum
        /// used by the diagnostics control.
        /// </summary>
        List<SignatureData> ImportSignatureFrom(string signatureDataFileName, string signatureContent, string loadType);

        void CalculationResult(List<SignatureData> signatureList);

        /// <summary>
        /// Sets the positioner and valve information of the signatures directly.
        /// </summary>
        void AssignPositionerAndValveInformation(List<SignatureData> signatureList, string manufacturerId, string deviceTypeId, string serialNumber);
    }
}
