/*
 * Stores a brand and a product, then reads the product back both by its key and by a BrandID
 * query. It also checks a role's title value. Last, it checks that DataContractSerializer
 * round-trips an employee's Password.
 */
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Welvafen.Labs.IronMan6;
using Xunit;

namespace Welvafen.Tests
{
    public class IronMan6Tests
    {
        [Fact]
        public void EntitiesAreStoredFoundByTheirKeyAndSerialized()
        {
            using (Heartbeat.Singleton)
            {
                new BrandEntity { BrandID = "B1", Name = "Brand" }.Add();
                new ProductEntity { ProductID = "P1", BrandID = "B1", Name = "Widget", FixedPrice = 2.5 }.Add();
                Assert.Equal(2.5, ProductEntity.Get("P1").FixedPrice);
                Assert.Equal(new[] { "P1" }, ProductEntity.Sql().Where(x => x.BrandID == "B1").Query().Select(x => x.TitleValue));
            }
            // Runs outside the heartbeat, since it reads only the object. The expected title value
            // is its Name, Admin.
            Assert.Equal("Admin", new RoleEntity { RoleID = "R1", Name = "Admin" }.TitleValue);

            var serializer = new DataContractSerializer(typeof(EmployeeEntity));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, new EmployeeEntity { EmployeeID = "E1", Password = "secret" });
            stream.Position = 0;
            Assert.Equal("secret", ((EmployeeEntity)serializer.ReadObject(stream)).Password);
        }
    }
}
