/*
 * Checks that the board's DTM information reports its name and a version built from the assembly's
 * major, minor and build numbers. It also checks a date taken from the assembly description after
 * the words "built on".
 */
using System;
using System.Reflection;
using Fdt.NI;
using Fdt.Xml.DTMInformationSchema;
using Jigfdt.Fdt100;
using Xunit;

namespace FdtNI.Tests
{
    public class CommunicationBoardTests
    {
        [Fact]
        public void TypeInformationCarriesTheAssemblyVersionAndBuildDate()
        {
            CommunicationBoard board = new CommunicationBoard();
            string description = typeof(CommunicationBoard).Assembly.GetCustomAttribute<AssemblyDescriptionAttribute>().Description;
            Version version = typeof(CommunicationBoard).Assembly.GetName().Version;

            FDT info = (FDT)CommonServices.Xml.XmlSettingsBase.CreateObject(((IDtmInformation)board).GetInformation(), typeof(FDT), null);

            // The expected date is everything after "built on " in the assembly description, so
            // the description must contain that phrase.
            Assert.Equal(description.Substring(description.IndexOf("built on") + "built on ".Length), info.DtmInfo.VersionInformation.date);
            Assert.Equal(string.Format("{0}.{1}.{2}", version.Major, version.Minor, version.Build), info.DtmInfo.VersionInformation.version);
            Assert.Equal("NI-FBUS Communication Board", info.DtmInfo.VersionInformation.name);
        }
    }
}
