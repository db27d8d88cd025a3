/*
 * Holds the settings and measured results of one step as string attributes. It covers absolute and
 * percent error statistics, the IsUp direction value, timing values such as T63 and T90,
 * overshoot, stroke time and velocity. Three point properties have no attribute marker, so
 * XmlSerializer writes them as child elements. No value is parsed, so a caller must convert it.
 */
using System.Xml.Serialization;

namespace DorsaRel
{
	public class Step
	{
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

		[XmlAttribute("stepTime")]
		public string StepTime
		{
			get;
			set;
		}

		[XmlAttribute("sampleRate")]
		public string SampleRate
		{
			get;
			set;
		}

		[XmlAttribute("interval")]
		public string Interval
		{
			get;
			set;
		}

		[XmlAttribute("AverageError")]
		public string AverageError
		{
			get;
			set;
		}

		[XmlAttribute("MinError")]
		public string MinError
		{
			get;
			set;
		}

		[XmlAttribute("MaxError")]
		public string MaxError
		{
			get;
			set;
		}

		[XmlAttribute("AverageErrorPercent")]
		public string AverageErrorPercent
		{
			get;
			set;
		}

		[XmlAttribute("MinErrorPercent")]
		public string MinErrorPercent
		{
			get;
			set;
		}

		[XmlAttribute("MaxErrorPercent")]
		public string MaxErrorPercent
		{
			get;
			set;
		}

		[XmlAttribute("IsUp")]
		public string IsUp
		{
			get;
			set;
		}

		[XmlAttribute("T63")]
		public string T63
		{
			get;
			set;
		}

		[XmlAttribute("T86")]
		public string T86
		{
			get;
			set;
		}

		[XmlAttribute("Td")]
		public string Td
		{
			get;
			set;
		}

		[XmlAttribute("T10")]
		public string T10
		{
			get;
			set;
		}

		[XmlAttribute("T90")]
		public string T90
		{
			get;
			set;
		}

		[XmlAttribute("MaxOverShoot")]
		public string MaxOverShoot
		{
			get;
			set;
		}

		[XmlAttribute("StrokeTime")]
		public string StrokeTime
		{
			get;
			set;
		}

		[XmlAttribute("Velocity")]
		public string Velocity
		{
			get;
			set;
		}

		/// <summary>
		/// Points, RawDataPoints and StepPoints become child elements named after their properties,
		/// which suits long text.
		/// </summary>
		public string Points
		{
			get;
			set;
		}

		public string RawDataPoints
		{
			get;
			set;
		}

		public string StepPoints
		{
			get;
			set;
		}
	}
}
