/*
 * Shows the about box. The constructor localizes the labels through ClassLoc.St. On load, the form
 * fills in the link and mail text and appends the assembly version to the version label. Clicking
 * the link opens its text as an http address.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Torlafen
{
	//форма описание приложения
	public partial class FormAbout : Form
	{
		//конструктор класса
		public FormAbout()
		{
			InitializeComponent();
			this.Text = ClassLoc.St("О программе|About");
			labelDesc.Text = ClassLoc.St("Конструктор отчетов|Report Designer");
			labelName.Text = ClassLoc.St("EVRATRA|EVRATRA");
			lblVersion.Text = ClassLoc.St("Версия|Version");
			labelCopy.Text = ClassLoc.St("(C) ООО \"Северсофт\"|(C) Northsoft Ltd.")+" 2017-2021";
		}

		//событие загрузки формы
		private void FormAbout_Load(object sender, EventArgs e)
		{
			if (ClassLoc.Lang=="en")
			{
				linkLabelURL.Text = "www.northsoft.example";
			}
			else
			{
				linkLabelURL.Text = "www.northsoft.example";
			}
			labelMail.Text = "info@northsoft.example";
			System.Version Ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
			lblVersion.Text = lblVersion.Text + " " + Ver.Major.ToString() + "." + Ver.Minor.ToString();

			if (Ver.Build > 0)
			{
				lblVersion.Text = lblVersion.Text + "." + Ver.Build.ToString();
			}
			if (Ver.Revision > 0)
			{
				lblVersion.Text = lblVersion.Text + "." + Ver.Revision.ToString();
			}
		
		}

		//проход по ссылке
		private void linkLabelURL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("http://"+linkLabelURL.Text);
		}
	}
}
