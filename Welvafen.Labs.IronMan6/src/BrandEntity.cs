/*
 * Describes a brand record as a data contract with a code and a name, on a generic ObjectEntity
 * base that takes the class's own type.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Welvafen.Data;

namespace Welvafen.Labs.IronMan6
{
  [DataContract()] [Description("品牌")]
  public class BrandEntity : ObjectEntity<BrandEntity>
  {
    public BrandEntity()
    {
    }

    [DataMember()][Description("品牌代碼")]
    public string BrandID { get; set; }

    [DataMember()][Description("名稱")]
    public string Name { get; set; }
  }
}
