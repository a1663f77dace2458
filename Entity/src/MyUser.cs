/*
 * A user account with an ID, a name and a password, stored in MYUSER.
 */
namespace Entity
{
    public class MyUser
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
    }
}
