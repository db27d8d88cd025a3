/*
 * Reads a fixed-width text record and turns fixed column ranges of it into attributes on a new
 * settings element. Which columns are read depends on the device type, the signature type and, for
 * one signature type, a controller evaluation method taken from the record itself. Only
 * ExtractSignatureSettings is overridden; the rest of the import comes from
 * SVI2APSignatureImporter. The constructor assigns an SVI3SignatureCalculator as Calculator, which
 * handles the results. Three shared columns pass through GetHartPressureUnit and Revert, which are
 * not defined in this class.
 */
using System.Xml;

namespace DataAnalysisModule
{
    public class SVI3SignatureImporter : SVI2APSignatureImporter
    {
        public SVI3SignatureImporter()
        {
            // Assigning Calculator here means results of records imported through this type are
            // computed by SVI3SignatureCalculator.
            Calculator = new SVI3SignatureCalculator();
        }

        protected override XmlElement ExtractSignatureSettings(XmlDocument doc, string content, string signatureType, string deviceType)
        {
            // The element is created before the device check, so an unsupported device type still
            // yields an element, but one without attributes.
            XmlElement node = doc.CreateElement(hv.ij.Gd());

            if (deviceType != hv.ij.hO())
            {
                // SVF 3 does not support other device types
                return node;
            }

            // Offsets are absolute character positions in content, so a record too short for any
            // read makes Substring throw ArgumentOutOfRangeException. For example, this read takes
            // the 9 characters at 26 to 34. Each value is trimmed so that padding spaces are not
            // stored.
            node.SetAttribute(hv.ij.m(), content.Substring(26, 9).Trim());
            node.SetAttribute(hv.ij.Eu(), content.Substring(45, 10).Trim());
            node.SetAttribute(hv.ij.EN(), GetHartPressureUnit(content.Substring(55, 10).Trim()));
            node.SetAttribute(hv.ij.Ev(), Revert(content.Substring(65, 10).Trim()));
            if (signatureType == hv.ij.CT())
            {
                // The method read from columns 125 to 134 decides which further columns count. An
                // unrecognised method leaves only this attribute plus the four shared ones.
                string controllerEvaluationMethod = content.Substring(125, 10).Trim();
                node.SetAttribute(hv.ij.FZ(), controllerEvaluationMethod);
                if (controllerEvaluationMethod == hv.ij.Fd())
                {
                    node.SetAttribute(hv.ij.Fz(), content.Substring(105, 10).Trim());
                    node.SetAttribute(hv.ij.fC(), content.Substring(95, 10).Trim());
                    node.SetAttribute(hv.ij.fi(), content.Substring(155, 10).Trim());
                    node.SetAttribute(hv.ij.fj(), content.Substring(145, 10).Trim());
                    node.SetAttribute(hv.ij.fl(), content.Substring(165, 10).Trim());
                    node.SetAttribute(hv.ij.fN(), content.Substring(175, 8).Trim());
                }
                else if (controllerEvaluationMethod == hv.ij.Dg() || controllerEvaluationMethod == hv.ij.Fc())
                {
                    node.SetAttribute(hv.ij.Fz(), content.Substring(105, 10).Trim());
                    node.SetAttribute(hv.ij.fC(), content.Substring(95, 10).Trim());
                    node.SetAttribute(hv.ij.fI(), content.Substring(135, 10).Trim());
                    node.SetAttribute(hv.ij.ea(), content.Substring(75, 10).Trim());
                    node.SetAttribute(hv.ij.eM(), content.Substring(85, 10).Trim());
                    // Both methods share the five columns above; only the Fc() method adds the
                    // column at 115 to 124.
                    if (controllerEvaluationMethod == hv.ij.Fc())
                    {
                        node.SetAttribute(hv.ij.fF(), content.Substring(115, 10).Trim());
                    }
                }
            }
            else if (signatureType == hv.ij.Ct())
            {
                node.SetAttribute(hv.ij.ea(), content.Substring(75, 10).Trim());
                node.SetAttribute(hv.ij.eM(), content.Substring(85, 10).Trim());
                node.SetAttribute(hv.ij.Fz(), content.Substring(95, 10).Trim());
                // This field is 8 characters wide (105 to 112), narrower than the 10-wide fields
                // before it.
                node.SetAttribute(hv.ij.Fs(), content.Substring(105, 8).Trim());
            }
            else if (signatureType == hv.ij.CU())
            {
                node.SetAttribute(hv.ij.eG(), content.Substring(75, 10).Trim());
                node.SetAttribute(hv.ij.ef(), content.Substring(85, 10).Trim());
                node.SetAttribute(hv.ij.Fz(), content.Substring(95, 10).Trim());
                node.SetAttribute(hv.ij.Fs(), content.Substring(105, 8).Trim());

                // Columns 115 to 122 are only compared, and the raw text is not stored, so fV
                // always holds one of the two fixed values.
                if (hv.ij.Dc() == content.Substring(115, 8).Trim())
                {
                    node.SetAttribute(hv.ij.fV(), hv.ij.hu());
                }
                else
                {
                    node.SetAttribute(hv.ij.fV(), hv.ij.hV());
                }
            }
            else if (signatureType == hv.ij.Cu())
            {
                node.SetAttribute(hv.ij.Eo(), content.Substring(75, 10).Trim());
                node.SetAttribute(hv.ij.Ep(), content.Substring(85, 8).Trim());
                // Columns 42 to 44 decide how columns 35 to 44 are read. If they hold any
                // non-space text, the 7 characters at 35 to 41 go to FT; otherwise all ten go to
                // Fs.
                if (content.Substring(42, 3).Trim().Length > 0)
                {
                    node.SetAttribute(hv.ij.FT(), content.Substring(35, 7).Trim());
                }
                else
                {
                    node.SetAttribute(hv.ij.Fs(), content.Substring(35, 10).Trim());
                }
            }
            else
            {
                // Any other signature type still gets Fs from columns 35 to 44.
                node.SetAttribute(hv.ij.Fs(), content.Substring(35, 10).Trim());
            }

            return node;
        }
    }
}
