/*
 * Two tests of user and role rights. The first registers only a user with ID 2 holding grants
 * 0xFFFF, then calls SetDefault and expects an active user with ID 0 and no rights. The second
 * opens the role editor on a role with grants 32, checks which right it shows ticked, ticks a
 * single other right and runs the editor's OK handler.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Comp;
using Xunit;

namespace Tests
{
    public class CompTypesUsers
    {
        [Fact]
        public void WithoutDefaultUserNoGrants()
        {
            var users = new ClassUsers();
            users.Add(new ClassUser { ID = 2, Name = "worker", Grants = 0xFFFF });
            users.SetDefault();
            // The user with ID 2 and every low grant bit set is not the one made active.
            Assert.Equal(0, users.ActiveUser.ID);
            Assert.False(users.ActiveUser.GrantAdd);
            Assert.False(users.ActiveUser.GrantEditCatalogs);
        }

        [Fact]
        public void RoleEditorNamesCatalogueAndCustomizeRightsByTheirBits()
        {
            // A role that may edit the catalogues (bit 32) only.
            ClassRole role = new ClassRole { ID = 2, Name = "Storekeeper", Grants = 32 };
            using (FormRole form = new FormRole(role))
            {
                form.Show();
                CheckedListBox grants = (CheckedListBox)form.Controls.Find("lstGrants", true)[0];
                Assert.Equal(ClassLoc.S(110001), (string)grants.CheckedItems.Cast<object>().Single());
                // The administrator ticks the property customizing right alone.
                for (int i = 0; i < grants.Items.Count; i++)
                    grants.SetItemChecked(i, (string)grants.Items[i] == ClassLoc.S(110004));
                // The OK handler is non-public, so reflection calls it with a null sender; the
                // assertions below expect it to have written the ticked rights back into the role.
                form.GetType().GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            Assert.True(role.GrantCustomize);
            Assert.False(role.GrantEditCatalogs);
        }
    }
}
