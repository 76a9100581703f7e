/*
 * Holds a referral request as plain serializable data: the sender's name and email address, the
 * subject, salutation and message text, and a list of contact entries, each carrying a recipient's
 * first name, last name and email address. Nothing here validates or sends anything; values go in
 * and out unchanged through the properties.
 */
using System;
using System.Collections.Generic;
namespace Zalnorex.Database
{
    [Serializable]
    public class ReferAFriendInfo
    {
        private List<ReferAFriendContactInfo> contacts;
        private string subject;
        private string salutation;
        private string message;
        private string firstName;
        private string lastName;
        private string email;
        public List<ReferAFriendContactInfo> Contacts
        {
            get { return contacts; }
            set { contacts = value; }
        }
        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }
        public string Salutation
        {
            get { return salutation; }
            set { salutation = value; }
        }
        public string Message
        {
            get { return message; }
            set { message = value; }
        }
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
            get { return email; }
            set { email = value; }
        }
        public ReferAFriendInfo()
        {
            // Starting with an empty list lets callers add contacts straight away; the Contacts
            // setter still accepts any list, including null, which then replaces it.
            Contacts = new List<ReferAFriendContactInfo>();
        }
    }
    /// <summary>
    /// One recipient entry; it has no constructor of its own, so all three fields start null.
    /// </summary>
    [Serializable]
    public class ReferAFriendContactInfo
    {
        private string firstName;
        private string lastName;
        private string email;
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
            get { return email; }
            set { email = value; }
        }
    }
}
