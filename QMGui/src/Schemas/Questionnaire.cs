/*
 * Classes that XmlSerializer maps to and from a questionnaire XML document. The root holds header
 * fields, the user's input, opaque type-specific bytes and a VersionNo attribute. Fields without
 * attributes become child elements named after the field, and fields marked XmlAttribute become
 * attributes.
 */
namespace Schemas {

  [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
  public class Questionnaire {
    
    public QuestionnaireHeaderInformation HeaderInformation;

    public QuestionnaireUserInput UserInput;

    public QuestionnaireTypeSpecificData TypeSpecificData;

    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string VersionNo;
  }
  
  public class QuestionnaireHeaderInformation {
    
    public string TypeId;
    
    public string Version;
  }
  
  public class QuestionnaireTypeSpecificData {
    
    /// <summary>
    /// XmlText with base64Binary makes the element's text the Base64 form of the bytes, encoded on
    /// write and decoded on read.
    /// </summary>
    [System.Xml.Serialization.XmlTextAttribute(DataType="base64Binary")]
    public byte[] Value;
  }

  public class QuestionnaireUserInputQuestionAnswer {
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Id;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value;
  }
  
  public class QuestionnaireUserInputQuestionInformation {
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Id;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value;
  }
  
  public class QuestionnaireUserInputQuestion {
    
    /// <summary>
    /// Each Information item becomes a repeated element directly inside Question. Answers, by
    /// contrast, is wrapped in an Answers element that holds Answer items.
    /// </summary>
    [System.Xml.Serialization.XmlElementAttribute("Information")]
    public QuestionnaireUserInputQuestionInformation[] Information;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Answer", IsNullable=false)]
    public QuestionnaireUserInputQuestionAnswer[] Answers;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Id;
  }
  
  public class QuestionnaireUserInputInformation {
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Id;
    
    [System.Xml.Serialization.XmlAttributeAttribute()]
    public string Value;
  }

  public class QuestionnaireUserInput {
    
    /// <summary>
    /// With IsNullable=false, a null entry in these arrays produces no element when written.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItemAttribute("Information", IsNullable=false)]
    public QuestionnaireUserInputInformation[] GeneralInformations;
    
    [System.Xml.Serialization.XmlArrayItemAttribute("Question", IsNullable=false)]
    public QuestionnaireUserInputQuestion[] Questions;
  }
}
