/*
 * Shows the users from ClassDB in a tree with one root folder node and one child node per user.
 * Each child's Tag holds its ClassUser, while the root's Tag is null. AfterSelect uses that Tag to
 * enable only the toolbar actions that fit the selected node. Add and Edit open FormUser modally.
 * Delete asks for confirmation and first clears the user's log records if there are any. Select
 * stores the chosen user in SelectedUser and closes the form with OK.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

namespace Comp
{
  public partial class FormUsers : Form
  {
    ClassDB DB;

    /// <summary>
    /// Set only by the Select button, so it stays null unless the form closed that way.
    /// </summary>
    ClassUser _SelectedUser;
    public ClassUser SelectedUser { get { return _SelectedUser; } }

    public FormUsers(ClassDB objDB)
    {
      InitializeComponent();

      this.Text = ClassLoc.Str("Users");

      toolAdd.Text = ClassLoc.Str("Add") + "...";
      toolEdit.Text = ClassLoc.Str("Edit") + "...";
      toolDel.Text = ClassLoc.Str("Delete");
      toolSet.Text = ClassLoc.Str("LoginOptions") + "...";
      toolSelect.Text = ClassLoc.Str("Select");

      statusInfo.Text = ClassLoc.Str("NumberUsers") + ":";

      DB = objDB;

      ClassKeyPressed.ControlForm(FormMain.Conf, this);
    }

    private void FormUsers_Load(object sender, EventArgs e)
    {
      tree.ShowNodeToolTips = true;

      // Назначение

      TreeNode KN;
      KN = new TreeNode();
      KN.Name = "f";
      KN.Text = ClassLoc.Str("Users");
      KN.Tag = null;
      KN.ImageKey = "folder_user";
      KN.SelectedImageKey = "folder_user";
      tree.Nodes.Add(KN);

      // Node names are "u" plus the user ID, so each node can be matched to its user. The ID 1
      // user gets the user_go icon and the default-user tooltip.
      for (int i = 0; i < DB.Users.Count; i++)
      {
        TreeNode N;
        N = new TreeNode();
        N.Name = "u" + DB.Users.Items[i].ID.ToString();
        N.Text = DB.Users.Items[i].Name;
        N.Tag = DB.Users.Items[i];
        if (DB.Users.Items[i].ID == 1)
        {
          N.ImageKey = "user_go";
          N.SelectedImageKey = "user_go";
          N.ToolTipText = ClassLoc.Str("DefaultUser");
        }
        else
        {
          N.ImageKey = "user";
          N.SelectedImageKey = "user";
        }
        tree.Nodes[0].Nodes.Add(N);
      }

      // Selecting the root raises AfterSelect, which sets the initial button states with only Add
      // enabled.
      tree.SelectedNode = tree.Nodes[0];
      tree.Nodes[0].Expand();

      statusCount.Text = DB.Users.Count.ToString();

    }

    private void tree_AfterSelect(object sender, TreeViewEventArgs e)
    {
      // Изменение выбранного элемента

      TreeNode N;
      N = tree.SelectedNode;

      // The root has no user, so Edit, Delete and Select are disabled. This keeps their handlers
      // from casting a null Tag.
      if (N.Tag == null)
      {
        toolAdd.Enabled = true;
        toolEdit.Enabled = false;
        toolDel.Enabled = false;
        toolSelect.Enabled = false;
        return;
      }

      toolAdd.Enabled = false;
      toolEdit.Enabled = true;

      // Whether Delete is allowed comes from IsDefault, not from the ID check used for the icon.
      if (((ClassUser)N.Tag).IsDefault)
      { toolDel.Enabled = false; }
      else
      { toolDel.Enabled = true; }

      toolSelect.Enabled = true;

    }

    private void toolAdd_Click(object sender, EventArgs e)
    {
      // Добавление нового

      ClassUser User = new ClassUser();
      // The new user starts with the name New User and Grants 255 before FormUser opens.
      User.Name = ClassLoc.St("Новый пользователь|New User");
      User.Grants = 255;
      FormUser F = new FormUser(DB, User);
      
      DialogResult R;
      R = F.ShowDialog(this);
      // A node is added only after OK. The status count is reread from DB.Users rather than
      // counted from the tree.
      if (R != DialogResult.OK) return;

      TreeNode N;
      N = new TreeNode();
      N.Name = "u" + User.ID.ToString();
      N.Text = User.Name;
      N.Tag = User;
      N.ImageKey = "user";
      N.SelectedImageKey = "user";
      tree.Nodes[0].Nodes.Add(N);

      statusCount.Text = DB.Users.Count.ToString();
    }

    private void toolEdit_Click(object sender, EventArgs e)
    {
      // Изменение

      TreeNode N;
      N = tree.SelectedNode;
      ClassUser User = (ClassUser)N.Tag;

      FormUser F = new FormUser(DB, User);
      DialogResult R;
      R = F.ShowDialog(this);
      if (R != DialogResult.OK) return;

      // Only the caption is refreshed after editing. The icon and tooltip stay as they were.
      N.Text = User.Name;
    }

    private void toolDel_Click(object sender, EventArgs e)
    {

      // убрать пользователя

      ClassUser User = (ClassUser)(tree.SelectedNode.Tag);

      // Button2 makes No the default, so pressing Enter does not delete.
      DialogResult R = MessageBox.Show(ClassLoc.Str("DeletedPermanently") + Environment.NewLine + ClassLoc.Str("ConfirmationRequired"), ClassLoc.Str("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
      if (R == DialogResult.No) return;

      ClassFilterRec Filter = new ClassFilterRec();
      Filter.UserID = User.ID;
      ClassList<ClassRec> L = new ClassList<ClassRec>();
      DB.RecsLoad(Filter, L);
      // Log records filtered by this user's ID need a second confirmation. If clearing them fails,
      // the user is kept.
      if (L.Count > 0)
      {
        R = MessageBox.Show(ClassLoc.St("Действий пользователя зарегистрировано в журнале|Event Log includes User actions") + ": " + L.Count.ToString() +
          Environment.NewLine + ClassLoc.St("Информация будет утеряна|Information will be lost") +
          Environment.NewLine + ClassLoc.St("Требуется подтверждение|Confirm delete"),
          ClassLoc.Str("Delete"),
          MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        if (R == DialogResult.No) return;

        bool C;
        C = DB.RecsClearUser(User.ID);
        if (!C)
        { MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
      }

      // The tree node is removed only after DB.UserDel succeeds, so the tree matches the database.
      if (!DB.UserDel(User))
      { MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

      tree.SelectedNode.Remove();
      statusCount.Text = DB.Users.Count.ToString();
    }

    private void toolSet_Click(object sender, EventArgs e)
    {
      // параметры авторизации

      FormAuth F = new FormAuth(DB);
      DialogResult R = F.ShowDialog(this);
      // The user is only told the new mode applies after a restart. Nothing is reloaded here.
      if (R == DialogResult.OK)
      {
        MessageBox.Show(ClassLoc.St("Режим авторизации вступит в силу при следующем запуске программы|Authorization mode will come into effect after the program restart"), ClassLoc.St("Режим авторизации|Authorization"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
      }
    }

    private void toolSelect_Click(object sender, EventArgs e)
    {
      // Select is enabled only on a user node, so the Tag is a ClassUser here.
      _SelectedUser = (ClassUser)(tree.SelectedNode.Tag);
      DialogResult = DialogResult.OK;
      Close();
    }

  }
}
