/*
 * Imports records from delimited text files into the database, one file per kind of entity:
 * packages, manufacturers, distributors, categories, components and a bill of materials. The
 * constructor describes each importable entity and its properties. A caller first runs CheckFile
 * to read the header row into FieldNames and count the data rows. It then runs CheckReady with an
 * entity index to map header columns onto that entity's properties. Only then does it call one of
 * the Import methods, which re-read the file and use FieldNames to route each value. Every import
 * resets and fills RecSaved, and several of them ask the user through message boxes before they
 * overwrite or replace data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Data.SqlClient;

namespace Comp
{
    /// <summary>
    /// Keeps the parsed header and the row count between calls, so one instance serves one file at
    /// a time. The Import methods depend on the FieldNames left by the most recent CheckFile.
    /// </summary>
    public class ClassImport
    {
        /// <summary>
        /// Header column names from the first line of the file, in file order. Index j here matches
        /// index j of every data row that passes the column-count check.
        /// </summary>
        private List<string> _FieldNames;
        /// <summary>
        /// Number of lines after the header, as counted by CheckFile. Empty lines between rows are
        /// counted too.
        /// </summary>
        private int _RecCount;
        /// <summary>
        /// Rows inserted or overwritten by the most recent Import call. Each Import method resets
        /// it to 0 before reading.
        /// </summary>
        private int _RecSaved;

        /// <summary>
        /// Importable entities in the fixed order the constructor adds them: packages,
        /// manufacturers, distributors, categories, components, bill of materials. Callers address
        /// them by this index.
        /// </summary>
        private List<ClassImportEntity> _Entities;
        /// <summary>
        /// Set by CheckReady when at least one property of the chosen entity has no matching
        /// column, even when the import may still go ahead.
        /// </summary>
        private bool _FlagNotAllFields;

        /// <summary>
        /// Returns the list object itself, so a caller that modifies it changes what CheckReady and
        /// the imports work with.
        /// </summary>
        public List<string> FieldNames { get { return _FieldNames; } }
        public int RecCount { get { return _RecCount; } }
        public int RecSaved { get { return _RecSaved; } }
        public List<ClassImportEntity> Entities { get { return _Entities; } }
        public bool FlagNotAllFields { get { return _FlagNotAllFields; } }

        /// <summary>
        /// Builds the entity descriptions once per instance. The second argument of each property
        /// is the same literal that the matching Import method's switch looks for in the header. A
        /// file's header must therefore use these names, for example Name;Pins;SMD;Description for
        /// packages. The properties passed true are the key columns each import tests before saving
        /// a row. For categories, only Name is tested there.
        /// </summary>
        public ClassImport()
        {
            _FieldNames = new List<string>();
            _Entities = new List<ClassImportEntity>();
            //Типоразмеры
            ClassImportEntity entity = new ClassImportEntity(ClassLoc.St("Типоразмеры|Packages"), "Packages");
            ClassImportProperty Property = new ClassImportProperty(ClassLoc.St("Обозначение|Name"), "Name", true);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Число выводов|Pins"), "Pins", false);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("SMD|SMD"), "SMD", false);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Описание|Description"), "Description", false);
            entity.Properties.Add(Property);
            _Entities.Add(entity);
            //Производители
            entity = new ClassImportEntity(ClassLoc.St("Производители|Manufacturers"), "Manufacturers");
            Property = new ClassImportProperty(ClassLoc.St("Обозначение|Name"), "Name", true);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Полное наименование|Full Name"), "FullName", false);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Сайт|Site"), "Site", false);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Комментарии|Note"), "Note", false);
            entity.Properties.Add(Property);
            _Entities.Add(entity);
            //Поставщики
            entity = new ClassImportEntity(ClassLoc.St("Поставщики|Distributors"), "Distributors");
            Property = new ClassImportProperty(ClassLoc.St("Краткое наименование|Name"), "Name", true);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Полное наименование|Full Name"), "FullName", false);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Город|City"), "City", false);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Адрес|Address"), "Address", false);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Сайт|URL"), "Site", false);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Сумма|Amount"), "Summa", false);
            entity.Properties.Add(Property);
            _Entities.Add(entity);
            //Категории
            entity = new ClassImportEntity(ClassLoc.St("Категории|Categories"), "Groups");
            // Categories need both the parent name and their own name, because ImportGroups
            // identifies a category by its name within its parent.
            Property = new ClassImportProperty(ClassLoc.St("Родительская категория|Parent Category"), "ParentName", true);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Наменование категории|Category Name"), "Name", true);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Описание категории|Description"), "Description", false);
            entity.Properties.Add(Property);
            _Entities.Add(entity);
            //Компоненты
            entity = new ClassImportEntity(ClassLoc.St("Компоненты|Components"), "Components");
            Property = new ClassImportProperty(ClassLoc.St("Наименование компонента|Component Name"), "Name", true);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Категория компонента|Component Category"), "GroupName", true);
            entity.Properties.Add(Property);
            // Code, Multiple and MinQty are optional. When they are absent, or when a numeric one
            // does not parse, the component keeps its defaults.
            Property = new ClassImportProperty(ClassLoc.St("Идентификатор компонента|Component ID"), "Code", false);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Типоразмер корпуса|Package"), "BodyName", false);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Производитель|Manufacturer"), "ManufactName", false);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Номер по каталогу|Part Number"), "PartNumber", false);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Код для заказа|Order Code"), "OrderCode", false);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Кратность заказа|Multiple for Order"), "Multiple", false);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Минимальный запас|Minimum stock"), "MinQty", false);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Описание компонента|Component Description"), "Description", false);
            entity.Properties.Add(Property);
            _Entities.Add(entity);
            //Перечень элементов
            entity = new ClassImportEntity(ClassLoc.St("Перечень элементов|Bill of Materials"), "BOM");
            // The row number and position are optional. A bill of materials line is identified by
            // its part name and needs a non-zero quantity to be saved.
            Property = new ClassImportProperty(ClassLoc.St("№ п/п|No"), "SN", false);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Позиционное обозначение|RefDes"), "Position", false);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Наименование|Name"), "PartName", true);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Количество|Quantity"), "Num", true);
            entity.Properties.Add(Property);
            Property = new ClassImportProperty(ClassLoc.St("Примечание|Note"), "Note", false);
            entity.Properties.Add(Property);
            _Entities.Add(entity);
        }

        /// <summary>
        /// Indexes the list directly, so an index outside the range of Entities throws
        /// ArgumentOutOfRangeException rather than returning a sentinel.
        /// </summary>
        public string GetEntityNameByIndex(int Index)
        {
            return _Entities[Index].EntityName;
        }
        /// <summary>
        /// Linear search by exact, case-sensitive comparison of EntityName. The first match wins,
        /// and -1 means no entity has that name.
        /// </summary>
        public int GetEntityIndexByName(string Name)
        {
            for (int i = 0; i < _Entities.Count; i++)
            {
                if (_Entities[i].EntityName == Name)
                {
                    return i;
                }
            }
            return -1;
        }
        //Проверка файла
        public bool CheckFile(string FileName, string Separator)
        {
            // Opens the file only to learn its shape. If the file cannot be opened, the method
            // returns false and leaves FieldNames and RecCount as the previous check set them,
            // because both are assigned only after the open succeeds.
            StreamReader Reader;
            try
            {
                // Encoding.Default is used here and in every import, so the header read now
                // decodes the same way as the rows read later.
                Reader = new StreamReader(FileName, Encoding.Default);
            }
            catch
            {
                return false;
            }
            //По первой строке определяем состав полей
            string ReadStr = Reader.ReadLine();
            // The header must use the same separator as the rows. These names are later compared
            // with ==, which is case-sensitive, so a header spelled name instead of Name leaves
            // that column unmatched.
            _FieldNames = ClassCSV.GetFieldValues(ReadStr, Separator);
            //По всем строкам считаем их количество
            _RecCount = 0;
            while (!Reader.EndOfStream)
            {
                ReadStr = Reader.ReadLine();
                _RecCount++;
            }
            Reader.Close();
            return true;
        }//Проверка файла
        //Проверка готовности
        public bool CheckReady(int EntityIndex)
        {
            // Maps the chosen entity's properties onto header columns and decides whether an
            // import may start. Each property's SN is set to its 1-based column position, with 0
            // meaning not found, and stays on the shared entity object until the next call.
            // Example: a header Name;SMD for packages gives Name 1, Pins 0, SMD 2 and Description
            // 0. FlagNotAllFields then becomes true, but the check still passes when RecCount is
            // above 0.
            ClassImportEntity entity = _Entities[EntityIndex];
            int j;
            for (int i = 0; i < entity.Properties.Count; i++)
            {
                // Reset first, so a column found in an earlier file does not linger when this file
                // lacks it.
                entity.Properties[i].SN = 0;
                for (j = 0; j < _FieldNames.Count; j++)
                {
                    if (entity.Properties[i].Name == _FieldNames[j])
                    {
                        // Stored 1-based so that 0 can mean absent. The break keeps the first of
                        // duplicate header names.
                        entity.Properties[i].SN = j + 1;
                        break;
                    }
                }
            }
            //Проверка что заполненные поля являются обязательными для сущности
            bool Flag = false;
            // When a required property is missing, the loop breaks. FlagNotAllFields is already
            // true by then, so the later properties need not be examined.
            _FlagNotAllFields = false;
            for (int i = 0; i < entity.Properties.Count; i++)
            {
                if (entity.Properties[i].SN == 0)
                {
                    _FlagNotAllFields = true;
                    if (entity.Properties[i].Request)
                    {
                        Flag = true;
                        break;
                    }
                }
            }//Проверка что заполненные поля являются обязательными для сущности
            // A file with a header but no data rows is never ready, whatever its columns.
            if (_RecCount == 0)
            {
                Flag = true;
            }
            if (Flag)
            {
                return false;
            }
            else
            {
                return true;
            }
        }//Проверка готовности
        //Импорт типоразмеров
        public bool ImportPackages(string FileName, string Z, ClassDB DB)
        {
            // Reads the file again from the start and turns each well-formed row into a ClassBody.
            // It returns false only when the file cannot be opened; otherwise it returns true and
            // leaves the number of saved rows in RecSaved. The header line is skipped without
            // being parsed, so the method relies on FieldNames from a CheckFile of the same file.
            StreamReader Reader;
            try
            {
                Reader = new StreamReader(FileName, Encoding.Default);
            }
            catch
            {
                return false;
            }
            //Считываем заголовок
            Reader.ReadLine();
            string ReadStr;
            _RecSaved = 0;
            List<string> Values;
            ClassBody Body;
            int j;
            string Value;
            int ID;
            DialogResult Result;
            bool Flag;
            //Считываем значения полей
            while (!Reader.EndOfStream)
            {
                ReadStr = Reader.ReadLine();
                // Z is passed where CheckFile passed its Separator. Both calls must agree for the
                // value count to match the header count.
                Values = ClassCSV.GetFieldValues(ReadStr, Z);
                //Если количество значений правильное
                if (Values.Count == _FieldNames.Count)
                {
                    // Rows whose value count differs from the header are skipped silently and not
                    // counted. Name is preset to empty so that a row without a name is caught by
                    // the check below.
                    Body = new ClassBody();
                    Body.Name = "";
                    for (j = 0; j < _FieldNames.Count; j++)
                    {
                        Value = Values[j];
                        // A header that matches no case is ignored, so extra columns in the file
                        // do no harm.
                        switch (_FieldNames[j])
                        {
                            case "Name":
                                Body.Name = Value;
                                break;
                            case "Pins":
                                int PinsValue;
                                // A Pins or SMD value that fails to parse leaves the field at its
                                // default instead of rejecting the row. SMD must be text that
                                // bool.TryParse accepts, such as True or false, so 1 or yes leaves
                                // it unset.
                                if (int.TryParse(Value, out PinsValue)) Body.Pins = PinsValue;
                                break;
                            case "SMD":
                                bool SmdValue;
                                if (bool.TryParse(Value, out SmdValue)) Body.SMD = SmdValue;
                                break;
                            case "Description":
                                Body.Description = Value;
                                break;
                        }

                    }
                    //Если наименование заполнено
                    if (Body.Name != "")
                    {
                        //Ищем тип в БД
                        ID = DB.BodyFindIDByName(Body.Name);
                        // An ID of 0 from the lookup is treated as not present in the database,
                        // and 0 from BodyAdd as a failed insert that is not counted.
                        if (ID == 0)
                        {
                            ID = DB.BodyAdd(Body);
                            if (ID != 0)
                            {
                                _RecSaved++;
                            }
                        }
                        else
                        {
                            // Asks once for each duplicate. No is the default button, so pressing
                            // Enter keeps the stored record.
                            Result = MessageBox.Show(
                                ClassLoc.St("В БД уже существует объект|DB already includes object") + " '" + Body.Name + "'" + Environment.NewLine +
                                ClassLoc.St("Перезаписать информацию в БД?|Rewrite the information in the DB?") + Environment.NewLine,
                                ClassLoc.St("Сохранить в БД|Save to DB"), MessageBoxButtons.YesNoCancel,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                            if (Result == DialogResult.Yes)
                            {
                                // Only the ID comes from the stored record. Every other field
                                // comes from this row, with defaults for columns the file lacks.
                                Body.ID = ID;
                                Flag = DB.BodyEdit(Body);
                                if (Flag)
                                {
                                    _RecSaved++;
                                }
                            }
                            // Cancel ends the whole import. Rows saved before it stay saved, the
                            // reader is still closed below, and the method still returns true.
                            if (Result == DialogResult.Cancel)
                            {
                                break;
                            }
                        }
                    }
                }//Если количество значений правильное
            }
            Reader.Close();
            // BodiesLoad runs only when at least one row was added or overwritten.
            if (_RecSaved > 0)
            {
                DB.BodiesLoad();
            }
            return true;
        }//Импорт типоразмеров
        //Импорт производителей
        public bool ImportManufacturers(string FileName, string Z, ClassDB DB)
        {
            // Follows the same flow as ImportPackages, for manufacturers. All four columns are
            // plain text, so no value can fail to parse. A duplicate Name prompts for an
            // overwrite, and Cancel ends the import.
            StreamReader Reader;
            try
            {
                Reader = new StreamReader(FileName, Encoding.Default);
            }
            catch
            {
                return false;
            }
            //Считываем заголовок
            Reader.ReadLine();
            string ReadStr;
            _RecSaved = 0;
            List<string> Values;
            ClassManufacturer Manufac;
            int j;
            string Value;
            int ID;
            DialogResult Result;
            bool Flag;
            //Считываем значения полей
            while (!Reader.EndOfStream)
            {
                ReadStr = Reader.ReadLine();
                Values = ClassCSV.GetFieldValues(ReadStr, Z);
                //Если количество значений правильное
                if (Values.Count == _FieldNames.Count)
                {
                    Manufac = new ClassManufacturer();
                    Manufac.Name = "";
                    for (j = 0; j < _FieldNames.Count; j++)
                    {
                        Value = Values[j];
                        switch (_FieldNames[j])
                        {
                            case "Name":
                                Manufac.Name = Value;
                                break;
                            case "FullName":
                                Manufac.FullName = Value;
                                break;
                            case "Site":
                                Manufac.Site = Value;
                                break;
                            case "Note":
                                Manufac.Note = Value;
                                break;
                        }

                    }
                    //Если наименование заполнено
                    if (Manufac.Name != "")
                    {
                        //Ищем производителя в БД
                        ID = DB.ManufacturerFindIDByName(Manufac.Name);
                        // 0 means not found. A manufacturer that already exists is changed only
                        // after the user answers Yes.
                        if (ID == 0)
                        {
                            ID = DB.ManufacturerAdd(Manufac);
                            if (ID != 0)
                            {
                                _RecSaved++;
                            }
                        }
                        else
                        {
                            Result = MessageBox.Show(
                                ClassLoc.St("В БД уже существует объект|DB already includes object") + " '" + Manufac.Name + "'" + Environment.NewLine +
                                ClassLoc.St("Перезаписать информацию в БД?|Rewrite the information in the DB?") + Environment.NewLine,
                                ClassLoc.St("Сохранить в БД|Save to DB"), MessageBoxButtons.YesNoCancel,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                            if (Result == DialogResult.Yes)
                            {
                                // As with packages, only the ID comes from the stored record, and
                                // the rest comes from this row.
                                Manufac.ID = ID;
                                Flag = DB.ManufacturerEdit(Manufac);
                                if (Flag)
                                {
                                    _RecSaved++;
                                }
                            }
                            if (Result == DialogResult.Cancel)
                            {
                                break;
                            }
                        }
                    }
                }//Если количество значений правильное
            }
            Reader.Close();
            if (_RecSaved > 0)
            {
                // ManufacturersLoad runs only when something was added or overwritten.
                DB.ManufacturersLoad();
            }
            return true;
        }//Импорт производителей
        //Импорт поставщиков
        public bool ImportDistributors(string FileName, string Z, ClassDB DB)
        {
            // Follows the same flow for distributors. Summa is the only numeric column, and the
            // header must read Summa, the literal tested below.
            StreamReader Reader;
            try
            {
                Reader = new StreamReader(FileName, Encoding.Default);
            }
            catch
            {
                return false;
            }
            //Считываем заголовок
            Reader.ReadLine();
            string ReadStr;
            _RecSaved = 0;
            List<string> Values;
            ClassProvider Dist;
            int j;
            string Value;
            int ID;
            DialogResult Result;
            bool Flag;
            //Считываем значения полей
            while (!Reader.EndOfStream)
            {
                ReadStr = Reader.ReadLine();
                Values = ClassCSV.GetFieldValues(ReadStr, Z);
                //Если количество значений правильное
                if (Values.Count == _FieldNames.Count)
                {
                    Dist = new ClassProvider();
                    Dist.Name = "";
                    for (j = 0; j < _FieldNames.Count; j++)
                    {
                        Value = Values[j];
                        switch (_FieldNames[j])
                        {
                            case "Name":
                                Dist.Name = Value;
                                break;
                            case "FullName":
                                Dist.FullName = Value;
                                break;
                            case "City":
                                Dist.City = Value;
                                break;
                            case "Address":
                                Dist.Address = Value;
                                break;
                            case "Site":
                                Dist.Site = Value;
                                break;
                            case "Summa":
                                int SummaValue;
                                // An amount that int.TryParse rejects, such as one with a decimal
                                // fraction, leaves Summa at its default while the row is still
                                // saved.
                                if (int.TryParse(Value, out SummaValue)) Dist.Summa = SummaValue;
                                break;
                        }

                    }
                    //Если наименование заполнено
                    if (Dist.Name != "")
                    {
                        //Ищем поставщика в БД
                        ID = DB.ProviderFindIDByName(Dist.Name);
                        // A new distributor counts only when ProviderAdd returns a non-zero ID.
                        if (ID == 0)
                        {
                            ID = DB.ProviderAdd(Dist);
                            if (ID != 0)
                            {
                                _RecSaved++;
                            }
                        }
                        else
                        {
                            Result = MessageBox.Show(
                                ClassLoc.St("В БД уже существует объект|DB already includes object") + " '" + Dist.Name + "'" + Environment.NewLine +
                                ClassLoc.St("Перезаписать информацию в БД?|Rewrite the information in the DB?") + Environment.NewLine,
                                ClassLoc.St("Сохранить в БД|Save to DB"), MessageBoxButtons.YesNoCancel,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                            if (Result == DialogResult.Yes)
                            {
                                Dist.ID = ID;
                                Flag = DB.ProviderEdit(Dist);
                                if (Flag)
                                {
                                    _RecSaved++;
                                }
                            }
                            if (Result == DialogResult.Cancel)
                            {
                                break;
                            }
                        }
                    }
                }//Если количество значений правильное
            }
            Reader.Close();
            if (_RecSaved > 0)
            {
                // ProvidersLoad runs only when something was added or overwritten.
                DB.ProvidersLoad();
            }
            return true;
        }//Импорт поставщиков
        //Импорт категорий
        public bool ImportGroups(string FileName, string Z, ClassDB DB)
        {
            // Imports categories in two levels per row. The parent named in ParentName is found or
            // created first, and the category itself is then looked up by name under that parent.
            // Unlike the packages, manufacturers and distributors imports, this one never asks the
            // user. Categories that already exist are left untouched, and only newly added ones
            // count in RecSaved. Parents created along the way are not counted.
            StreamReader Reader;
            try
            {
                Reader = new StreamReader(FileName, Encoding.Default);
            }
            catch
            {
                return false;
            }
            //Считываем заголовок
            Reader.ReadLine();
            string ReadStr;
            _RecSaved = 0;
            List<string> Values;
            ClassGroup Group;
            int j;
            string Value;
            ClassGroup ParentGroup;
            int ID;
            bool Flag;
            //Считываем значения полей
            while (!Reader.EndOfStream)
            {
                ReadStr = Reader.ReadLine();
                Values = ClassCSV.GetFieldValues(ReadStr, Z);
                //Если количество значений правильное
                if (Values.Count == _FieldNames.Count)
                {
                    Group = new ClassGroup();
                    Group.Name = "";
                    for (j = 0; j < _FieldNames.Count; j++)
                    {
                        Value = Values[j];
                        switch (_FieldNames[j])
                        {
                            case "ParentName":
                                Group.ParentName = Value;
                                break;
                            case "Name":
                                Group.Name = Value;
                                break;
                            case "Description":
                                Group.Description = Value;
                                break;
                        }

                    }
                    //Если наименование заполнено
                    if (Group.Name != "")
                    {
                        //Ищем родительскую группу в БД
                        ParentGroup = new ClassGroup();
                        ParentGroup.Name = Group.ParentName;
                        // With an empty ParentName there is no lookup or creation, and the
                        // category's Parent becomes the ID held by this fresh ClassGroup.
                        if (ParentGroup.Name != "")
                        {
                            Flag = DB.GroupFindByName(ParentGroup);
                            if (Flag)
                            {
                                Group.Parent = ParentGroup.ID;
                            }
                            else
                            {
                                //Если не нашли - создаем
                                ID = DB.GroupAdd(ParentGroup);
                                // A failed parent insert skips the whole row, so the category is
                                // never attached to a parent that could not be stored.
                                if (ID == 0)
                                {
                                    //Ошибка! Пропускаем загрузку этого наименования
                                    continue;
                                }
                                // Storing the new ID lets the assignment below link the category
                                // to the parent just created.
                                ParentGroup.ID = ID;
                            }
                        }
                        // Assigned after both branches, so found, created and empty parents all
                        // end up in Group.Parent.
                        Group.Parent = ParentGroup.ID;
                        //Ищем группу в БД
                        Flag = DB.GroupFindByNamePID(Group);
                        // Name and parent together decide identity, so the same name may exist
                        // under different parents. A match is skipped without counting.
                        if (!Flag)
                        {
                            ID = DB.GroupAdd(Group);
                            if (ID != 0)
                            {
                                _RecSaved++;
                            }
                        }
                    }
                }//Если количество значений правильное
            }
            Reader.Close();
            if (_RecSaved > 0)
            {
                // GroupsLoad runs only when at least one category was added.
                DB.GroupsLoad();
            }
            return true;
        }//Импорт категорий
        //Импорт компонентов
        public bool ImportComponents(string FileName, string Z, ClassDB DB)
        {
            // Imports components and creates whatever they reference along the way: a missing
            // manufacturer, package or category is added before the component itself. A row needs
            // both a component name and a category name. If any referenced record cannot be
            // created, continue skips the row. Components that DB.ComponentFind reports as present
            // are left as they are, without a prompt.
            StreamReader Reader;
            try
            {
                Reader = new StreamReader(FileName, Encoding.Default);
            }
            catch
            {
                return false;
            }
            //Считываем заголовок
            Reader.ReadLine();
            string ReadStr;
            _RecSaved = 0;
            List<string> Values;
            ClassComponent Comp;
            int j;
            string Value;
            ClassManufacturer Manufac;
            int ManufID;
            int ID;
            //Считываем значения полей
            while (!Reader.EndOfStream)
            {
                ReadStr = Reader.ReadLine();
                Values = ClassCSV.GetFieldValues(ReadStr, Z);
                //Если количество значений правильное
                if (Values.Count == _FieldNames.Count)
                {
                    // The nested names are cleared so that the empty checks below work when
                    // optional columns are absent.
                    Comp = new ClassComponent();
                    Comp.Name = "";
                    Comp.Body.Name = "";
                    Comp.ManufactName = "";
                    Comp.Group.Name = "";
                    for (j = 0; j < _FieldNames.Count; j++)
                    {
                        Value = Values[j];
                        switch (_FieldNames[j])
                        {
                            case "Name":
                                Comp.Name = Value;
                                break;
                            case "Code":
                                Comp.Code = Value;
                                break;
                            case "BodyName":
                                Comp.Body.Name = Value;
                                break;
                            case "ManufactName":
                                Comp.ManufactName = Value;
                                break;
                            case "PartNumber":
                                Comp.PartNumber = Value;
                                break;
                            case "OrderCode":
                                Comp.OrderCode = Value;
                                break;
                            case "Multiple":
                                int MultipleValue;
                                // Multiple and MinQty keep their defaults when the text is not an
                                // integer.
                                if (int.TryParse(Value, out MultipleValue)) Comp.Multiple = MultipleValue;
                                break;
                            case "MinQty":
                                int MinQtyValue;
                                if (int.TryParse(Value, out MinQtyValue)) Comp.MinQty = MinQtyValue;
                                break;
                            case "Description":
                                Comp.Description = Value;
                                break;
                            case "GroupName":
                                Comp.Group.Name = Value;
                                break;
                        }
                    }
                    //Если имя компонента и категория заполнены
                    if ((Comp.Name != "") && (Comp.Group.Name != ""))
                    {
                        //Если изготовитель указан
                        if (Comp.ManufactName != "")
                        {
                            // Matched by name only; 0 means there is no such manufacturer yet.
                            Comp.ManufacturerID = DB.ManufacturerFindIDByName(Comp.ManufactName);
                            if (Comp.ManufacturerID == 0)
                            {
                                //Если не нашли - создаем
                                Manufac = new ClassManufacturer();
                                // A manufacturer created here gets the given name as both its
                                // short and full name, and nothing else from the row.
                                Manufac.Name = Comp.ManufactName;
                                Manufac.FullName = Comp.ManufactName;
                                ManufID = DB.ManufacturerAdd(Manufac);
                                // Skipping here prevents a component whose manufacturer is named
                                // from being saved with a manufacturer ID of 0.
                                if (ManufID == 0)
                                {
                                    //Ошибка! Пропускаем загрузку этого наименования
                                    continue;
                                }
                                Comp.ManufacturerID = ManufID;
                            }
                        }//Если изготовитель указан
                        //Если корпус указан
                        if (Comp.Body.Name != "")
                        {
                            // The package is matched by name alone. A package created here carries
                            // only the name and whatever defaults the ClassComponent gave its
                            // Body.
                            Comp.Body.ID = DB.BodyFindIDByName(Comp.Body.Name);
                            if (Comp.Body.ID == 0)
                            {
                                //Если не нашли типоразмер - создаем
                                ID = DB.BodyAdd(Comp.Body);
                                if (ID == 0)
                                {
                                    //Ошибка! Пропускаем загрузку этого наименования
                                    continue;
                                }
                                Comp.Body.ID = ID;
                            }
                        }//Если корпус указан
                        // Here categories are matched by name only, not by name and parent as in
                        // ImportGroups. A category created here keeps the Parent its Group object
                        // had from construction.
                        if (!DB.GroupFindByName(Comp.Group))
                        {
                            //Если категории в БД не существует - создаем новую
                            ID = DB.GroupAdd(Comp.Group);
                            if (ID == 0)
                            {
                                //Ошибка! Пропускаем загрузку этого наименования
                                continue;
                            }
                            Comp.Group.ID = ID;
                        }
                        //Если компонента в БД не существует - создаем новую запись
                        if (!DB.ComponentFind(Comp))
                        {
                            // Only component inserts count. Referenced records created for this
                            // row do not change RecSaved.
                            ID = DB.ComponentAdd(Comp);
                            if (ID != 0)
                            {
                                _RecSaved++;
                            }
                        }
                    }
                }//Если количество значений правильное
            }
            Reader.Close();
            // GroupsLoad runs whether or not any component was saved, because categories may have
            // been created for rows whose component then already existed or failed to insert.
            DB.GroupsLoad();
            return true;
        }//Импорт компонентов
        //Импорт перечня элементов
        public bool ImportBOM(string FileName, string Z, ClassDB DB, ClassProduct product)
        {
            //Если перечень элементов для выбранного изделия уже есть
            if (DB.ComplectFindByProductID(product.ID))
            {
                // Replaces or creates the bill of materials for one product. If the product
                // already has one, the user is asked first, with No as the default button. No
                // returns false before the file is opened. Yes removes the existing lines through
                // ComplectsDel, and the import continues.
                DialogResult result = MessageBox.Show(
                    ClassLoc.St("Для изделия уже создан перечень элементов.|There is the BOM for this product in the DB.") + Environment.NewLine +
                    ClassLoc.St("Заменить перечень элементов?|Replace the BOM?"),
                    ClassLoc.St("Импорт данных|Import"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.No)
                {
                    return false;
                }
                DB.ComplectsDel(product.ID);
            }
            // Returns false when the file cannot be opened and true otherwise. RecSaved counts the
            // lines added.
            StreamReader Reader;
            try
            {
                Reader = new StreamReader(FileName, Encoding.Default);
            }
            catch
            {
                return false;
            }
            //Считываем заголовок
            Reader.ReadLine();
            string ReadStr;
            _RecSaved = 0;
            List<string> Values;
            ClassComplect Complect;
            int j;
            string Value;
            int ID;
            DialogResult Result;
            bool Flag;
            //Считываем значения полей
            while (!Reader.EndOfStream)
            {
                ReadStr = Reader.ReadLine();
                Values = ClassCSV.GetFieldValues(ReadStr, Z);
                //Если количество значений правильное
                if (Values.Count == _FieldNames.Count)
                {
                    // A new line object is built for every row. SN or Num values that fail to
                    // parse leave the object's defaults in place.
                    Complect = new ClassComplect();
                    for (j = 0; j < _FieldNames.Count; j++)
                    {
                        Value = Values[j];
                        switch (_FieldNames[j])
                        {
                            case "SN":
                                int SnValue;
                                if (int.TryParse(Value, out SnValue)) Complect.SN = SnValue;
                                break;
                            case "Position":
                                Complect.Position = Value;
                                break;
                            case "PartName":
                                Complect.ComponentName = Value;
                                break;
                            case "Num":
                                int NumValue;
                                if (int.TryParse(Value, out NumValue)) Complect.Num = NumValue;
                                break;
                            case "Note":
                                Complect.Note = Value;
                                break;
                        }
                    }
                    //Если наименование компонента и количество заполнены
                    if ((Complect.ComponentName != "") && (Complect.Num != 0))
                    {
                        //Ищем компонент в БД
                        ID = DB.ComponentFindIDByName(Complect.ComponentName);
                        // Rows with an empty part name or a quantity of 0 are skipped before this
                        // point. Components are matched by name only, and 0 means the name is
                        // unknown.
                        if (ID == 0)
                        {
                            // The question is whether to abort. Yes, the default button here, ends
                            // the import, while No and Cancel both skip just this line and
                            // continue with the next.
                            Result = MessageBox.Show(
                                ClassLoc.St("В БД отсутствует компонент|In the DB there is no information about the component") + " '" + Complect.ComponentName + "'" + Environment.NewLine +
                                ClassLoc.St("Прервать импорт?|Abort import?") + Environment.NewLine,
                                ClassLoc.St("Сохранить в БД|Save to DB"), MessageBoxButtons.YesNoCancel,
                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                            if (Result == DialogResult.Yes)
                            {
                                break;
                            }
                        }
                        else
                        {
                            // Each saved line is tied to the product passed in and to the
                            // component ID just found. SN, Position and Note come straight from
                            // the row.
                            Complect.Product = product.ID;
                            Complect.ComponentID = ID;
                            Flag = DB.ComplectAdd(Complect);
                            if (Flag)
                            {
                                _RecSaved++;
                            }
                        }
                    }
                }//Если количество значений правильное
            }
            // No list is reloaded after this import. The method returns true even when the user
            // aborted or nothing was saved.
            Reader.Close();
            return true;
        }//Импорт перечня элементов
    }
}
