namespace Comp
{
    public partial class ClassUsers
    {
        /// <summary>
        /// Права каждого пользователя - объединение прав его роли и его дополнительных ролей
        /// из справочника ролей базы.
        /// </summary>
        public void LoadRoles()
        {
            foreach (ClassUser user in _Items)
            {
                int grants = 0;
                foreach (ClassRole role in FormMain.DBase.Roles)
                {
                    if (role.ID == user.Role.ID)
                    {
                        user.Role = role;
                        grants |= role.Grants;
                    }
                    else if (user.ListCopyID.Contains(role.ID))
                        grants |= role.Grants;
                }
                user.Grants = grants;
            }
        }
    }
}
