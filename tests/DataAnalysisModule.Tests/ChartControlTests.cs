/*
 * Checks that the chart control shows loaded signature data, and that ViewDiagResult, used through
 * IDiagCtrl, imports a standard signature and stores it with calculated results.
 */
using System;
using System.Collections.Generic;
using SytaNix;
using SytaNix.Signature;
using Xunit;
using static DataAnalysisModule.Tests.SignatureDocuments;

namespace DataAnalysisModule.Tests
{
    public class ChartControlTests
    {
        [Fact]
        public void ChartControlShowsTheLoadedSignatures()
        {
            SignatureData data = new SignatureData
            {
                Type = "SIG-S",
                Data = StandardSignature(),
                CreateTime = new DateTime(2020, 1, 2),
                ManufacturerID = "101",
                DeviceTypeID = "0008",
                Tag = "TAG1",
                SerialNumber = "SN1",
            };
            // DiagCtrl is disposable, so each test disposes it.
            using (DiagCtrl control = new DiagCtrl(SignatureType.StandardSignatureTest))
            {
                control.LoadData(new List<SignatureData> { data });

                Assert.True(control.ContainsSignature);
            }
        }

        [Fact]
        public void ViewDiagResultImportsAndCalculatesTheDataOfAnSvi3()
        {
            using (ViewDiagResult view = new ViewDiagResult())
            {
                IDiagCtrl control = view;
                // Initialize sets the signature type and pressure unit before ImportData is
                // called.
                control.Initialize(SignatureType.StandardSignatureTest, EPressureUnitType.psi, true);

                control.ImportData("device", "101", "0008", StandardSignature());

                string data = Assert.Single(control.GetLoadData());
                // The calculated hiSpringRange in the stored document shows that the import also
                // ran the calculation.
                Assert.Equal(14f, Number(Element(Load(data), "//GeneralResults"), "hiSpringRange"), 2);
            }
        }
    }
}
