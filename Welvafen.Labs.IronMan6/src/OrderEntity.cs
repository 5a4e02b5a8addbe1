/*
 * Describes an order header as a data contract that carries only its own code and the code of the
 * customer it belongs to.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Welvafen.Data;

namespace Welvafen.Labs.IronMan6
{
  [DataContract()] [Description("訂單")]
  public class OrderEntity : ObjectEntity<OrderEntity>
  {
    public OrderEntity()
    {
    }

    [DataMember()][Description("訂單代碼")]
    public string OrderID { get; set; }

    [DataMember()][Description("客戶")]
    public string CustomerID { get; set; }
  }
}
