/*
 * Describes a product as a data contract with its code, its brand's code, a name, a unit, and two
 * prices held as doubles.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Welvafen.Data;

namespace Welvafen.Labs.IronMan6
{
  [DataContract()] [Description("商品")]
  public class ProductEntity : ObjectEntity<ProductEntity>
  {
    public ProductEntity()
    {
    }

    [DataMember()][Description("商品代碼")]
    public string ProductID { get; set; }

    [DataMember()][Description("品牌")]
    public string BrandID { get; set; }

    [DataMember()][Description("名稱")]
    public string Name { get; set; }

    [DataMember()][Description("單位")]
    public string Unit { get; set; }

    /// <summary>
    /// Cost and FixedPrice are stored separately, and nothing here derives one from the other.
    /// </summary>
    [DataMember()][Description("成本")]
    public double Cost { get; set; }

    [DataMember()][Description("定價")]
    public double FixedPrice { get; set; }
  }
}
