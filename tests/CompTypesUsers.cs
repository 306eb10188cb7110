using Comp;
using Xunit;

namespace Tests
{
    public class CompTypesUsers
    {
        [Fact]
        public void WithoutDefaultUserNoGrants()
        {
            var users = new ClassUsers();
            // Every grant bit is set, but the user is not the default one. SetDefault picks ID 0
            // with no grants.
            users.Add(new ClassUser { ID = 2, Name = "worker", Grants = 0xFFFF });
            users.SetDefault();
            Assert.Equal(0, users.ActiveUser.ID);
            Assert.False(users.ActiveUser.GrantAdd);
            Assert.False(users.ActiveUser.GrantEditCatalogs);
        }
    }
}
