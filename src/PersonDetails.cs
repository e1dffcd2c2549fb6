/*
 * A plain record for one person, with seven properties that the grid shows as columns. It
 * implements IExtensibleDataObject, so data contract serialization can keep unknown members in
 * ExtensionData, which is stored in the public extensionData field.
 */
using System.Runtime.Serialization;

namespace Grouping
{
   public class PersonDetails : IExtensibleDataObject
    {
       // For testing
       public ExtensionDataObject extensionData;
       private ExtensionDataObject privateExtensionData;
       protected ExtensionDataObject protectedExtensionData;
       internal ExtensionDataObject internalExtensionData;
       protected internal ExtensionDataObject protectedInternalExtensionData;

       //PERSON INFO
       public string Name { get; set; }
       public int Age { get; set; }
       public string Gender { get; set; }
       public string Address { get; set; }
       public string ContactNo { get; set; }

       public int Size { get; set; }
       public string FileID { get; set; }

       #region constructor

       public PersonDetails()
        { }

       /// <summary>
       /// Copies each argument into the property of the same name, in the same order.
       /// </summary>
       public PersonDetails(string name, int age, string gender, string address,
           string contactno,int size,string fileID)
       {
           Name = name;
           Age = age;
           Gender = gender;
           Address = address;
           ContactNo = contactno;
           Size = size;
           FileID = fileID;
       }
        #endregion
     

       #region IExtensibleDataObject Members
       // For testing
       public ExtensionDataObject ExtensionData
       {
           // Reads and writes extensionData directly; the other extension fields are separate.
           get { return extensionData; }
           set { extensionData = value; }
       }
       #endregion
   }

    /// <summary>
    /// Adds nothing to PersonDetails beyond a parameterless constructor.
    /// </summary>
    public class PersonDetailsContact : PersonDetails
    {
        #region constructor

        public PersonDetailsContact()
        { }
        #endregion
    }

}
