/*
 * Holds test settings as string attributes and builds a settings string from a Test. GetCondition
 * serializes the test with XmlUtil, loads the XML into a document and passes it to an extractor.
 * Several pairs of attributes differ only in letter case, such as SpeedLevel and speedLevel, or
 * StepTime and stepTime. XML attribute names are case-sensitive, so each member of a pair is a
 * separate attribute, bound to its own property. Values stay strings, so no parsing or range check
 * happens here.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace DorsaRel
{
	public class SignatureSettings
	{
		public delegate String DelTranslateValueString(String value);

		/// <summary>
		/// Returns whatever the extractor makes from the serialized test, and the settings held by
		/// this instance play no part.
		/// </summary>
		public string GetCondition(Test test)
		{
			var xmlCondition = XmlUtil.ToXmlString(test);

			// With no resolver, loading does not fetch external DTDs or entities that the XML
			// refers to.
			var xmlDocCondition = new XmlDocument { XmlResolver = null };
			xmlDocCondition.LoadXml(xmlCondition);
			return DataAnalysisModule.SignatureInformationExtractUtil.ExtractParameterSettingsString(xmlDocCondition);
		}

		[XmlAttribute("speedLevel")]
		public string SpeedLevel
		{
			get;
			set;
		}

		[XmlAttribute("speed")]
		public string Speed
		{
			get;
			set;
		}

		[XmlAttribute("start")]
		public string Start
		{
			get;
			set;
		}

		[XmlAttribute("end")]
		public string End
		{
			get;
			set;
		}

		[XmlAttribute("ExtSpeedLevel")]
		public String ExtSpeedLevel
		{
			get;
			set;
		}

		[XmlAttribute("StdSpeedLevel")]
		public String StdSpeedLevel
		{
			get;
			set;
		}

		[XmlAttribute("ScaledLowerSpringRange")]
		public String ScaledLowerSpringRange
		{
			get;
			set;
		}

		[XmlAttribute("ScaledUpperSpringRange")]
		public String ScaledUpperSpringRange
		{
			get;
			set;
		}

		[XmlAttribute("IntervalTime1")]
		public String IntervalTime1
		{
			get;
			set;
		}

		[XmlAttribute("TrimNumbers1")]
		public String TrimNumbers1
		{
			get;
			set;
		}

		[XmlAttribute("IntervalTime2")]
		public String IntervalTime2
		{
			get;
			set;
		}

		[XmlAttribute("TrimNumbers2")]
		public String TrimNumbers2
		{
			get;
			set;
		}

		[XmlAttribute("SamplingRate")]
		public String SamplingRate
		{
			get;
			set;
		}

		[XmlAttribute("NumberOfSamples")]
		public String NumberOfSamples
		{
			get;
			set;
		}

		/// <summary>
		/// Maps to SpeedLevel, which differs only in case from the speedLevel attribute on
		/// SpeedLevel.
		/// </summary>
		[XmlAttribute("SpeedLevel")]
		public String RampSpeedLevel
		{
			get;
			set;
		}

		/// <summary>
		/// Differs only in case from SamplingRate, so it is a separate attribute with its own
		/// property.
		/// </summary>
		[XmlAttribute("samplingRate")]
		public String SamplingRate1
		{
			get;
			set;
		}

		[XmlAttribute("SampleRate")]
		public String SampleRate
		{
			get;
			set;
		}

		[XmlAttribute("StartPosition")]
		public String StartPosition
		{
			get;
			set;
		}

		[XmlAttribute("EndPosition")]
		public String EndPosition
		{
			get;
			set;
		}

		[XmlAttribute("StopPosition")]
		public String StopPosition
		{
			get;
			set;
		}

		[XmlAttribute("StartSignal")]
		public String StartSignal
		{
			get;
			set;
		}

		[XmlAttribute("StopSignal")]
		public String StopSignal
		{
			get;
			set;
		}

		[XmlAttribute("StepTime")]
		public String StepTime
		{
			get;
			set;
		}

		/// <summary>
		/// Differs only in case from StepTime, and StepSize1 below differs from StepSize in the
		/// same way.
		/// </summary>
		[XmlAttribute("stepTime")]
		public String StepTime1
		{
			get;
			set;
		}

		[XmlAttribute("StepSize")]
		public String StepSize
		{
			get;
			set;
		}

		[XmlAttribute("stepSize")]
		public String StepSize1
		{
			get;
			set;
		}

		[XmlAttribute("Direction")]
		public String Direction
		{
			get;
			set;
		}

		[XmlAttribute("StepTestType")]
		public String StepTestType
		{
			get;
			set;
		}

		[XmlAttribute("UpDown")]
		public String UpDown
		{
			get;
			set;
		}

		/// <summary>
		/// Differs from UpDown only by its first letter; the property name keeps that lowercase
		/// spelling.
		/// </summary>
		[XmlAttribute("upDown")]
		public String upDown
		{
			get;
			set;
		}

		[XmlAttribute("AroundType")]
		public String AroundType
		{
			get;
			set;
		}

		[XmlAttribute("MaxStep")]
		public String MaxStep
		{
			get;
			set;
		}

		[XmlAttribute("StepIncrease")]
		public String StepIncrease
		{
			get;
			set;
		}

		[XmlAttribute("Ways")]
		public String Ways
		{
			get;
			set;
		}

		[XmlAttribute("Time")]
		public String Time
		{
			get;
			set;
		}

		[XmlAttribute("firmware")]
		public String Firmware
		{
			get;
			set;
		}

		[XmlAttribute("supplyPres")]
		public String SupplyPres
		{
			get;
			set;
		}

		[XmlAttribute("presUnit")]
		public String PresUnit
		{
			get;
			set;
		}

		[XmlAttribute("isSingle")]
		public String IsSingle
		{
			get;
			set;
		}

		[XmlAttribute("unit")]
		public String Unit
		{
			get;
			set;
		}

		/// <summary>
		/// Singular form, separate from NumberOfSamples, so a file may carry either one.
		/// </summary>
		[XmlAttribute("numberOfSample")]
		public String NumberOfSample
		{
			get;
			set;
		}

		[XmlAttribute("PressureHigh")]
		public String PressureHigh
		{
			get;
			set;
		}

		[XmlAttribute("PressureLow")]
		public String PressureLow
		{
			get;
			set;
		}

		[XmlAttribute("ControlMode")]
		public String ControlMode
		{
			get;
			set;
		}

	}
}
