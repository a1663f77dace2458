/*
 * Tests UserProvider's storage and its log-in lookup. DataWapper writes passwords Base64-encoded,
 * and they are read back as plain text.
 */
using Entity;
using Xunit;

namespace DataProvider.Tests
{
    public class UserProviderTests : DatabaseTest
    {
        [Fact]
        public void InsertUpdateDeleteAndList()
        {
            MyUser user = new MyUser { ID = "U1", Name = "ann", Password = "密码 secret" };
            UserProvider.Insert(user);
            // Non-ASCII characters survive the UTF-8 Base64 round trip.
            Assert.Equal("密码 secret", Assert.Single(UserProvider.GetList(new MyUser())).Password);

            user.Password = "new";
            UserProvider.Update(user);
            Assert.Equal("new", UserProvider.GetOne(new MyUser { ID = "U1" }).Password);

            UserProvider.Delete(new MyUser { ID = "U1" });
            // An empty user table gives null from GetList, not an empty list.
            Assert.Null(UserProvider.GetList(new MyUser()));
        }

        [Fact]
        public void GetOneChecksTheLogIn()
        {
            UserProvider.Insert(new MyUser { ID = "U1", Name = "ann", Password = "secret" });
            UserProvider.Insert(new MyUser { ID = "U2", Name = "bob", Password = "other" });

            MyUser found = UserProvider.GetOne(new MyUser { Name = "ann", Password = "secret" });
            Assert.Equal("U1", found.ID);
            Assert.Equal("secret", found.Password);
            // The right name with another user's password finds nothing, so both fields must
            // match.
            Assert.Null(UserProvider.GetOne(new MyUser { Name = "ann", Password = "other" }));
        }
    }
}
