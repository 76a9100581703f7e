/*
 * Holds a contact's first name, last name, email address and password as plain get/set properties
 * with no checks or conversion. [Serializable] lets the runtime serialize its private fields.
 */
using System;

namespace Zalnorex.Database
{
    [Serializable]
    public class ContactInfo
    {
        private string firstName;
        private string lastName;
        private string emailAddress;
        private string password;

        public string FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }

        public string LastName
        {
            get { return lastName; }
            set { lastName = value; }
        }

        public string EmailAddress
        {
            get { return emailAddress; }
            set { emailAddress = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }
    }
}
