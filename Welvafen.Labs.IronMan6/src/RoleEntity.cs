/*
 * Describes a role as a data contract with a code and a name, and uses the name as its title.
 */
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Welvafen.Data;

namespace Welvafen.Labs.IronMan6
{
  [DataContract()] [Description("角色")]
  public class RoleEntity : ObjectEntity<RoleEntity>
  {
    public RoleEntity()
    {
    }

    [DataMember()][Description("角色代碼")]
    public string RoleID { get; set; }

    [DataMember()][Description("名稱")]
    public string Name { get; set; }

    /// <summary>
    /// Returns Name unchanged, so it is null until Name is set.
    /// </summary>
    public override string TitleValue
    {
      get { return this.Name; }
    }
  }
}
