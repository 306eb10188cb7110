#pragma warning disable 1591

namespace Comp {
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически с помощью StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Properties_RU {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Properties_RU() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Comp.Properties-RU", typeof(Properties_RU).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Перезаписывает свойство CurrentUICulture текущего потока для всех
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
        ///   Ищет локализованную строку, похожую на Комментарий.
        /// </summary>
        internal static string ClassBody_Description {
            get {
                return ResourceManager.GetString("ClassBody_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изделия.
        /// </summary>
        internal static string ClassBody_Description_Cat {
            get {
                return ResourceManager.GetString("ClassBody_Description_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Комментарий.
        /// </summary>
        internal static string ClassBody_Description_Des {
            get {
                return ResourceManager.GetString("ClassBody_Description_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код.
        /// </summary>
        internal static string ClassBody_ID {
            get {
                return ResourceManager.GetString("ClassBody_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изделия.
        /// </summary>
        internal static string ClassBody_ID_Cat {
            get {
                return ResourceManager.GetString("ClassBody_ID_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код.
        /// </summary>
        internal static string ClassBody_ID_Des {
            get {
                return ResourceManager.GetString("ClassBody_ID_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Фотография.
        /// </summary>
        internal static string ClassBody_miniPhoto {
            get {
                return ResourceManager.GetString("ClassBody_miniPhoto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изделия.
        /// </summary>
        internal static string ClassBody_miniPhoto_Cat {
            get {
                return ResourceManager.GetString("ClassBody_miniPhoto_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Фотография.
        /// </summary>
        internal static string ClassBody_miniPhoto_Des {
            get {
                return ResourceManager.GetString("ClassBody_miniPhoto_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        internal static string ClassBody_Name {
            get {
                return ResourceManager.GetString("ClassBody_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изделия.
        /// </summary>
        internal static string ClassBody_Name_Cat {
            get {
                return ResourceManager.GetString("ClassBody_Name_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        internal static string ClassBody_Name_Des {
            get {
                return ResourceManager.GetString("ClassBody_Name_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Количество выводов.
        /// </summary>
        internal static string ClassBody_Pins {
            get {
                return ResourceManager.GetString("ClassBody_Pins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изделия.
        /// </summary>
        internal static string ClassBody_Pins_Cat {
            get {
                return ResourceManager.GetString("ClassBody_Pins_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Количество выводов.
        /// </summary>
        internal static string ClassBody_Pins_Des {
            get {
                return ResourceManager.GetString("ClassBody_Pins_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Планарный.
        /// </summary>
        internal static string ClassBody_SMD {
            get {
                return ResourceManager.GetString("ClassBody_SMD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изделия.
        /// </summary>
        internal static string ClassBody_SMD_Cat {
            get {
                return ResourceManager.GetString("ClassBody_SMD_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Планарный.
        /// </summary>
        internal static string ClassBody_SMD_Des {
            get {
                return ResourceManager.GetString("ClassBody_SMD_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Компонент.
        /// </summary>
        internal static string ClassComplect_ComponentName {
            get {
                return ResourceManager.GetString("ClassComplect_ComponentName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Компоненты.
        /// </summary>
        internal static string ClassComplect_ComponentName_Cat {
            get {
                return ResourceManager.GetString("ClassComplect_ComponentName_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Название компонента.
        /// </summary>
        internal static string ClassComplect_ComponentName_Des {
            get {
                return ResourceManager.GetString("ClassComplect_ComponentName_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Примечание.
        /// </summary>
        internal static string ClassComplect_Note {
            get {
                return ResourceManager.GetString("ClassComplect_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Компоненты.
        /// </summary>
        internal static string ClassComplect_Note_Cat {
            get {
                return ResourceManager.GetString("ClassComplect_Note_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Примечание к компоненту.
        /// </summary>
        internal static string ClassComplect_Note_Des {
            get {
                return ResourceManager.GetString("ClassComplect_Note_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Номер.
        /// </summary>
        internal static string ClassComplect_Num {
            get {
                return ResourceManager.GetString("ClassComplect_Num", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Компоненты.
        /// </summary>
        internal static string ClassComplect_Num_Cat {
            get {
                return ResourceManager.GetString("ClassComplect_Num_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Номер компонента.
        /// </summary>
        internal static string ClassComplect_Num_Des {
            get {
                return ResourceManager.GetString("ClassComplect_Num_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Компонент.
        /// </summary>
        internal static string ClassComplect_PartName {
            get {
                return ResourceManager.GetString("ClassComplect_PartName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Компоненты.
        /// </summary>
        internal static string ClassComplect_PartName_Cat {
            get {
                return ResourceManager.GetString("ClassComplect_PartName_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование компонента.
        /// </summary>
        internal static string ClassComplect_PartName_Des {
            get {
                return ResourceManager.GetString("ClassComplect_PartName_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Позиционное обозначение.
        /// </summary>
        internal static string ClassComplect_Position {
            get {
                return ResourceManager.GetString("ClassComplect_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Компоненты.
        /// </summary>
        internal static string ClassComplect_Position_Cat {
            get {
                return ResourceManager.GetString("ClassComplect_Position_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Позиционное обозначение для каждого компонента в комплекте.
        /// </summary>
        internal static string ClassComplect_Position_Des {
            get {
                return ResourceManager.GetString("ClassComplect_Position_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Серийный номер.
        /// </summary>
        internal static string ClassComplect_SN {
            get {
                return ResourceManager.GetString("ClassComplect_SN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Компоненты.
        /// </summary>
        internal static string ClassComplect_SN_Cat {
            get {
                return ResourceManager.GetString("ClassComplect_SN_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Серийный номер.
        /// </summary>
        internal static string ClassComplect_SN_Des {
            get {
                return ResourceManager.GetString("ClassComplect_SN_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Номер_изделия.
        /// </summary>
        internal static string ClassComplex_Num {
            get {
                return ResourceManager.GetString("ClassComplex_Num", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изделия.
        /// </summary>
        internal static string ClassComplex_Num_Cat {
            get {
                return ResourceManager.GetString("ClassComplex_Num_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Номер_изделия.
        /// </summary>
        internal static string ClassComplex_Num_Des {
            get {
                return ResourceManager.GetString("ClassComplex_Num_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изделие.
        /// </summary>
        internal static string ClassComplex_ProductName {
            get {
                return ResourceManager.GetString("ClassComplex_ProductName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изделия.
        /// </summary>
        internal static string ClassComplex_ProductName_Cat {
            get {
                return ResourceManager.GetString("ClassComplex_ProductName_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование продукта.
        /// </summary>
        internal static string ClassComplex_ProductName_Des {
            get {
                return ResourceManager.GetString("ClassComplex_ProductName_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Серийный номер.
        /// </summary>
        internal static string ClassComplex_SN {
            get {
                return ResourceManager.GetString("ClassComplex_SN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изделия.
        /// </summary>
        internal static string ClassComplex_SN_Cat {
            get {
                return ResourceManager.GetString("ClassComplex_SN_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Серийный номер.
        /// </summary>
        internal static string ClassComplex_SN_Des {
            get {
                return ResourceManager.GetString("ClassComplex_SN_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Комментарий.
        /// </summary>
        internal static string ClassGroup_Description {
            get {
                return ResourceManager.GetString("ClassGroup_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Группа.
        /// </summary>
        internal static string ClassGroup_Description_Cat {
            get {
                return ResourceManager.GetString("ClassGroup_Description_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Комментарий.
        /// </summary>
        internal static string ClassGroup_Description_Des {
            get {
                return ResourceManager.GetString("ClassGroup_Description_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код.
        /// </summary>
        internal static string ClassGroup_ID {
            get {
                return ResourceManager.GetString("ClassGroup_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Группа.
        /// </summary>
        internal static string ClassGroup_ID_Cat {
            get {
                return ResourceManager.GetString("ClassGroup_ID_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код.
        /// </summary>
        internal static string ClassGroup_ID_Des {
            get {
                return ResourceManager.GetString("ClassGroup_ID_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        internal static string ClassGroup_Name {
            get {
                return ResourceManager.GetString("ClassGroup_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Группа.
        /// </summary>
        internal static string ClassGroup_Name_Cat {
            get {
                return ResourceManager.GetString("ClassGroup_Name_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        internal static string ClassGroup_Name_Des {
            get {
                return ResourceManager.GetString("ClassGroup_Name_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Комментарии.
        /// </summary>
        internal static string ClassKit_Description {
            get {
                return ResourceManager.GetString("ClassKit_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на OEM комплект.
        /// </summary>
        internal static string ClassKit_Description_Cat {
            get {
                return ResourceManager.GetString("ClassKit_Description_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Комментарии.
        /// </summary>
        internal static string ClassKit_Description_Des {
            get {
                return ResourceManager.GetString("ClassKit_Description_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        internal static string ClassKit_Name {
            get {
                return ResourceManager.GetString("ClassKit_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на OEM комплект.
        /// </summary>
        internal static string ClassKit_Name_Cat {
            get {
                return ResourceManager.GetString("ClassKit_Name_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование комплекта.
        /// </summary>
        internal static string ClassKit_Name_Des {
            get {
                return ResourceManager.GetString("ClassKit_Name_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Серийный номер.
        /// </summary>
        internal static string ClassLicense_Code {
            get {
                return ResourceManager.GetString("ClassLicense_Code", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изделия.
        /// </summary>
        internal static string ClassLicense_Code_Cat {
            get {
                return ResourceManager.GetString("ClassLicense_Code_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Серийный номер.
        /// </summary>
        internal static string ClassLicense_Code_Des {
            get {
                return ResourceManager.GetString("ClassLicense_Code_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Комментарии.
        /// </summary>
        internal static string ClassLicense_Description {
            get {
                return ResourceManager.GetString("ClassLicense_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Лицензии.
        /// </summary>
        internal static string ClassLicense_Description_Cat {
            get {
                return ResourceManager.GetString("ClassLicense_Description_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Комментарии.
        /// </summary>
        internal static string ClassLicense_Description_Des {
            get {
                return ResourceManager.GetString("ClassLicense_Description_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Лицензионный ключ.
        /// </summary>
        internal static string ClassLicense_Key {
            get {
                return ResourceManager.GetString("ClassLicense_Key", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Лицензии.
        /// </summary>
        internal static string ClassLicense_Key_Cat {
            get {
                return ResourceManager.GetString("ClassLicense_Key_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Лицензионный ключ для привязки.
        /// </summary>
        internal static string ClassLicense_Key_Des {
            get {
                return ResourceManager.GetString("ClassLicense_Key_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Состояние.
        /// </summary>
        internal static string ClassLicense_State {
            get {
                return ResourceManager.GetString("ClassLicense_State", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Лицензии.
        /// </summary>
        internal static string ClassLicense_State_Cat {
            get {
                return ResourceManager.GetString("ClassLicense_State_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Состояние лицензии.
        /// </summary>
        internal static string ClassLicense_State_Des {
            get {
                return ResourceManager.GetString("ClassLicense_State_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип.
        /// </summary>
        internal static string ClassLicense_Type {
            get {
                return ResourceManager.GetString("ClassLicense_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Лицензии.
        /// </summary>
        internal static string ClassLicense_Type_Cat {
            get {
                return ResourceManager.GetString("ClassLicense_Type_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Тип лицензии.
        /// </summary>
        internal static string ClassLicense_Type_Des {
            get {
                return ResourceManager.GetString("ClassLicense_Type_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Полное_наименование.
        /// </summary>
        internal static string ClassManufacturer_FullName {
            get {
                return ResourceManager.GetString("ClassManufacturer_FullName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Производитель.
        /// </summary>
        internal static string ClassManufacturer_FullName_Cat {
            get {
                return ResourceManager.GetString("ClassManufacturer_FullName_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Полное_наименование.
        /// </summary>
        internal static string ClassManufacturer_FullName_Des {
            get {
                return ResourceManager.GetString("ClassManufacturer_FullName_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код.
        /// </summary>
        internal static string ClassManufacturer_ID {
            get {
                return ResourceManager.GetString("ClassManufacturer_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Производитель.
        /// </summary>
        internal static string ClassManufacturer_ID_Cat {
            get {
                return ResourceManager.GetString("ClassManufacturer_ID_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код.
        /// </summary>
        internal static string ClassManufacturer_ID_Des {
            get {
                return ResourceManager.GetString("ClassManufacturer_ID_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        internal static string ClassManufacturer_Name {
            get {
                return ResourceManager.GetString("ClassManufacturer_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Производитель.
        /// </summary>
        internal static string ClassManufacturer_Name_Cat {
            get {
                return ResourceManager.GetString("ClassManufacturer_Name_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        internal static string ClassManufacturer_Name_Des {
            get {
                return ResourceManager.GetString("ClassManufacturer_Name_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Комментарии.
        /// </summary>
        internal static string ClassManufacturer_Note {
            get {
                return ResourceManager.GetString("ClassManufacturer_Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Производитель.
        /// </summary>
        internal static string ClassManufacturer_Note_Cat {
            get {
                return ResourceManager.GetString("ClassManufacturer_Note_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Комментарии.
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
        ///   Ищет локализованную строку, похожую на Производитель.
        /// </summary>
        internal static string ClassManufacturer_Site_Cat {
            get {
                return ResourceManager.GetString("ClassManufacturer_Site_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сайт.
        /// </summary>
        internal static string ClassManufacturer_Site_Des {
            get {
                return ResourceManager.GetString("ClassManufacturer_Site_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Комментарий.
        /// </summary>
        internal static string ClassProduct_Description {
            get {
                return ResourceManager.GetString("ClassProduct_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изделия.
        /// </summary>
        internal static string ClassProduct_Description_Cat {
            get {
                return ResourceManager.GetString("ClassProduct_Description_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Комментарий.
        /// </summary>
        internal static string ClassProduct_Description_Des {
            get {
                return ResourceManager.GetString("ClassProduct_Description_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код.
        /// </summary>
        internal static string ClassProduct_ID {
            get {
                return ResourceManager.GetString("ClassProduct_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изделия.
        /// </summary>
        internal static string ClassProduct_ID_Cat {
            get {
                return ResourceManager.GetString("ClassProduct_ID_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код.
        /// </summary>
        internal static string ClassProduct_ID_Des {
            get {
                return ResourceManager.GetString("ClassProduct_ID_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        internal static string ClassProduct_Name {
            get {
                return ResourceManager.GetString("ClassProduct_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изделия.
        /// </summary>
        internal static string ClassProduct_Name_Cat {
            get {
                return ResourceManager.GetString("ClassProduct_Name_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        internal static string ClassProduct_Name_Des {
            get {
                return ResourceManager.GetString("ClassProduct_Name_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Размер по X.
        /// </summary>
        internal static string ClassProduct_PlateX {
            get {
                return ResourceManager.GetString("ClassProduct_PlateX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изделия.
        /// </summary>
        internal static string ClassProduct_PlateX_Cat {
            get {
                return ResourceManager.GetString("ClassProduct_PlateX_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Размер платы по X.
        /// </summary>
        internal static string ClassProduct_PlateX_Des {
            get {
                return ResourceManager.GetString("ClassProduct_PlateX_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Размер по Y.
        /// </summary>
        internal static string ClassProduct_PlateY {
            get {
                return ResourceManager.GetString("ClassProduct_PlateY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Изделия.
        /// </summary>
        internal static string ClassProduct_PlateY_Cat {
            get {
                return ResourceManager.GetString("ClassProduct_PlateY_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Размер платы по Y.
        /// </summary>
        internal static string ClassProduct_PlateY_Des {
            get {
                return ResourceManager.GetString("ClassProduct_PlateY_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Адрес.
        /// </summary>
        internal static string ClassProvider_Address {
            get {
                return ResourceManager.GetString("ClassProvider_Address", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поставщик.
        /// </summary>
        internal static string ClassProvider_Address_Cat {
            get {
                return ResourceManager.GetString("ClassProvider_Address_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Адрес.
        /// </summary>
        internal static string ClassProvider_Address_Des {
            get {
                return ResourceManager.GetString("ClassProvider_Address_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Город.
        /// </summary>
        internal static string ClassProvider_City {
            get {
                return ResourceManager.GetString("ClassProvider_City", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поставщик.
        /// </summary>
        internal static string ClassProvider_City_Cat {
            get {
                return ResourceManager.GetString("ClassProvider_City_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Город.
        /// </summary>
        internal static string ClassProvider_City_Des {
            get {
                return ResourceManager.GetString("ClassProvider_City_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Полное_наименование.
        /// </summary>
        internal static string ClassProvider_FullName {
            get {
                return ResourceManager.GetString("ClassProvider_FullName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поставщик.
        /// </summary>
        internal static string ClassProvider_FullName_Cat {
            get {
                return ResourceManager.GetString("ClassProvider_FullName_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Полное_наименование.
        /// </summary>
        internal static string ClassProvider_FullName_Des {
            get {
                return ResourceManager.GetString("ClassProvider_FullName_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код.
        /// </summary>
        internal static string ClassProvider_ID {
            get {
                return ResourceManager.GetString("ClassProvider_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поставщик.
        /// </summary>
        internal static string ClassProvider_ID_Cat {
            get {
                return ResourceManager.GetString("ClassProvider_ID_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Код.
        /// </summary>
        internal static string ClassProvider_ID_Des {
            get {
                return ResourceManager.GetString("ClassProvider_ID_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Логин.
        /// </summary>
        internal static string ClassProvider_Login {
            get {
                return ResourceManager.GetString("ClassProvider_Login", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поставщик.
        /// </summary>
        internal static string ClassProvider_Login_Cat {
            get {
                return ResourceManager.GetString("ClassProvider_Login_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Логин.
        /// </summary>
        internal static string ClassProvider_Login_Des {
            get {
                return ResourceManager.GetString("ClassProvider_Login_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        internal static string ClassProvider_Name {
            get {
                return ResourceManager.GetString("ClassProvider_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поставщик.
        /// </summary>
        internal static string ClassProvider_Name_Cat {
            get {
                return ResourceManager.GetString("ClassProvider_Name_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        internal static string ClassProvider_Name_Des {
            get {
                return ResourceManager.GetString("ClassProvider_Name_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пароль.
        /// </summary>
        internal static string ClassProvider_Password {
            get {
                return ResourceManager.GetString("ClassProvider_Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поставщик.
        /// </summary>
        internal static string ClassProvider_Password_Cat {
            get {
                return ResourceManager.GetString("ClassProvider_Password_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Пароль.
        /// </summary>
        internal static string ClassProvider_Password_Des {
            get {
                return ResourceManager.GetString("ClassProvider_Password_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сайт.
        /// </summary>
        internal static string ClassProvider_Site {
            get {
                return ResourceManager.GetString("ClassProvider_Site", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поставщик.
        /// </summary>
        internal static string ClassProvider_Site_Cat {
            get {
                return ResourceManager.GetString("ClassProvider_Site_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сайт.
        /// </summary>
        internal static string ClassProvider_Site_Des {
            get {
                return ResourceManager.GetString("ClassProvider_Site_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сумма.
        /// </summary>
        internal static string ClassProvider_Summa {
            get {
                return ResourceManager.GetString("ClassProvider_Summa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Поставщик.
        /// </summary>
        internal static string ClassProvider_Summa_Cat {
            get {
                return ResourceManager.GetString("ClassProvider_Summa_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сумма.
        /// </summary>
        internal static string ClassProvider_Summa_Des {
            get {
                return ResourceManager.GetString("ClassProvider_Summa_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заблокирован.
        /// </summary>
        internal static string ClassStore_Block {
            get {
                return ResourceManager.GetString("ClassStore_Block", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Хранилище.
        /// </summary>
        internal static string ClassStore_Block_Cat {
            get {
                return ResourceManager.GetString("ClassStore_Block_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заблокирован.
        /// </summary>
        internal static string ClassStore_Block_Des {
            get {
                return ResourceManager.GetString("ClassStore_Block_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Комментарий.
        /// </summary>
        internal static string ClassStore_Description {
            get {
                return ResourceManager.GetString("ClassStore_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Хранилище.
        /// </summary>
        internal static string ClassStore_Description_Cat {
            get {
                return ResourceManager.GetString("ClassStore_Description_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Комментарий.
        /// </summary>
        internal static string ClassStore_Description_Des {
            get {
                return ResourceManager.GetString("ClassStore_Description_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заполнен.
        /// </summary>
        internal static string ClassStore_Full {
            get {
                return ResourceManager.GetString("ClassStore_Full", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Хранилище.
        /// </summary>
        internal static string ClassStore_Full_Cat {
            get {
                return ResourceManager.GetString("ClassStore_Full_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Заполнен.
        /// </summary>
        internal static string ClassStore_Full_Des {
            get {
                return ResourceManager.GetString("ClassStore_Full_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        internal static string ClassStore_Name {
            get {
                return ResourceManager.GetString("ClassStore_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Хранилище.
        /// </summary>
        internal static string ClassStore_Name_Cat {
            get {
                return ResourceManager.GetString("ClassStore_Name_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Наименование.
        /// </summary>
        internal static string ClassStore_Name_Des {
            get {
                return ResourceManager.GetString("ClassStore_Name_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Объем.
        /// </summary>
        internal static string ClassStore_Volume {
            get {
                return ResourceManager.GetString("ClassStore_Volume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Хранилище.
        /// </summary>
        internal static string ClassStore_Volume_Cat {
            get {
                return ResourceManager.GetString("ClassStore_Volume_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Объем.
        /// </summary>
        internal static string ClassStore_Volume_Des {
            get {
                return ResourceManager.GetString("ClassStore_Volume_Des", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
