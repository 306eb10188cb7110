namespace Comp
{
    /// <summary>
    /// A user account. Grants holds permission bit flags.
    /// </summary>
    public class ClassUser
    {
        int _ID;
        string _Name;
        string _Password;
        int _Grants;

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
        /// The account with ID 1 is the default one.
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
        /// Grant bits: 0x01 add, 0x02 delete, 0x04 edit, 0x08 admin, 0x10 cancel. For example,
        /// Grants = 5 allows add and edit only.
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

        /// <summary>
        /// A new account has ID 0, so it is not the default one, and it has no grants.
        /// </summary>
        public ClassUser()
        {
            _ID = 0;
            _Name = "";
            _Password = "";
            _Grants = 0;
        }
    }
}
