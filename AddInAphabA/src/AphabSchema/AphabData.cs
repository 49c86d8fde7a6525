/*
 * Describes, for XmlSerializer, an XML document with one AphabData root holding a NormativeData
 * string and three sections: unaided, aided and benefit. Each section has an optional GBL
 * attribute and a Graph element with four optional attributes, EC, RV, BN and AV. The unaided and
 * aided sections also hold a Table with Linear, Elderly and Young rows that carry the same four
 * attributes. The classes hold no logic. XmlSerializer maps each plain public field to a child
 * element of the same name and each XmlAttribute field to an attribute.
 */
using System;
using System.Xml.Serialization;

namespace AphabSchema
{
	/// <summary>
	/// On reading, the root element must be named AphabData and have no XML namespace, or
	/// deserialization fails.
	/// </summary>
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public class AphabData
	{
		/// <summary>
		/// Written as a child element holding the text. A null value writes no element, and a
		/// missing element leaves the field null after reading.
		/// </summary>
		public System.String NormativeData;
		
		/// <summary>
		/// A null section is left out when writing and stays null when its element is absent.
		/// Readers must check for null before reaching Graph or Table.
		/// </summary>
		public AphabDataUnaided_HearingAid1 Unaided_HearingAid1;
		
		public AphabDataAided_HearingAid2 Aided_HearingAid2;
		
		/// <summary>
		/// The benefit section has a Graph and a GBL value but no Table, unlike the other two
		/// sections.
		/// </summary>
		public AphabDataBenefit_Difference Benefit_Difference;
	}

	public class AphabDataUnaided_HearingAid1
	{
		public AphabDataUnaided_HearingAid1Graph Graph;
		
		public AphabDataUnaided_HearingAid1Table Table;
		
		/// <summary>
		/// GBL is a double, so a missing attribute reads as 0. GBLSpecified tells that case apart
		/// from a real 0.
		/// </summary>
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double GBL;
		
		/// <summary>
		/// XmlSerializer pairs this flag with GBL by name. When writing, GBL is emitted only if the
		/// flag is true; when reading, the flag is set true whenever the attribute is present. For
		/// example, setting GBL to 42.5 without setting GBLSpecified writes no GBL attribute at
		/// all.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean GBLSpecified;
	}

	/// <summary>
	/// Each of the four graph values has its own Specified flag, so any subset of EC, RV, BN and AV
	/// can be present.
	/// </summary>
	public class AphabDataUnaided_HearingAid1Graph
	{
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double EC;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean ECSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double RV;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean RVSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double BN;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean BNSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double AV;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean AVSpecified;
	}

	/// <summary>
	/// Has the same four attributes as the other Graph classes but is a distinct type. A value from
	/// another section's Graph cannot be assigned here and must be copied field by field, along
	/// with its flags.
	/// </summary>
	public class AphabDataBenefit_DifferenceGraph
	{
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double EC;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean ECSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double RV;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean RVSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double BN;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean BNSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double AV;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean AVSpecified;
	}

	public class AphabDataBenefit_Difference
	{
		public AphabDataBenefit_DifferenceGraph Graph;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double GBL;
		
		/// <summary>
		/// Works like GBLSpecified in the unaided section: it must be set true together with GBL,
		/// or the value is dropped when writing.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean GBLSpecified;
	}

	/// <summary>
	/// Row type for the Young element of the aided table. The Elderly and Linear rows have the same
	/// members but are separate types.
	/// </summary>
	public class AphabDataAided_HearingAid2TableYoung
	{
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double EC;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean ECSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double RV;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean RVSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double BN;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean BNSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double AV;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean AVSpecified;
	}

	public class AphabDataAided_HearingAid2TableElderly
	{
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double EC;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean ECSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double RV;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean RVSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double BN;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean BNSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double AV;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean AVSpecified;
	}

	public class AphabDataAided_HearingAid2TableLinear
	{
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double EC;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean ECSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double RV;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean RVSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double BN;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean BNSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double AV;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean AVSpecified;
	}

	/// <summary>
	/// Groups the aided table's rows as the child elements Linear, Elderly and Young. Any of them
	/// may be null and is then left out.
	/// </summary>
	public class AphabDataAided_HearingAid2Table
	{
		public AphabDataAided_HearingAid2TableLinear Linear;
		
		public AphabDataAided_HearingAid2TableElderly Elderly;
		
		public AphabDataAided_HearingAid2TableYoung Young;
	}

	public class AphabDataAided_HearingAid2Graph
	{
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double EC;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean ECSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double RV;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean RVSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double BN;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean BNSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double AV;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean AVSpecified;
	}

	/// <summary>
	/// Mirrors the unaided section with a Graph, a Table and a GBL attribute with its Specified
	/// flag.
	/// </summary>
	public class AphabDataAided_HearingAid2
	{
		public AphabDataAided_HearingAid2Graph Graph;
		
		public AphabDataAided_HearingAid2Table Table;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double GBL;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean GBLSpecified;
	}

	public class AphabDataUnaided_HearingAid1TableYoung
	{
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double EC;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean ECSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double RV;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean RVSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double BN;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean BNSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double AV;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean AVSpecified;
	}

	public class AphabDataUnaided_HearingAid1TableElderly
	{
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double EC;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean ECSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double RV;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean RVSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double BN;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean BNSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double AV;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean AVSpecified;
	}

	/// <summary>
	/// Row type for the Linear element of the unaided table. As with every row, a value is written
	/// only when its Specified flag is true.
	/// </summary>
	public class AphabDataUnaided_HearingAid1TableLinear
	{
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double EC;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean ECSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double RV;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean RVSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double BN;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean BNSpecified;
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		public System.Double AV;
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public System.Boolean AVSpecified;
	}

	/// <summary>
	/// Unaided counterpart of the aided table holder, with its own row types.
	/// </summary>
	public class AphabDataUnaided_HearingAid1Table
	{
		public AphabDataUnaided_HearingAid1TableLinear Linear;
		
		public AphabDataUnaided_HearingAid1TableElderly Elderly;
		
		public AphabDataUnaided_HearingAid1TableYoung Young;
	}
}
