/*
 * Pairs a username with a password as two mutable strings, set either through the two-argument
 * constructor or the properties; the parameterless constructor leaves both null.
 */
namespace Zalnorex.Database
{
    public class UserCredentials
    {
        private string username;
        private string password;
        public UserCredentials()
        {
        }
        /// <summary>
        /// Stores the arguments as given, without checks.
        /// </summary>
        public UserCredentials(string user, string pass)
        {
            username = user;
            password = pass;
        }
        public string Username
        {
            get
            {
                return username;
            }
            set
            {
                username = value;
            }
        }
        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }
    }
}
