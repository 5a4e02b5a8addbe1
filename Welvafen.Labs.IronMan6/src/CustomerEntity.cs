/*
 * Describes a customer record as a data contract holding a code, name, postal code, address and
 * telephone, all as strings, so postal codes and phone numbers keep any leading zeros.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Welvafen.Data;

namespace Welvafen.Labs.IronMan6
{
  [DataContract()] [Description("客戶")]
  public class CustomerEntity : ObjectEntity<CustomerEntity>
  {
    public CustomerEntity()
    {
    }

    [DataMember()][Description("客戶代碼")]
    public string CustomerID { get; set; }

    [DataMember()][Description("名稱")]
    public string Name { get; set; }

    [DataMember()][Description("郵遞區號")]
    public string ZipCode { get; set; }

    [DataMember()][Description("地址")]
    public string Address { get; set; }

    [DataMember()][Description("電話")]
    public string Telephone { get; set; }
  }
}
