/*
 * Describes one line of an order as a data contract that ties an order code to a product code,
 * with a quantity and a unit price.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Welvafen.Data;

namespace Welvafen.Labs.IronMan6
{
  [DataContract()] [Description("訂單商品")]
  public class OrderProductEntity : ObjectEntity<OrderProductEntity>
  {
    public OrderProductEntity()
    {
    }

    [DataMember()][Description("訂單商品代碼")]
    public string OrderProductID { get; set; }

    [DataMember()][Description("訂單")]
    public string OrderID { get; set; }

    [DataMember()][Description("商品")]
    public string ProductID { get; set; }

    /// <summary>
    /// Defaults to 0 when never assigned, and UnitPrice likewise defaults to 0.0.
    /// </summary>
    [DataMember()][Description("數量")]
    public int Quantity { get; set; }

    [DataMember()][Description("單價")]
    public double UnitPrice { get; set; }
  }
}
