/*
 * Serializable bundle of the fields captured when a member signs up: logon and secondary email,
 * password, a security question and answer, and a birth date held as separate day, month and year
 * integers. Each property stores and returns its field unchanged, with no trimming or validation.
 * A combination such as day 31 of month 2 is therefore accepted here, and any date checking must
 * be done by whoever builds or reads the object.
 */
using System;

namespace Zalnorex.Database
{
    [Serializable]
    public class MemberRegistrationInfo
    {
        private string logonEmail;
        private string password;
        private string securityQuestion;
        private string securityAnswer;
        private string secondaryEmail;
        private int birthDay;
        private int birthMonth;
        private int birthYear;

        public string LogonEmail
        {
            get { return logonEmail; }
            set { logonEmail = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public string SecurityQuestion
        {
            get { return securityQuestion; }
            set { securityQuestion = value; }
        }

        public string SecurityAnswer
        {
            get { return securityAnswer; }
            set { securityAnswer = value; }
        }

        public string SecondaryEmail
        {
            get { return secondaryEmail; }
            set { secondaryEmail = value; }
        }

        public int BirthDay
        {
            get { return birthDay; }
            set { birthDay = value; }
        }

        public int BirthMonth
        {
            get { return birthMonth; }
            set { birthMonth = value; }
        }

        public int BirthYear
        {
            get { return birthYear; }
            set { birthYear = value; }
        }

        public MemberRegistrationInfo()
        {

        }
    }
}
