/*
 * Runs one LDAP directory search and turns each hit into a ClassADRecord kept in Records. Connect
 * does the whole cycle: it builds the directory entry and searcher, clears the previous results,
 * runs FindAll, copies five attributes from every result and disposes the search objects. If the
 * search throws, Records stays empty, Error gets the exception text and Connect returns false. A
 * later successful call does not reset Error, so callers should go by the return value.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;

namespace Comp
{
    /// <summary>
    /// One directory entry. A text property stays null when the entry lacks that attribute, while
    /// Connect always gives memberOf a list, empty when there are no groups.
    /// </summary>
    public class ClassADRecord
    {
        public string cn { get; set; }
        public string mail { get; set; }
        public string sAMAccountname { get; set; }
        public string userPrincipalName { get; set; }
        public List<string> memberOf { get; set; }
    }

    public class ClassAD
    {
        /// <summary>
        /// Holds only the message of the last failed search.
        /// </summary>
        private string _Error;
        /// <summary>
        /// Получить полный текст ошибки
        /// </summary>
        public string Error
        {
            get { return _Error; }
        }

        private List<ClassADRecord> _Records;
        /// <summary>
        /// Получить список сотрудников
        /// </summary>
        public List<ClassADRecord> Records
        {
            get { return _Records; }
        }

        public ClassAD()
        {
            _Records = new List<ClassADRecord>();
        }

        public bool Connect(string Server, string AuthType, string User, string Password, string Filter)
        {
            var ldapConn = new DirectoryEntry("LDAP://" + Server);
            if (AuthType == "ServerBind")
                ldapConn.AuthenticationType = AuthenticationTypes.ServerBind;
            ldapConn.Username = User;
            ldapConn.Password = Password;
            var searcher = new DirectorySearcher(ldapConn, Filter);
            // Cleared before the search, so a failed call returns with an empty list rather than
            // the previous results.
            _Records.Clear();

            SearchResultCollection results;
            try
            {
                results = searcher.FindAll();
            }
            catch (Exception e)
            {
                _Error = e.Message;
                searcher.Dispose();
                ldapConn.Dispose();
                return false;
            }
              
            foreach (SearchResult result in results)
            {
                ClassADRecord r = new ClassADRecord();
                r.memberOf = new List<string>();
                // Values of a multi-valued attribute are joined with no separator; two cn values A
                // and B give AB.
                if (result.Properties.Contains("cn"))
                    foreach (var c in result.Properties["cn"])
                        r.cn += (string)c;
                if (result.Properties.Contains("mail"))
                    foreach (var c in result.Properties["mail"])
                        r.mail += (string)c;
                if (result.Properties.Contains("sAMAccountname"))
                    foreach (var c in result.Properties["sAMAccountname"])
                        r.sAMAccountname += (string)c;
                if (result.Properties.Contains("userPrincipalName"))
                    foreach (var c in result.Properties["userPrincipalName"])
                        r.userPrincipalName += (string)c;
                // Group values are kept separately, one list item per value.
                if (result.Properties.Contains("memberOf"))
                    foreach (var c in result.Properties["memberOf"])
                        r.memberOf.Add((string)c);
                _Records.Add(r);
            }
            results.Dispose();
            searcher.Dispose();
            ldapConn.Dispose();
            return true;
        }

    }
}
