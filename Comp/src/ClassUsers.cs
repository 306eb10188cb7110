using System.Collections.Generic;

namespace Comp
{
    /// <summary>
    /// Пользователи базы и текущий (активный) пользователь
    /// </summary>
    public class ClassUsers
    {
        private List<ClassUser> _Items;

        public List<ClassUser> Items { get { return _Items; } }
        public int Count { get { return _Items.Count; } }

        /// <summary>
        /// Пользователь, под которым идет работа. До входа - новый пользователь без прав.
        /// </summary>
        public ClassUser ActiveUser { get; set; }

        public ClassUsers()
        {
            _Items = new List<ClassUser>();
            ActiveUser = new ClassUser();
        }

        public void Add(ClassUser obj)
        {
            _Items.Add(obj);
        }

        public void Remove(ClassUser obj)
        {
            _Items.Remove(obj);
        }

        public void Clear()
        {
            _Items.Clear();
        }

        /// <summary>
        /// Работа без запроса пароля: активным становится пользователь по умолчанию (IsDefault).
        /// Если его нет в списке, активный пользователь не меняется.
        /// </summary>
        public void SetDefault()
        {
            foreach (ClassUser user in _Items)
            {
                if (user.IsDefault)
                {
                    ActiveUser = user;
                    return;
                }
            }
        }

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
