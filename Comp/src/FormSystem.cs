/*
 * Shows program, operating system and hardware details and the licence identification code as
 * name/value rows in a two-column list. The constructor sets the localized captions, and the Load
 * handler reads each value from ClassSoftware, ClassHardware and ClassLic and adds it through
 * AddItem. Rows appear in the order of the calls. Several labels are given as a Russian|English
 * pair to ClassLoc.St.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Сведения о системе: программа, операционная система и оборудование (ClassSoftware,
    /// ClassHardware), идентификационный код лицензии.
    /// </summary>
    public partial class FormSystem : Form
    {
        public FormSystem()
        {
            InitializeComponent();

            // Captions are assigned after InitializeComponent, which would otherwise overwrite
            // them with the designer's text.
            this.Text = ClassLoc.Str("SystemInformation");
            colName.Text = ClassLoc.St("Параметр|Parameter");
            colValue.Text = ClassLoc.St("Значение|Value");
            btnClose.Text = ClassLoc.Str("Close");
        }

        private void FormSystem_Load(object sender, EventArgs e)
        {
            AddItem(ClassLoc.Str("Version"), ClassSoftware.Soft + " " + ClassSoftware.Version);
            AddItem(ClassLoc.St("Операционная система|Operating system"), ClassSoftware.OSName + " " + ClassSoftware.OSVersion);
            AddItem(ClassLoc.St("Процессор|Processor"), ClassHardware.GetProcessorName());
            AddItem(ClassLoc.St("ID процессора|Processor ID"), ClassHardware.GetProcessorID());
            AddItem(ClassLoc.St("Материнская плата|Motherboard"), ClassHardware.GetBoardManufacturer() + " " + ClassHardware.GetBoardModel());
            AddItem(ClassLoc.St("Серийный номер платы|Motherboard serial number"), ClassHardware.GetBoardSN());
            AddItem(ClassLoc.St("Серийный номер BIOS|BIOS serial number"), ClassHardware.GetBIOSSerialNumber());
            AddItem(ClassLoc.St("Дата BIOS|BIOS date"), ClassHardware.GetBIOSReleaseDate());
            AddItem(ClassLoc.St("Видеокарта|Video card"), ClassHardware.GetVideoCard());
            // The disk serial number is read through a ClassHardware instance, while every other
            // hardware value here comes from a static call.
            AddItem(ClassLoc.St("Серийный номер диска|Disk serial number"), new ClassHardware().GetDiskSerialNumber());
            AddItem(ClassLoc.St("Сигнатура диска|Disk signature"), ClassHardware.GetDiskDriveSignature());
            // MAC-адреса в порядке номеров сетевых адаптеров (настройка Adapter)
            List<string> MACList = new List<string>();
            // The call fills the list that is passed in. If it adds nothing, no MAC rows are
            // shown.
            ClassHardware.GetMACAddressList(MACList);
            for (int i = 0; i < MACList.Count; i++)
            {
                // Rows are numbered from 1, so MACList[0] is labelled "MAC address 1".
                AddItem(ClassLoc.St("MAC-адрес|MAC address") + " " + (i + 1).ToString(), MACList[i]);
            }
            // The identification code comes from ClassLic.FreeLicense and is always the last row.
            AddItem(ClassLoc.Str("IdentificationCode"), ClassLic.FreeLicense.Code);
        }

        /// <summary>
        /// Name fills the first column. Value is added as the first sub-item, which appears in the
        /// second column (colValue).
        /// </summary>
        private void AddItem(string Name, string Value)
        {
            ListViewItem item = new ListViewItem(Name);
            item.SubItems.Add(Value);
            list.Items.Add(item);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
