/*
 * Declares one operation that takes a list of signature data for result calculation.
 */
using System.Collections.Generic;
using SytaNix.Signature;

namespace DataAnalysisInterface
{
    public interface ISignatureCalculator
    {
        void CalculationResult(List<SignatureData> signatureList);
    }
}
