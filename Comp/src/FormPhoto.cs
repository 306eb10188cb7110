/*
 * Shows one image and, when editing is allowed, lets the user load a replacement from a file or
 * clear it. Save closes the form with DialogResult.OK, after which the caller reads Photo for the
 * new image or null. Save starts disabled and is enabled only by an add or a delete, so OK always
 * follows a change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Comp
{
	public partial class FormPhoto : Form
	{
		public Image Photo { get { return _Image; } }

		private string _Name;
		private Image _Image;
		private bool _FlagCanEdit;


		public FormPhoto(string newName, Image newImage, bool newFlagCanEdit)
		{
			InitializeComponent();
			this.Text = ClassLoc.St("Фото|Photo");

			toolAdd.Text = ClassLoc.Str("Add");
			toolDel.Text = ClassLoc.Str("Delete");
			toolSave.Text = ClassLoc.Str("Save");
			lblNo.Text = ClassLoc.St("Нет изображения|No Image");

			statusInfo.Text = ClassLoc.St("Разрешение|Resolution") + ":";
			
			_Name = newName;
			_Image = newImage;
			_FlagCanEdit = newFlagCanEdit;

			ClassKeyPressed.ControlForm(FormMain.Conf, this);
		}

		private void FormPhoto_Load(object sender, EventArgs e)
		{
			this.Text += " - " + _Name;
			if (_FlagCanEdit == false)
			{
				toolAdd.Enabled = false;
				toolDel.Enabled = false;
			}
			// Delete stays off while there is no image, even when editing is allowed.
			if (_Image == null) toolDel.Enabled = false;
			toolSave.Enabled = false;
			
			if (_Image != null)
			{
				picPhoto.Image = _Image;
				lblNo.Visible = false;
				statusCount.Text = _Image.Width.ToString() + "x" + _Image.Height.ToString();
			}
		}

		private void toolAdd_Click(object sender, EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.FileName = "";
			dlg.Filter = ClassLoc.Str("AllFilesImg");

			DialogResult dr = dlg.ShowDialog(this);
			string fn = dlg.FileName;
			// A cancelled dialog leaves FileName empty, so nothing changes.
			if (fn == "") return;
			try
			{
				// If loading fails, the message is shown and the previous image and button states
				// stay as they were.
				_Image = Image.FromFile(fn);
			}
			catch
			{
				MessageBox.Show(ClassLoc.St("Файл поврежден или имеет недопустимый формат|The file is corrupt or has invalid format"),
				                ClassLoc.St("Фото|Photo"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			picPhoto.Image = _Image;
			statusCount.Text = picPhoto.Image.Width.ToString() + "x" + picPhoto.Image.Height.ToString();

			toolDel.Enabled = true;
			toolSave.Enabled = true;
			lblNo.Visible = false;
		}

		private void toolDel_Click(object sender, EventArgs e)
		{
			// Clearing sets Photo to null, which the caller receives if Save follows.
			_Image = null;
			picPhoto.Image = null;
			toolDel.Enabled = false;
			toolSave.Enabled = true;
			lblNo.Visible = true;
			statusCount.Text = "...";
		}

		private void toolSave_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
