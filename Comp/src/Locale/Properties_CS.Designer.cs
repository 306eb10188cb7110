namespace Comp.Locale {
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и пр.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Properties_CS {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Properties_CS() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Comp.Locale.Properties-CS", typeof(Properties_CS).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Переопределяет свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Описание радиоэлемента, отображаемого в проекте.
        /// </summary>
        internal static string ClassBody_Description {
            get {
                return ResourceManager.GetString("ClassBody_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassBody_Description_Cat {
            get {
                return ResourceManager.GetString("ClassBody_Description_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Описание радиоэлемента изображаемого в проекте.
        /// </summary>
        internal static string ClassBody_Description_Des {
            get {
                return ResourceManager.GetString("ClassBody_Description_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к изображению радиоэлемента.
        /// </summary>
        internal static string ClassBody_FootprintPath {
            get {
                return ResourceManager.GetString("ClassBody_FootprintPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassBody_FootprintPath_Cat {
            get {
                return ResourceManager.GetString("ClassBody_FootprintPath_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Путь к изображению радиоэлемента.
        /// </summary>
        internal static string ClassBody_FootprintPath_Des {
            get {
                return ResourceManager.GetString("ClassBody_FootprintPath_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ссылочное обозначение корпуса радиоэлемента (номер на плате).
        /// </summary>
        internal static string ClassBody_FootprintRef {
            get {
                return ResourceManager.GetString("ClassBody_FootprintRef", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassBody_FootprintRef_Cat {
            get {
                return ResourceManager.GetString("ClassBody_FootprintRef_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ссылочное обозначение корпуса радиоэлемента (номер на плате).
        /// </summary>
        internal static string ClassBody_FootprintRef_Des {
            get {
                return ResourceManager.GetString("ClassBody_FootprintRef_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ссылочное обозначение корпуса радиоэлемента (номер на схеме).
        /// </summary>
        internal static string ClassBody_FootprintRef2 {
            get {
                return ResourceManager.GetString("ClassBody_FootprintRef2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassBody_FootprintRef2_Cat {
            get {
                return ResourceManager.GetString("ClassBody_FootprintRef2_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ссылочное обозначение корпуса радиоэлемента (номер на схеме).
        /// </summary>
        internal static string ClassBody_FootprintRef2_Des {
            get {
                return ResourceManager.GetString("ClassBody_FootprintRef2_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ID.
        /// </summary>
        internal static string ClassBody_ID {
            get {
                return ResourceManager.GetString("ClassBody_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassBody_ID_Cat {
            get {
                return ResourceManager.GetString("ClassBody_ID_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уникальный ID корпуса радиоэлемента.
        /// </summary>
        internal static string ClassBody_ID_Des {
            get {
                return ResourceManager.GetString("ClassBody_ID_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Миниатюра.
        /// </summary>
        internal static string ClassBody_miniPhoto {
            get {
                return ResourceManager.GetString("ClassBody_miniPhoto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassBody_miniPhoto_Cat {
            get {
                return ResourceManager.GetString("ClassBody_miniPhoto_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Миниатюра.
        /// </summary>
        internal static string ClassBody_miniPhoto_Des {
            get {
                return ResourceManager.GetString("ClassBody_miniPhoto_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Название.
        /// </summary>
        internal static string ClassBody_Name {
            get {
                return ResourceManager.GetString("ClassBody_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassBody_Name_Cat {
            get {
                return ResourceManager.GetString("ClassBody_Name_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Название корпуса радиоэлемента.
        /// </summary>
        internal static string ClassBody_Name_Des {
            get {
                return ResourceManager.GetString("ClassBody_Name_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выводы.
        /// </summary>
        internal static string ClassBody_Pins {
            get {
                return ResourceManager.GetString("ClassBody_Pins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassBody_Pins_Cat {
            get {
                return ResourceManager.GetString("ClassBody_Pins_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выводы корпуса радиоэлемента.
        /// </summary>
        internal static string ClassBody_Pins_Des {
            get {
                return ResourceManager.GetString("ClassBody_Pins_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Монтаж.
        /// </summary>
        internal static string ClassBody_SMD {
            get {
                return ResourceManager.GetString("ClassBody_SMD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassBody_SMD_Cat {
            get {
                return ResourceManager.GetString("ClassBody_SMD_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Способ монтажа корпуса радиоэлемента.
        /// </summary>
        internal static string ClassBody_SMD_Des {
            get {
                return ResourceManager.GetString("ClassBody_SMD_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подразделение.
        /// </summary>
        internal static string ClassDept_Name {
            get {
                return ResourceManager.GetString("ClassDept_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassDept_Name_Cat {
            get {
                return ResourceManager.GetString("ClassDept_Name_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Название подразделения.
        /// </summary>
        internal static string ClassDept_Name_Des {
            get {
                return ResourceManager.GetString("ClassDept_Name_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Описание.
        /// </summary>
        internal static string ClassGroup_Description {
            get {
                return ResourceManager.GetString("ClassGroup_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassGroup_Description_Cat {
            get {
                return ResourceManager.GetString("ClassGroup_Description_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Описание группы.
        /// </summary>
        internal static string ClassGroup_Description_Des {
            get {
                return ResourceManager.GetString("ClassGroup_Description_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ID.
        /// </summary>
        internal static string ClassGroup_ID {
            get {
                return ResourceManager.GetString("ClassGroup_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassGroup_ID_Cat {
            get {
                return ResourceManager.GetString("ClassGroup_ID_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уникальный ID группы.
        /// </summary>
        internal static string ClassGroup_ID_Des {
            get {
                return ResourceManager.GetString("ClassGroup_ID_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Группа.
        /// </summary>
        internal static string ClassGroup_Name {
            get {
                return ResourceManager.GetString("ClassGroup_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassGroup_Name_Cat {
            get {
                return ResourceManager.GetString("ClassGroup_Name_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Группа.
        /// </summary>
        internal static string ClassGroup_Name_Des {
            get {
                return ResourceManager.GetString("ClassGroup_Name_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Полное имя.
        /// </summary>
        internal static string ClassManufacturer_FullName {
            get {
                return ResourceManager.GetString("ClassManufacturer_FullName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassManufacturer_FullName_Cat {
            get {
                return ResourceManager.GetString("ClassManufacturer_FullName_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Полное имя производителя.
        /// </summary>
        internal static string ClassManufacturer_FullName_Des {
            get {
                return ResourceManager.GetString("ClassManufacturer_FullName_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ID.
        /// </summary>
        internal static string ClassManufacturer_ID {
            get {
                return ResourceManager.GetString("ClassManufacturer_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassManufacturer_ID_Cat {
            get {
                return ResourceManager.GetString("ClassManufacturer_ID_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Уникальный ID производителя.
        /// </summary>
        internal static string ClassManufacturer_ID_Des {
            get {
                return ResourceManager.GetString("ClassManufacturer_ID_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Название.
        /// </summary>
        internal static string ClassManufacturer_Name {
            get {
                return ResourceManager.GetString("ClassManufacturer_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassManufacturer_Name_Cat {
            get {
                return ResourceManager.GetString("ClassManufacturer_Name_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Название производителя.
        /// </summary>
        internal static string ClassManufacturer_Name_Des {
            get {
                return ResourceManager.GetString("ClassManufacturer_Name_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Примечание.
        /// </summary>
        internal static string ClassManufacturer_Note {
            get {
                return ResourceManager.GetString("ClassManufacturer_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassManufacturer_Note_Cat {
            get {
                return ResourceManager.GetString("ClassManufacturer_Note_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Примечание производителя.
        /// </summary>
        internal static string ClassManufacturer_Note_Des {
            get {
                return ResourceManager.GetString("ClassManufacturer_Note_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сайт.
        /// </summary>
        internal static string ClassManufacturer_Site {
            get {
                return ResourceManager.GetString("ClassManufacturer_Site", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassManufacturer_Site_Cat {
            get {
                return ResourceManager.GetString("ClassManufacturer_Site_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сайт производителя.
        /// </summary>
        internal static string ClassManufacturer_Site_Des {
            get {
                return ResourceManager.GetString("ClassManufacturer_Site_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Блок.
        /// </summary>
        internal static string ClassStore_Block {
            get {
                return ResourceManager.GetString("ClassStore_Block", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassStore_Block_Cat {
            get {
                return ResourceManager.GetString("ClassStore_Block_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Блок ячейки хранения.
        /// </summary>
        internal static string ClassStore_Block_Des {
            get {
                return ResourceManager.GetString("ClassStore_Block_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Описание.
        /// </summary>
        internal static string ClassStore_Description {
            get {
                return ResourceManager.GetString("ClassStore_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassStore_Description_Cat {
            get {
                return ResourceManager.GetString("ClassStore_Description_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Описание ячейки хранения.
        /// </summary>
        internal static string ClassStore_Description_Des {
            get {
                return ResourceManager.GetString("ClassStore_Description_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Полное имя.
        /// </summary>
        internal static string ClassStore_Full {
            get {
                return ResourceManager.GetString("ClassStore_Full", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassStore_Full_Cat {
            get {
                return ResourceManager.GetString("ClassStore_Full_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Полное имя ячейки хранения.
        /// </summary>
        internal static string ClassStore_Full_Des {
            get {
                return ResourceManager.GetString("ClassStore_Full_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Полное имя.
        /// </summary>
        internal static string ClassStore_FullName {
            get {
                return ResourceManager.GetString("ClassStore_FullName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassStore_FullName_Cat {
            get {
                return ResourceManager.GetString("ClassStore_FullName_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Полное имя контейнера в котором находится данная ячейка хранения.
        /// </summary>
        internal static string ClassStore_FullName_Des {
            get {
                return ResourceManager.GetString("ClassStore_FullName_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Название.
        /// </summary>
        internal static string ClassStore_Name {
            get {
                return ResourceManager.GetString("ClassStore_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassStore_Name_Cat {
            get {
                return ResourceManager.GetString("ClassStore_Name_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Название ячейки хранения.
        /// </summary>
        internal static string ClassStore_Name_Des {
            get {
                return ResourceManager.GetString("ClassStore_Name_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Объём.
        /// </summary>
        internal static string ClassStore_Volume {
            get {
                return ResourceManager.GetString("ClassStore_Volume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassStore_Volume_Cat {
            get {
                return ResourceManager.GetString("ClassStore_Volume_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Объём ячейки хранения.
        /// </summary>
        internal static string ClassStore_Volume_Des {
            get {
                return ResourceManager.GetString("ClassStore_Volume_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пустая позиция.
        /// </summary>
        internal static string ClassStructure_BlankName {
            get {
                return ResourceManager.GetString("ClassStructure_BlankName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassStructure_BlankName_Cat {
            get {
                return ResourceManager.GetString("ClassStructure_BlankName_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Имя пустой позиции.
        ///Пример только для чтения.
        /// </summary>
        internal static string ClassStructure_BlankName_Des {
            get {
                return ResourceManager.GetString("ClassStructure_BlankName_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Описание.
        /// </summary>
        internal static string ClassStructure_Description {
            get {
                return ResourceManager.GetString("ClassStructure_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassStructure_Description_Cat {
            get {
                return ResourceManager.GetString("ClassStructure_Description_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Опиание позиции.
        /// </summary>
        internal static string ClassStructure_Description_Des {
            get {
                return ResourceManager.GetString("ClassStructure_Description_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отображаемое имя позиции.
        /// </summary>
        internal static string ClassStructure_DisplayName {
            get {
                return ResourceManager.GetString("ClassStructure_DisplayName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassStructure_DisplayName_Cat {
            get {
                return ResourceManager.GetString("ClassStructure_DisplayName_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отображаемое имя позиции.
        /// </summary>
        internal static string ClassStructure_DisplayName_Des {
            get {
                return ResourceManager.GetString("ClassStructure_DisplayName_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Название.
        /// </summary>
        internal static string ClassStructure_Name {
            get {
                return ResourceManager.GetString("ClassStructure_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassStructure_Name_Cat {
            get {
                return ResourceManager.GetString("ClassStructure_Name_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Название позиции.
        /// </summary>
        internal static string ClassStructure_Name_Des {
            get {
                return ResourceManager.GetString("ClassStructure_Name_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Примечание.
        /// </summary>
        internal static string ClassStructure_Note {
            get {
                return ResourceManager.GetString("ClassStructure_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassStructure_Note_Cat {
            get {
                return ResourceManager.GetString("ClassStructure_Note_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Примечание позиции.
        /// </summary>
        internal static string ClassStructure_Note_Des {
            get {
                return ResourceManager.GetString("ClassStructure_Note_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Кол-во.
        /// </summary>
        internal static string ClassStructure_Qty {
            get {
                return ResourceManager.GetString("ClassStructure_Qty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Основное.
        /// </summary>
        internal static string ClassStructure_Qty_Cat {
            get {
                return ResourceManager.GetString("ClassStructure_Qty_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Количество радиоэлементов данного типа установленного на схеме.
        /// </summary>
        internal static string ClassStructure_Qty_Des {
            get {
                return ResourceManager.GetString("ClassStructure_Qty_Des", resourceCulture);
            }
        }
    }
}
