/*
 * Describes an employee account as a data contract with an account code and a full name.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Welvafen.Data;

namespace Welvafen.Labs.IronMan6
{
  [DataContract()] [Description("員工")]
  public class EmployeeEntity : ObjectEntity<EmployeeEntity>
  {
    public EmployeeEntity()
    {
    }

    [DataMember()][Description("帳號")]
    public string EmployeeID { get; set; }

    /// <summary>
    /// Serialized as an ordinary string data member, like the other fields.
    /// </summary>
    [DataMember()][Description("密碼")]
    public string Password { get; set; }

    [DataMember()][Description("全名")]
    public string FullName { get; set; }
  }
}
