/*
 * Holds one user account: ID, name, password, a grant bitmask, a role, a person, a hidden flag and
 * a list of extra role IDs. Each Grant property tests one bit of Grants. The extra role IDs travel
 * to and from storage as a JSON array of integers, and serialization or parse errors are
 * swallowed. The copy constructor gives the copy its own list of role IDs but shares the Role and
 * Person objects with the source.
 */
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace Comp
{
    public class ClassUser
    {
        int _ID;
        string _Name;
        string _Password;
        /// <summary>
        /// Bitmask of rights. The Grant properties below read bits 0 to 13 and bit 22. For example,
        /// 5 (binary 101) grants only add and edit.
        /// </summary>
        int _Grants;
        ClassRole _Role;
        ClassPerson _Person;
        bool _Hidden;
        List<int> _ListCopyID; // дополнительные роли пользователя

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }

        public int Grants
        {
            get { return _Grants; }
            set { _Grants = value; }
        }

        /// <summary>
        /// Роль пользователя; права берутся из нее при загрузке ролей (ClassUsers.LoadRoles)
        /// </summary>
        public ClassRole Role
        {
            get { return _Role; }
            set { _Role = value; }
        }

        public ClassPerson Person
        {
            get { return _Person; }
            set { _Person = value; }
        }

        public bool Hidden
        {
            get { return _Hidden; }
            set { _Hidden = value; }
        }

        public List<int> ListCopyID
        {
            get { return _ListCopyID; }
            set { _ListCopyID = value; }
        }

        /// <summary>
        /// Only the account with ID 1 counts as the default one. A new account starts with ID 0.
        /// </summary>
        public bool IsDefault
        {
            get
            {
                if (_ID == 1)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Tests bit 0 of Grants. The next four properties test bits 1 to 4 (values 2, 4, 8 and
        /// 16).
        /// </summary>
        public bool GrantAdd
        {
            get
            {
                if ((_Grants & 0x01) != 0)
                    return true;
                else
                    return false;
            }
        }
        public bool GrantDel
        {
            get
            {
                if ((_Grants & 0x02) != 0)
                    return true;
                else
                    return false;
            }
        }
        public bool GrantEdit
        {
            get
            {
                if ((_Grants & 0x04) != 0)
                    return true;
                else
                    return false;

            }
        }
        public bool GrantAdm
        {
            get
            {
                if ((_Grants & 0x08) != 0)
                    return true;
                else
                    return false;
            }
        }
        public bool GrantCancel
        {
            get
            {
                if ((_Grants & 0x10) != 0)
                    return true;
                else
                    return false;
            }
        }

        // Права в той же раскладке битов, что и в ClassRole
        public bool GrantEditCatalogs => (_Grants & 32) != 0;
        public bool GrantCustomize => (_Grants & 64) != 0;
        public bool GrantTechDocEdit => (_Grants & 128) != 0;
        public bool GrantCorrect => (_Grants & 256) != 0;
        public bool GrantPurchase => (_Grants & 512) != 0;
        public bool GrantMaster => (_Grants & 1024) != 0;
        public bool GrantWorker => (_Grants & 2048) != 0;
        public bool GrantCancelTask => (_Grants & 4096) != 0;
        public bool GrantEditDesignDoc => (_Grants & 8192) != 0;
        /// <summary>
        /// Tests bit 22 (1 &lt;&lt; 22). No property of this class reads bits 14 to 21.
        /// </summary>
        public bool GrantCommercialInfo => (_Grants & 4194304) != 0;

        /// <summary>
        /// Строка Json со списком дополнительных ролей пользователя
        /// </summary>
        public string GetJsonFromListCopy()
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            // Stays empty when serialization throws, so the caller gets an empty string instead of
            // an exception. A list holding 1 and 3 gives "[1,3]".
            string json = "";
            try
            {
                json = serializer.Serialize(_ListCopyID);
            }
            catch
            {
            }
            return json;
        }

        /// <summary>
        /// Список дополнительных ролей пользователя из строки Json
        /// </summary>
        public void GetListFromJsonCopy(string json)
        {
            // An empty string leaves the current list untouched. This matches what
            // GetJsonFromListCopy returns when serialization fails.
            if (json == "")
                return;

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            try
            {
                // On invalid JSON the exception is swallowed and the previous list is kept.
                _ListCopyID = serializer.Deserialize<List<int>>(json);
            }
            catch
            {
            }
        }

        public ClassUser()
        {
            _ID = 0;
            _Name = "";
            _Password = "";
            _Grants = 0;
            // Role and Person start as new objects, so a fresh account never exposes them as null.
            _Role = new ClassRole();
            _Person = new ClassPerson();
            _Hidden = false;
            _ListCopyID = new List<int>();
        }

        /// <summary>
        /// A copy of the account: changing it leaves the original (e.g. the active user) as it is.
        /// </summary>
        public ClassUser(ClassUser obj)
        {
            _ID = obj._ID;
            _Name = obj._Name;
            _Password = obj._Password;
            _Grants = obj._Grants;
            // Role and Person are shared with the source, so changes made through these objects
            // show in both accounts.
            _Role = obj._Role;
            _Person = obj._Person;
            _Hidden = obj._Hidden;
            // The role ID list is copied, so adding or removing IDs on the copy leaves the source
            // list unchanged.
            _ListCopyID = new List<int>(obj._ListCopyID);
        }
    }
}
