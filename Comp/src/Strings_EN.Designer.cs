namespace Comp {
    using System;
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс был автоматически создан средством StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Strings_EN {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings_EN() {
        }
        /// <summary>
        ///   Возврат кэшированного экземпляра ResourceManager, использованного этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Comp.Strings-EN", typeof(Strings_EN).Assembly);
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
        ///   Ищет локализованную строку, похожую на About.
        /// </summary>
        internal static string About {
            get {
                return ResourceManager.GetString("About", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Absent components:.
        /// </summary>
        internal static string AbsentComponents {
            get {
                return ResourceManager.GetString("AbsentComponents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Active. Поиск активных пользователей.
        /// </summary>
        internal static string Active {
            get {
                return ResourceManager.GetString("Active", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Active license:.
        /// </summary>
        internal static string ActiveLicense {
            get {
                return ResourceManager.GetString("ActiveLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Actual data in the package:.
        /// </summary>
        internal static string ActualData {
            get {
                return ResourceManager.GetString("ActualData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Add. Поиск сообщения &apos;Add&quot; операции.
        /// </summary>
        internal static string Add {
            get {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Add to the list of products.
        /// </summary>
        internal static string AddBOM {
            get {
                return ResourceManager.GetString("AddBOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Add component. Поиск сообщения &apos;Add&quot; метку на кнопке.
        /// </summary>
        internal static string AddComponent {
            get {
                return ResourceManager.GetString("AddComponent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Add components. поиск сообщения &apos;Add&quot; метку на кнопке.
        /// </summary>
        internal static string AddComponents {
            get {
                return ResourceManager.GetString("AddComponents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Add kit.
        /// </summary>
        internal static string AddKit {
            get {
                return ResourceManager.GetString("AddKit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Add a new category. Поиск сообщения &apos;Add&quot; категория.
        /// </summary>
        internal static string AddNewCategory {
            get {
                return ResourceManager.GetString("AddNewCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Add new component. Поиск сообщения &apos;Add&quot; «новый компонент».
        /// </summary>
        internal static string AddNewComponent {
            get {
                return ResourceManager.GetString("AddNewComponent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Add a new component based on the selected.
        /// </summary>
        internal static string AddNewComponentBasedSelected {
            get {
                return ResourceManager.GetString("AddNewComponentBasedSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Add a new supplier. Поиск сообщения &apos;Add&quot; производителя.
        /// </summary>
        internal static string AddNewDistributor {
            get {
                return ResourceManager.GetString("AddNewDistributor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Add a new product. Поиск сообщения &apos;Add&quot; производителя.
        /// </summary>
        internal static string AddNewProduct {
            get {
                return ResourceManager.GetString("AddNewProduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Add a new section. Поиск сообщения &apos;Add&quot; раздела.
        /// </summary>
        internal static string AddNewSection {
            get {
                return ResourceManager.GetString("AddNewSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Add new sections.
        /// </summary>
        internal static string AddNewSections {
            get {
                return ResourceManager.GetString("AddNewSections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Address. Поиск сообщения &apos;Address&quot; производителя.
        /// </summary>
        internal static string Address {
            get {
                return ResourceManager.GetString("Address", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Administration.
        /// </summary>
        internal static string Administration {
            get {
                return ResourceManager.GetString("Administration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Advanced.
        /// </summary>
        internal static string AdvancedLicense {
            get {
                return ResourceManager.GetString("AdvancedLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на All. Поиск сообщения &apos;All&quot; метку на кнопке.
        /// </summary>
        internal static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на All components. Поиск сообщения &apos;All&quot; элемент.
        /// </summary>
        internal static string AllComponents {
            get {
                return ResourceManager.GetString("AllComponents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на All files (*.csv)|*.csv. Поиск сообщения &apos;All files (*.csv)|*.csv&quot; фильтра.
        /// </summary>
        internal static string AllFilesCsv {
            get {
                return ResourceManager.GetString("AllFilesCsv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на All files (*.jpg)|*.jpg. Поиск сообщения &apos;All files (*.jpg)|*.jpg&quot; фильтра.
        /// </summary>
        internal static string AllFilesImg {
            get {
                return ResourceManager.GetString("AllFilesImg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на All stocks. Поиск сообщения &apos;All&quot; отчет по запасам.
        /// </summary>
        internal static string AllStocks {
            get {
                return ResourceManager.GetString("AllStocks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Analytics.
        /// </summary>
        internal static string Analytics {
            get {
                return ResourceManager.GetString("Analytics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Apply.
        /// </summary>
        internal static string ApplyLicense {
            get {
                return ResourceManager.GetString("ApplyLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Apply license key.
        /// </summary>
        internal static string ApplyLicenseKey {
            get {
                return ResourceManager.GetString("ApplyLicenseKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Authorization.
        /// </summary>
        internal static string Authorization {
            get {
                return ResourceManager.GetString("Authorization", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Authorization details.
        /// </summary>
        internal static string AuthorizationDetails {
            get {
                return ResourceManager.GetString("AuthorizationDetails", resourceCulture);
            }
        }

        /// <summary>
        ///   Ищет локализованную строку, похожую на Autocomplete documents.
        /// </summary>
        internal static string AutoCompleteDocuments {
            get {
                return ResourceManager.GetString("AutoCompleteDocuments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Available. Поиск сообщения &apos;Available&quot; количество в наличии.
        /// </summary>
        internal static string AvailableQuantity {
            get {
                return ResourceManager.GetString("AvailableQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Average. Поиск сообщения &apos;Average&quot; стоимость запасов.
        /// </summary>
        internal static string AveragePrice {
            get {
                return ResourceManager.GetString("AveragePrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Date from. Поиск сообщения &apos;Date from&quot; метку.
        /// </summary>
        internal static string BeginningDate {
            get {
                return ResourceManager.GetString("BeginningDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Consumption List.
        /// </summary>
        internal static string BOM {
            get {
                return ResourceManager.GetString("BOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Operation is not possible. Поиск сообщения &apos;Cancel operation not possible&quot; операции.
        /// </summary>
        internal static string CancelOperationNotPossible {
            get {
                return ResourceManager.GetString("CancelOperationNotPossible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Catalogs.
        /// </summary>
        internal static string Catalogs {
            get {
                return ResourceManager.GetString("Catalogs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Categories of components. Поиск сообщения &apos;Categories of components&quot; программы заголовок.
        /// </summary>
        internal static string CategoriesOfComponents {
            get {
                return ResourceManager.GetString("CategoriesOfComponents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Category. Поиск сообщения &apos;Category&quot; сведения о категории.
        /// </summary>
        internal static string Category {
            get {
                return ResourceManager.GetString("Category", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Changing prices. Поиск сообщения &apos;Changing prices&quot; сведения об изменении цен.
        /// </summary>
        internal static string ChangeInPrice {
            get {
                return ResourceManager.GetString("ChangeInPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на The length of the license key must be exactly.
        /// </summary>
        internal static string CheckLengthLicenseKey {
            get {
                return ResourceManager.GetString("CheckLengthLicenseKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Check path to the database file.
        /// </summary>
        internal static string CheckPath {
            get {
                return ResourceManager.GetString("CheckPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Check whether the &quot;&amp;&quot; symbol is entered.
        /// </summary>
        internal static string CheckUnique {
            get {
                return ResourceManager.GetString("CheckUnique", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Check version for update.
        /// </summary>
        internal static string CheckVersion {
            get {
                return ResourceManager.GetString("CheckVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на City. Поиск сообщения &apos;City&quot; производителя.
        /// </summary>
        internal static string City {
            get {
                return ResourceManager.GetString("City", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Clear selected. Поиск сообщения &apos;Очистить все&quot; метку на кнопке.
        /// </summary>
        internal static string ClearAll {
            get {
                return ResourceManager.GetString("ClearAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Close. Поиск сообщения &apos;Close&quot; элемент.
        /// </summary>
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Close. Поиск сообщения &apos;Close&quot; метку на кнопке закрывающей окно.
        /// </summary>
        internal static string CloseDialog {
            get {
                return ResourceManager.GetString("CloseDialog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на The program can not function without restart. Shut down and restart the program.
        /// </summary>
        internal static string CloseProgram {
            get {
                return ResourceManager.GetString("CloseProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Collapse all. Поиск сообщения &quot;Collapse all&quot; текст.
        /// </summary>
        internal static string CollapseAll {
            get {
                return ResourceManager.GetString("CollapseAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Component.
        /// </summary>
        internal static string Component {
            get {
                return ResourceManager.GetString("Component", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Component not in the database. Поиск сообщения &apos;The component is not in the database&quot; операции.
        /// </summary>
        internal static string ComponentAbsent {
            get {
                return ResourceManager.GetString("ComponentAbsent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Component details.
        /// </summary>
        internal static string ComponentDetails {
            get {
                return ResourceManager.GetString("ComponentDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Component ID.
        /// </summary>
        internal static string ComponentID {
            get {
                return ResourceManager.GetString("ComponentID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Name.
        /// </summary>
        internal static string ComponentName {
            get {
                return ResourceManager.GetString("ComponentName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Component price.
        /// </summary>
        internal static string ComponentPrice {
            get {
                return ResourceManager.GetString("ComponentPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Components. Поиск сообщения &apos;Components&quot; текст.
        /// </summary>
        internal static string Components {
            get {
                return ResourceManager.GetString("Components", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Components catalog. Поиск сообщения &apos;Components catalog&quot; метку на кнопке.
        /// </summary>
        internal static string ComponentsCatalog {
            get {
                return ResourceManager.GetString("ComponentsCatalog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на No components were found. Поиск сообщения &apos;No components were found&quot; сведения о перемещении.
        /// </summary>
        internal static string ComponentsNotFound {
            get {
                return ResourceManager.GetString("ComponentsNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Configuration. Поиск сообщения &apos;Configuration&quot; текст.
        /// </summary>
        internal static string Configuration {
            get {
                return ResourceManager.GetString("Configuration", resourceCulture);
            }
        }
        
        /// <summary>
        ///  Ищет локализованную строку, похожую на You are sure?.
        /// </summary>
        internal static string ConfirmationRequired {
            get {
                return ResourceManager.GetString("ConfirmationRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Service administrator rights are required. Log in with administrator rights..
        /// </summary>
        internal static string ConfirmAuthorizationMode {
            get {
                return ResourceManager.GetString("ConfirmAuthorizationMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Confirm password.
        /// </summary>
        internal static string ConfirmPassword {
            get {
                return ResourceManager.GetString("ConfirmPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Connecting to database.
        /// </summary>
        internal static string ConnectingDB {
            get {
                return ResourceManager.GetString("ConnectingDB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Consumption for products.
        /// </summary>
        internal static string ConsumptionForProducts {
            get {
                return ResourceManager.GetString("ConsumptionForProducts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Continue anyway.
        /// </summary>
        internal static string ContinueAnyway {
            get {
                return ResourceManager.GetString("ContinueAnyway", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на 2012-2019 ©.
        /// </summary>
        internal static string CopyRight {
            get {
                return ResourceManager.GetString("CopyRight", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Calculation of costs. Поиск сообщения &apos;Calculation of costs&quot; документ.
        /// </summary>
        internal static string CostCalculation {
            get {
                return ResourceManager.GetString("CostCalculation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Credit. Поиск сообщения &apos;Credit&quot; присоединения компонента.
        /// </summary>
        internal static string Credit {
            get {
                return ResourceManager.GetString("Credit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Database.
        /// </summary>
        internal static string Database {
            get {
                return ResourceManager.GetString("Database", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Data NOT saved!. Поиск сообщения &apos;Data NOT saved!&quot; операции.
        /// </summary>
        internal static string DataNotKept {
            get {
                return ResourceManager.GetString("DataNotKept", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Date. Поиск сообщения &apos;На дату&quot; отчет по ваткам.
        /// </summary>
        internal static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Database file is inaccessible..
        /// </summary>
        internal static string DBNotAvailable {
            get {
                return ResourceManager.GetString("DBNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на The database has been successfully updated..
        /// </summary>
        internal static string DBUpdated {
            get {
                return ResourceManager.GetString("DBUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Atabase file version does not match the version of the program.
        /// </summary>
        internal static string DBVersionDifferent {
            get {
                return ResourceManager.GetString("DBVersionDifferent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Debit. Поиск сообщения &apos;Debit&quot; присоединения компонента.
        /// </summary>
        internal static string Debit {
            get {
                return ResourceManager.GetString("Debit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Default. Поиск сообщения &apos;Default&quot; раздел магазина.
        /// </summary>
        internal static string DefaultStoreSection {
            get {
                return ResourceManager.GetString("DefaultStoreSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Supervisor. Поиск сообщения &apos;Supervisor&quot; пользователя по умолчанию.
        /// </summary>
        internal static string DefaultUser {
            get {
                return ResourceManager.GetString("DefaultUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Delete.
        /// </summary>
        internal static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Delete data. Поиск сообщения &apos;Delete data&quot; команду.
        /// </summary>
        internal static string DeleteData {
            get {
                return ResourceManager.GetString("DeleteData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на This data will be deleted permanently..
        /// </summary>
        internal static string DeletedPermanently {
            get {
                return ResourceManager.GetString("DeletedPermanently", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Are you sure you want to delete this record?.
        /// </summary>
        internal static string DeleteRecord {
            get {
                return ResourceManager.GetString("DeleteRecord", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Description. Поиск сообщения &apos;Описание&quot; элемент таблицы.
        /// </summary>
        internal static string Description {
            get {
                return ResourceManager.GetString("Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на List on package with component in a header of the document.
        /// </summary>
        internal static string DisplayPackageWithComponent {
            get {
                return ResourceManager.GetString("DisplayPackageWithComponent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Distributors. Поиск сообщения &apos;Distributors&quot; метку на кнопке.
        /// </summary>
        internal static string Distributors {
            get {
                return ResourceManager.GetString("Distributors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на This document will be deleted permanently. Continue?.
        /// </summary>
        internal static string DocDeletePermanently {
            get {
                return ResourceManager.GetString("DocDeletePermanently", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Number. Поиск сообщения &apos;Number&quot; столбец в сетке документов.
        /// </summary>
        internal static string DocNumber {
            get {
                return ResourceManager.GetString("DocNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Document details.
        /// </summary>
        internal static string DocumentDetails {
            get {
                return ResourceManager.GetString("DocumentDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Documents. Поиск сообщения &apos;Документы&quot; форма текст.
        /// </summary>
        internal static string Documents {
            get {
                return ResourceManager.GetString("Documents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на There are records in the document!.
        /// </summary>
        internal static string DocumentsContainRecords {
            get {
                return ResourceManager.GetString("DocumentsContainRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Document №. Поиск сообщения &apos;№document&quot; заголовок документа.
        /// </summary>
        internal static string DocumentsN {
            get {
                return ResourceManager.GetString("DocumentsN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Dynamics prices. Поиск сообщения &apos;Dynamics of prices&quot; пункт главного меню программы.
        /// </summary>
        internal static string DynamicsOfPrices {
            get {
                return ResourceManager.GetString("DynamicsOfPrices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Edit.
        /// </summary>
        internal static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Edit details.
        /// </summary>
        internal static string EditDetails {
            get {
                return ResourceManager.GetString("EditDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Date to. Поиск сообщения &apos;Date to&quot; метку.
        /// </summary>
        internal static string EndDate {
            get {
                return ResourceManager.GetString("EndDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Enter the name of the license.
        /// </summary>
        internal static string EnterLicenseName {
            get {
                return ResourceManager.GetString("EnterLicenseName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Enter the name.
        /// </summary>
        internal static string EnterName {
            get {
                return ResourceManager.GetString("EnterName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Enter name component for search.
        /// </summary>
        internal static string EnterNameComponentSearch {
            get {
                return ResourceManager.GetString("EnterNameComponentSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Login to programm without password.
        /// </summary>
        internal static string EntranceProgramWithoutPassword {
            get {
                return ResourceManager.GetString("EntranceProgramWithoutPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Event log. Поиск сообщения &apos;Event log&quot; программы заголовок.
        /// </summary>
        internal static string EventLog {
            get {
                return ResourceManager.GetString("EventLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Update now (program not functional).
        /// </summary>
        internal static string ExecuteUpdatingNow {
            get {
                return ResourceManager.GetString("ExecuteUpdatingNow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Exit. Поиск сообщения &apos;Exit&quot; метка кнопки.
        /// </summary>
        internal static string Exit {
            get {
                return ResourceManager.GetString("Exit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Expand all. Поиск сообщения &quot;Expand all&quot; текст.
        /// </summary>
        internal static string ExpandAll {
            get {
                return ResourceManager.GetString("ExpandAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Export. Поиск сообщения &apos;Export&quot; текст.
        /// </summary>
        internal static string Export {
            get {
                return ResourceManager.GetString("Export", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Export was saved in file:.
        /// </summary>
        internal static string ExportIsCompleted {
            get {
                return ResourceManager.GetString("ExportIsCompleted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Export to file. Поиск сообщения &apos;Export to file&quot; текст.
        /// </summary>
        internal static string ExportToFile {
            get {
                return ResourceManager.GetString("ExportToFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Failed to read from file..
        /// </summary>
        internal static string FailedLoad {
            get {
                return ResourceManager.GetString("FailedLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Failed to save file..
        /// </summary>
        internal static string FailedSave {
            get {
                return ResourceManager.GetString("FailedSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на The data could not be saved..
        /// </summary>
        internal static string FailedSaveData {
            get {
                return ResourceManager.GetString("FailedSaveData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Image can not be saved. Check the availability of the file!.
        /// </summary>
        internal static string FailedSaveImage {
            get {
                return ResourceManager.GetString("FailedSaveImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на File. Поиск сообщения &apos;File&quot;.
        /// </summary>
        internal static string File {
            get {
                return ResourceManager.GetString("File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Filter. Поиск сообщения &apos;Filter&quot; текст.
        /// </summary>
        internal static string Filter {
            get {
                return ResourceManager.GetString("Filter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Find... Поиск сообщения &apos;Find&quot; метку на кнопке.
        /// </summary>
        internal static string Find {
            get {
                return ResourceManager.GetString("Find", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Fixed name for all sections. Поиск сообщения &apos;Fixed name for all sections&quot; опции.
        /// </summary>
        internal static string FixedPartNameSections {
            get {
                return ResourceManager.GetString("FixedPartNameSections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Fixed price. Поиск сообщения &apos;Fixed price&quot; отчет по ваткам.
        /// </summary>
        internal static string FixedPrice {
            get {
                return ResourceManager.GetString("FixedPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Apply. Поиск сообщения &apos;Apply&quot; метка на кнопке формы фильтра записей на форме filter.
        /// </summary>
        internal static string FormFilter_OK {
            get {
                return ResourceManager.GetString("FormFilter_OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Filter parameters.
        /// </summary>
        internal static string FormFilter_text {
            get {
                return ResourceManager.GetString("FormFilter_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на OK..
        /// </summary>
        internal static string FormLogin_btnOK {
            get {
                return ResourceManager.GetString("FormLogin_btnOK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на User name:.
        /// </summary>
        internal static string FormLogin_lblUser {
            get {
                return ResourceManager.GetString("FormLogin_lblUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Change log.
        /// </summary>
        internal static string FormMain_menuLog {
            get {
                return ResourceManager.GetString("FormMain_menuLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Users rights.
        /// </summary>
        internal static string FormMain_menuUsers {
            get {
                return ResourceManager.GetString("FormMain_menuUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Assign automatic numbering for document. Поиск сообщения &quot;Assign automatic numbering for document&quot; элемент.
        /// </summary>
        internal static string FormParam_cbAutoNo {
            get {
                return ResourceManager.GetString("FormParam_cbAutoNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на overview of the selected storage sections.
        /// </summary>
        internal static string FormParam_cbStartup_1 {
            get {
                return ResourceManager.GetString("FormParam_cbStartup_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на documents.
        /// </summary>
        internal static string FormParam_cbStartup_2 {
            get {
                return ResourceManager.GetString("FormParam_cbStartup_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Documents. Поиск сообщения &quot;Документы&quot; группе.
        /// </summary>
        internal static string FormParam_gbDocs {
            get {
                return ResourceManager.GetString("FormParam_gbDocs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на At startup, open. Поиск сообщения &quot;At startup, open&quot; группе.
        /// </summary>
        internal static string FormParam_LabelStartup {
            get {
                return ResourceManager.GetString("FormParam_LabelStartup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на By selection. Поиск сообщения &apos;By selection&quot; метку.
        /// </summary>
        internal static string FormStocks_tabSel_1 {
            get {
                return ResourceManager.GetString("FormStocks_tabSel_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на By all. Поиск сообщения &apos;By all&quot; метку.
        /// </summary>
        internal static string FormStocks_tabSel_2 {
            get {
                return ResourceManager.GetString("FormStocks_tabSel_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Assign component sections. Поиск сообщения &quot;Assign component sections&quot; всплывающей подсказки.
        /// </summary>
        internal static string FormStocks_toolAdd {
            get {
                return ResourceManager.GetString("FormStocks_toolAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Change section. Поиск сообщения &quot;Edit&quot; всплывающей подсказки.
        /// </summary>
        internal static string FormStocks_toolEdit {
            get {
                return ResourceManager.GetString("FormStocks_toolEdit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Filter parameters. Поиск сообщения &apos;Filter parameters&quot; всплывающей подсказки.
        /// </summary>
        internal static string FormStocks_toolFilter {
            get {
                return ResourceManager.GetString("FormStocks_toolFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Find section. Поиск сообщения &quot;Find section&quot; всплывающей подсказки.
        /// </summary>
        internal static string FormStocks_toolFind {
            get {
                return ResourceManager.GetString("FormStocks_toolFind", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на (with stamp). Поиск сообщения &apos;(with stamp)&quot; строка состояния печать магазинов.
        /// </summary>
        internal static string FormWithStamp {
            get {
                return ResourceManager.GetString("FormWithStamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Full name. Поиск сообщения &apos;Full name&quot; производителя.
        /// </summary>
        internal static string FullName {
            get {
                return ResourceManager.GetString("FullName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Full name for added sections is:.
        /// </summary>
        internal static string FullNameAddedSections {
            get {
                return ResourceManager.GetString("FullNameAddedSections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Full name of all sections begins with” и заканчивается “.
        /// </summary>
        internal static string FullNameFirstSection {
            get {
                return ResourceManager.GetString("FullNameFirstSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на * beginning with: &quot;first section&quot; and ends with: &quot;last section&quot;.
        /// </summary>
        internal static string FullNameLastSection {
            get {
                return ResourceManager.GetString("FullNameLastSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Common. Поиск сообщения &quot;Common&quot; справочнике (таблице).
        /// </summary>
        internal static string General {
            get {
                return ResourceManager.GetString("General", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Generate code. Поиск сообщения &quot;Generate code&quot; название кнопки.
        /// </summary>
        internal static string GenerateCode {
            get {
                return ResourceManager.GetString("GenerateCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Generate identification code. Поиск сообщения &quot;Generate identification code&quot; всплывающей подсказки.
        /// </summary>
        internal static string GenerateIdentificationCode {
            get {
                return ResourceManager.GetString("GenerateIdentificationCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Group by. Поиск сообщения &apos;Group by&quot; текст.
        /// </summary>
        internal static string GroupByCategory {
            get {
                return ResourceManager.GetString("GroupByCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Help. Поиск сообщения &apos;Help&quot; название раздела справки.
        /// </summary>
        internal static string Help {
            get {
                return ResourceManager.GetString("Help", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Identical components with quantity were merged:. Поиск сообщения &quot;Identical components with quantity were merged&quot; сведения о перемещении.
        /// </summary>
        internal static string IdenticalComponentsMerged {
            get {
                return ResourceManager.GetString("IdenticalComponentsMerged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Identical components from same storage were not found.
        /// </summary>
        internal static string IdenticalComponentsNotFound {
            get {
                return ResourceManager.GetString("IdenticalComponentsNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Id number. Поиск сообщения &quot;Identification code&quot; операции.
        /// </summary>
        internal static string IdentificationCode {
            get {
                return ResourceManager.GetString("IdentificationCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на License ID. Поиск сообщения &quot;ID number&quot; операции.
        /// </summary>
        internal static string IDNumber {
            get {
                return ResourceManager.GetString("IDNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Image. Поиск сообщения &apos;Image&quot; раздел изображения.
        /// </summary>
        internal static string Image {
            get {
                return ResourceManager.GetString("Image", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Action not possible. Срочно обратитесь к системному администратору. Поиск сообщения &apos;Не могут быть выполнены действия&quot; операции.
        /// </summary>
        internal static string ImpossibleApply {
            get {
                return ResourceManager.GetString("ImpossibleApply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на This is not available..
        /// </summary>
        internal static string ImpossibleAvailable {
            get {
                return ResourceManager.GetString("ImpossibleAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Only empty sections can be stored in this storage. Поиск сообщения &apos;Only empty sections can be stored in this storage&quot; операции.
        /// </summary>
        internal static string ImpossibleEmptyStorage {
            get {
                return ResourceManager.GetString("ImpossibleEmptyStorage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на This is not possible as there are sections!.
        /// </summary>
        internal static string ImpossibleNotEmpty {
            get {
                return ResourceManager.GetString("ImpossibleNotEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на You can not place components in the selected section. There has been no free section!.
        /// </summary>
        internal static string ImpossiblePlaceComponentsSection {
            get {
                return ResourceManager.GetString("ImpossiblePlaceComponentsSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Is is not possible to remove product, used in kits. Поиск сообщения &apos;You can n&apos;t remove product used in kits&quot; операции.
        /// </summary>
        internal static string ImpossibleRemoveProduct {
            get {
                return ResourceManager.GetString("ImpossibleRemoveProduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на This is not possible because of the link with documents!.
        /// </summary>
        internal static string ImpossibleRemoveWith {
            get {
                return ResourceManager.GetString("ImpossibleRemoveWith", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Impossible to assign components to this storage. Поиск сообщения &quot;Impossible to assign components to this storage&quot; операции.
        /// </summary>
        internal static string ImpossibleStorageComponents {
            get {
                return ResourceManager.GetString("ImpossibleStorageComponents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на This is not possible!.
        /// </summary>
        internal static string ImpossibleWithComponents {
            get {
                return ResourceManager.GetString("ImpossibleWithComponents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Inactive. Поиск сообщения &apos;Inactive&quot; пользователи.
        /// </summary>
        internal static string Inactive {
            get {
                return ResourceManager.GetString("Inactive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Incoming invoice. Поиск сообщения &apos;Incoming invoice&quot; документ.
        /// </summary>
        internal static string IncomingInvoice {
            get {
                return ResourceManager.GetString("IncomingInvoice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Incoming invoices. Поиск сообщения &apos;Incoming&quot; отчет по ваткам.
        /// </summary>
        internal static string IncomingInvoices {
            get {
                return ResourceManager.GetString("IncomingInvoices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Incorrectly. Поиск сообщения &quot;Certificate is incorrectly&quot; операции.
        /// </summary>
        internal static string Incorrect {
            get {
                return ResourceManager.GetString("Incorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на The requested information can not be displayed..
        /// </summary>
        internal static string InformationInaccessible {
            get {
                return ResourceManager.GetString("InformationInaccessible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Data initialization.
        /// </summary>
        internal static string InitializationData {
            get {
                return ResourceManager.GetString("InitializationData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Interface. Поиск сообщения &quot;Interface&quot; название раздела &quot;настройки&quot;.
        /// </summary>
        internal static string Interface {
            get {
                return ResourceManager.GetString("Interface", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на In total. Поиск сообщения &quot;In total&quot; текст.
        /// </summary>
        internal static string InTotal {
            get {
                return ResourceManager.GetString("InTotal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на In total by category. Поиск сообщения &quot;In total by category&quot; текст.
        /// </summary>
        internal static string InTotalCategory {
            get {
                return ResourceManager.GetString("InTotalCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Invoice. Поиск сообщения &apos;Invoice&quot; документ.
        /// </summary>
        internal static string Invoice {
            get {
                return ResourceManager.GetString("Invoice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Item price. Поиск сообщения &apos;Item price&quot; документ.
        /// </summary>
        internal static string ItemPrice {
            get {
                return ResourceManager.GetString("ItemPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Items. Поиск сообщения &apos;Items&quot; в прайс-листе.
        /// </summary>
        internal static string Items {
            get {
                return ResourceManager.GetString("Items", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Items. Поиск сообщения &apos;Items&quot; текст.
        /// </summary>
        internal static string Items_ {
            get {
                return ResourceManager.GetString("Items_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Items. Поиск сообщения &apos;Items&quot; метка на кнопке.
        /// </summary>
        internal static string Items_BOM {
            get {
                return ResourceManager.GetString("Items_BOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Component for kit.
        /// </summary>
        internal static string KitOfProducts {
            get {
                return ResourceManager.GetString("KitOfProducts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Kits Contents. Поиск сообщения &apos;Kits Contents&quot; заголовок печатной формы.
        /// </summary>
        internal static string KitsContents {
            get {
                return ResourceManager.GetString("KitsContents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Kits of products. Поиск сообщения &apos;Kits of products&quot; пункт главного меню программы.
        /// </summary>
        internal static string KitsOfProducts {
            get {
                return ResourceManager.GetString("KitsOfProducts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Last. Поиск сообщения &apos;Last&quot; стоимость запасов.
        /// </summary>
        internal static string LastPrice {
            get {
                return ResourceManager.GetString("LastPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на License. Поиск сообщения &quot;License&quot; сведения о лицензировании.
        /// </summary>
        internal static string License {
            get {
                return ResourceManager.GetString("License", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на License will be active after restarting.
        /// </summary>
        internal static string LicenseAppliedAfterRestarting {
            get {
                return ResourceManager.GetString("LicenseAppliedAfterRestarting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Information about the license. Поиск сообщения &apos;License information&quot; форма заголовок.
        /// </summary>
        internal static string LicenseInfo {
            get {
                return ResourceManager.GetString("LicenseInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на License key. Поиск сообщения &quot;License key&quot; сведения о лицензировании.
        /// </summary>
        internal static string LicenseKey {
            get {
                return ResourceManager.GetString("LicenseKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на License restrictions. Поиск сообщения &quot;License restrictions&quot; сведения о лицензировании.
        /// </summary>
        internal static string LicenseRestrictions {
            get {
                return ResourceManager.GetString("LicenseRestrictions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на License type. Поиск сообщения &quot;License type&quot; сведения о лицензировании.
        /// </summary>
        internal static string LicenseType {
            get {
                return ResourceManager.GetString("LicenseType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Number of components limited to:. Поиск сообщения &quot;Software version limits the number of components&quot; операции.
        /// </summary>
        internal static string LimitComponents {
            get {
                return ResourceManager.GetString("LimitComponents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Limit is reached.
        /// </summary>
        internal static string LimitIsReached {
            get {
                return ResourceManager.GetString("LimitIsReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на N of products limited to:. Поиск сообщения &quot;N of products is limited to&quot; операции.
        /// </summary>
        internal static string LimitProducts {
            get {
                return ResourceManager.GetString("LimitProducts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на The limit on the quantity will be exceeded!. Поиск сообщения &quot;Quantity limit will be exceeded&quot; операции.
        /// </summary>
        internal static string LimitQuantity {
            get {
                return ResourceManager.GetString("LimitQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Temporarily software version does not allow to keep more than one storage..
        /// </summary>
        internal static string LimitStorages {
            get {
                return ResourceManager.GetString("LimitStorages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на List of products. Поиск сообщения &quot;List of products&quot; текст кнопки.
        /// </summary>
        internal static string ListOfProducts {
            get {
                return ResourceManager.GetString("ListOfProducts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Starting the program.
        /// </summary>
        internal static string LoadingApplication {
            get {
                return ResourceManager.GetString("LoadingApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Loading configuration.
        /// </summary>
        internal static string LoadingConfiguration {
            get {
                return ResourceManager.GetString("LoadingConfiguration", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Loading data.
        /// </summary>
        internal static string LoadingData {
            get {
                return ResourceManager.GetString("LoadingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Login options. Поиск сообщения &quot;Login options&quot; форма название.
        /// </summary>
        internal static string LoginOptions {
            get {
                return ResourceManager.GetString("LoginOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Logins and passwords. Поиск сообщения &quot;Logins and passwords&quot; раздел настроек.
        /// </summary>
        internal static string LoginsAndPasswords {
            get {
                return ResourceManager.GetString("LoginsAndPasswords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Lot Size. Поиск сообщения &apos;Lot Size&quot; наименование услуги.
        /// </summary>
        internal static string LotSize {
            get {
                return ResourceManager.GetString("LotSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Manufacturer. Поиск сообщения &apos;Manufacturer&quot; текст.
        /// </summary>
        internal static string Manufacturer {
            get {
                return ResourceManager.GetString("Manufacturer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Mfr P/N. Поиск сообщения &apos;Mfr P/N&quot; отчет по ваткам.
        /// </summary>
        internal static string ManufacturerPartNumber {
            get {
                return ResourceManager.GetString("ManufacturerPartNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Manufactures. Поиск сообщения &apos;Manufactures&quot; раздел прайс-листа.
        /// </summary>
        internal static string Manufacturers {
            get {
                return ResourceManager.GetString("Manufacturers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Number of licenses is reached..
        /// </summary>
        internal static string MaxNumberLicensesReached {
            get {
                return ResourceManager.GetString("MaxNumberLicensesReached", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на MDB. Поиск сообщения &quot;MDB&quot; калькулятор цен.
        /// </summary>
        internal static string MDB {
            get {
                return ResourceManager.GetString("MDB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Merge. Поиск сообщения &quot;Merge&quot; текст.
        /// </summary>
        internal static string Merge {
            get {
                return ResourceManager.GetString("Merge", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Move. Поиск сообщения &quot;Move&quot; текст.
        /// </summary>
        internal static string Move {
            get {
                return ResourceManager.GetString("Move", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на All available. Поиск сообщения &quot;All available&quot; переключатель.
        /// </summary>
        internal static string MoveAllAvailableQuantity {
            get {
                return ResourceManager.GetString("MoveAllAvailableQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Move components. Поиск сообщения &quot;Move components&quot; описание документа.
        /// </summary>
        internal static string MoveComponents {
            get {
                return ResourceManager.GetString("MoveComponents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Put on default storage sections. Поиск сообщения &quot;Put on default storage sections&quot; переключатель.
        /// </summary>
        internal static string MoveComponentsDefaultStorageSections {
            get {
                return ResourceManager.GetString("MoveComponentsDefaultStorageSections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Selected only. Поиск сообщения &quot;Selected only&quot; переключатель.
        /// </summary>
        internal static string MoveOnlySelectedQuantity {
            get {
                return ResourceManager.GetString("MoveOnlySelectedQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на N. Поиск сообщения &quot;N&quot; элемент таблицы.
        /// </summary>
        internal static string N {
            get {
                return ResourceManager.GetString("N", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Name. Поиск сообщения &quot;Name&quot; элемент таблицы.
        /// </summary>
        internal static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на “Name”. Поиск сообщения &quot;Item name&quot; заголовок того же имени в отчете.
        /// </summary>
        internal static string Name_BOM {
            get {
                return ResourceManager.GetString("Name_BOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Insufficient data for the search. Поиск сообщения &quot;Insufficient data for search&quot; операции.
        /// </summary>
        internal static string NecessarySearchData {
            get {
                return ResourceManager.GetString("NecessarySearchData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на New category. Поиск сообщения &apos;New category&quot; операции.
        /// </summary>
        internal static string NewCategory {
            get {
                return ResourceManager.GetString("NewCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на New component.
        /// </summary>
        internal static string NewComponent {
            get {
                return ResourceManager.GetString("NewComponent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на New kit.
        /// </summary>
        internal static string NewKit {
            get {
                return ResourceManager.GetString("NewKit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на New license. Поиск сообщения &quot;License configuration&quot; форма заголовок.
        /// </summary>
        internal static string NewLicense {
            get {
                return ResourceManager.GetString("NewLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на New manufacturer. Поиск сообщения &quot;New manufacturer&quot; редактировать название производителя.
        /// </summary>
        internal static string NewManufacturer {
            get {
                return ResourceManager.GetString("NewManufacturer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на New package. Поиск сообщения &apos;Новый упаковка&quot; операции.
        /// </summary>
        internal static string NewPackage {
            get {
                return ResourceManager.GetString("NewPackage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на New password.
        /// </summary>
        internal static string NewPassword {
            get {
                return ResourceManager.GetString("NewPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на New product.
        /// </summary>
        internal static string NewProduct {
            get {
                return ResourceManager.GetString("NewProduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на New store section. Поиск сообщения &apos;New store section&quot; раздел магазина.
        /// </summary>
        internal static string NewStorage {
            get {
                return ResourceManager.GetString("NewStorage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на New vendor. Поиск сообщения &apos;New vendor&quot; редактировать название поставщика.
        /// </summary>
        internal static string NewVendor {
            get {
                return ResourceManager.GetString("NewVendor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на No data for the preview. Поиск сообщения &quot;No data for the preview&quot; операции.
        /// </summary>
        internal static string NoDataForPreview {
            get {
                return ResourceManager.GetString("NoDataForPreview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на No data for print. Поиск сообщения &quot;No data for print&quot; операции.
        /// </summary>
        internal static string NoDataForPrint {
            get {
                return ResourceManager.GetString("NoDataForPrint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на To print you must select at least one record.. Поиск сообщения &quot;No document selected&quot; операции.
        /// </summary>
        internal static string NoDocument {
            get {
                return ResourceManager.GetString("NoDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на No. Поиск сообщения &apos;No&quot; элемент таблицы.
        /// </summary>
        internal static string NoP {
            get {
                return ResourceManager.GetString("NoP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Note. Поиск сообщения &quot;Note&quot; текст.
        /// </summary>
        internal static string Note {
            get {
                return ResourceManager.GetString("Note", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Not enough components in storage!. Поиск сообщения &quot;Not enough components in storage&quot; сведения о перемещении.
        /// </summary>
        internal static string NotEnoughComponents {
            get {
                return ResourceManager.GetString("NotEnoughComponents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на None. Поиск сообщения &apos;None&quot; форма фильтра записей.
        /// </summary>
        internal static string NoVendor {
            get {
                return ResourceManager.GetString("NoVendor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Number. Поиск сообщения &apos;Number&quot; документ.
        /// </summary>
        internal static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Number for the first section added.
        /// </summary>
        internal static string NumberFirstSectionAdded {
            get {
                return ResourceManager.GetString("NumberFirstSectionAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Number of kits put together. Поиск сообщения &quot;Number of kits put together&quot; сведения о перемещении.
        /// </summary>
        internal static string NumberKitsSet {
            get {
                return ResourceManager.GetString("NumberKitsSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на N of vendors limited to:. Поиск сообщения &quot;N of vendors is limited to&quot; операции.
        /// </summary>
        internal static string NumberOfDistributors {
            get {
                return ResourceManager.GetString("NumberOfDistributors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на N of documents in database.
        /// </summary>
        internal static string NumberOfDocuments {
            get {
                return ResourceManager.GetString("NumberOfDocuments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на N of products in database.
        /// </summary>
        internal static string NumberOfProducts {
            get {
                return ResourceManager.GetString("NumberOfProducts", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на N of sections in database.
        /// </summary>
        internal static string NumberOfSections {
            get {
                return ResourceManager.GetString("NumberOfSections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Number of products put together. Поиск сообщения &quot;Number of products put together&quot; сведения о перемещении.
        /// </summary>
        internal static string NumberProductsSet {
            get {
                return ResourceManager.GetString("NumberProductsSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Maximum number of users. Поиск сообщения &quot;Maximum number of users&quot; текст.
        /// </summary>
        internal static string NumberUsers {
            get {
                return ResourceManager.GetString("NumberUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Open category. Поиск сообщения &apos;Open category&quot; операции.
        /// </summary>
        internal static string OpenCategory {
            get {
                return ResourceManager.GetString("OpenCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Operation is complete. Поиск сообщения &apos;Operation is complete&quot; операции.
        /// </summary>
        internal static string OperationComplete {
            get {
                return ResourceManager.GetString("OperationComplete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Action failed. Поиск сообщения &apos;Ошибка операции&quot; операции.
        /// </summary>
        internal static string OperationFailed {
            get {
                return ResourceManager.GetString("OperationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Operation is not possible. Поиск сообщения &apos;Operation is not possible&quot; операции.
        /// </summary>
        internal static string OperationImpossible {
            get {
                return ResourceManager.GetString("OperationImpossible", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Assign numbers by specifying the ending. Поиск сообщения &quot;Assign numbers by specifying the ending&quot; заголовок панели.
        /// </summary>
        internal static string OptionsAddArraySections {
            get {
                return ResourceManager.GetString("OptionsAddArraySections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Order code. Поиск сообщения &quot;Order code&quot; отчет по ваткам.
        /// </summary>
        internal static string OrderCode {
            get {
                return ResourceManager.GetString("OrderCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Order. Поиск сообщения &apos;Order&quot; документ.
        /// </summary>
        internal static string OrderValue {
            get {
                return ResourceManager.GetString("OrderValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Outgoing invoice. Поиск сообщения &apos;Outgoing invoice&quot; документ.
        /// </summary>
        internal static string OutgoingInvoice {
            get {
                return ResourceManager.GetString("OutgoingInvoice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Outgoing invoices. Поиск сообщения &apos;Outgoing&quot; отчет по ваткам.
        /// </summary>
        internal static string OutgoingInvoices {
            get {
                return ResourceManager.GetString("OutgoingInvoices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Package. Поиск сообщения &quot;Package&quot; заголовок текста таблице компонентов.
        /// </summary>
        internal static string Package {
            get {
                return ResourceManager.GetString("Package", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Package. Поиск сообщения &quot;Package&quot; элемент таблицы.
        /// </summary>
        internal static string Package_ {
            get {
                return ResourceManager.GetString("Package_", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Packages. Поиск сообщения &quot;Packages&quot; текст кнопки.
        /// </summary>
        internal static string Packages {
            get {
                return ResourceManager.GetString("Packages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Page {PAGE} of {PAGETOTAL}.
        /// </summary>
        internal static string Page {
            get {
                return ResourceManager.GetString("Page", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Page heading. Поиск сообщения &quot;Page heading&quot; вкладка.
        /// </summary>
        internal static string PageHeader {
            get {
                return ResourceManager.GetString("PageHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Page setup. Поиск сообщения &quot;Page setup&quot; название раздела.
        /// </summary>
        internal static string PageSetup {
            get {
                return ResourceManager.GetString("PageSetup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Part №. Поиск сообщения &apos;Part №&quot; столбец в сетке компонентов.
        /// </summary>
        internal static string PartNumber {
            get {
                return ResourceManager.GetString("PartNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Password. Поиск сообщения &apos;Password&quot; текст.
        /// </summary>
        internal static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Password confirmation. Поиск сообщения &quot;Password confirmation&quot; сведения о перемещении.
        /// </summary>
        internal static string PasswordConfirmation {
            get {
                return ResourceManager.GetString("PasswordConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Incorrect password. Поиск сообщения &apos;Incorrect password&quot; операции.
        /// </summary>
        internal static string PasswordIncorrect {
            get {
                return ResourceManager.GetString("PasswordIncorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на No password been input. Поиск сообщения &apos;No password been input&quot; операции.
        /// </summary>
        internal static string PasswordNotEntered {
            get {
                return ResourceManager.GetString("PasswordNotEntered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Passwords do not match. Поиск сообщения &apos;Passwords do not match&quot; операции.
        /// </summary>
        internal static string PasswordsNotMatch {
            get {
                return ResourceManager.GetString("PasswordsNotMatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Database file path was changed. Please restart the program.
        /// </summary>
        internal static string PathChanged {
            get {
                return ResourceManager.GetString("PathChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Path to database file.
        /// </summary>
        internal static string PathDatabaseFile {
            get {
                return ResourceManager.GetString("PathDatabaseFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на PCB cost. Поиск сообщения &quot;PCB cost&quot; отчет по ваткам.
        /// </summary>
        internal static string PCBCost {
            get {
                return ResourceManager.GetString("PCBCost", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на pcs. Поиск сообщения &quot;pcs&quot; работает все таблицы.
        /// </summary>
        internal static string PCS {
            get {
                return ResourceManager.GetString("PCS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Period from:. Поиск сообщения &quot;Period from&quot; панель поиска.
        /// </summary>
        internal static string PeriodFrom {
            get {
                return ResourceManager.GetString("PeriodFrom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на to:. Поиск сообщения &apos;Period:&quot; метки.
        /// </summary>
        internal static string PeriodTo {
            get {
                return ResourceManager.GetString("PeriodTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Pins. Поиск сообщения &quot;Pins&quot; заголовок текста таблице компонентов.
        /// </summary>
        internal static string Pins {
            get {
                return ResourceManager.GetString("Pins", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Setting storage sections is blocked because of the link with documents!. Поиск сообщения &apos;Данные таблицы отчетных&quot; операции.
        /// </summary>
        internal static string PlacementIsBlocked {
            get {
                return ResourceManager.GetString("PlacementIsBlocked", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Placement of components.
        /// </summary>
        internal static string PlacementOfComponent {
            get {
                return ResourceManager.GetString("PlacementOfComponent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Preview. Поиск сообщения &apos;Preview&quot; метку на кнопке.
        /// </summary>
        internal static string Preview {
            get {
                return ResourceManager.GetString("Preview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Price. Поиск сообщения &apos;Price&quot; стоимость запасов.
        /// </summary>
        internal static string Price {
            get {
                return ResourceManager.GetString("Price", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на DIP. Поиск сообщения &quot;Pins&quot; заголовок текста таблице компонентов.
        /// </summary>
        internal static string PriceSolderingDIP {
            get {
                return ResourceManager.GetString("PriceSolderingDIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на SMD. Поиск сообщения &quot;Pins&quot; заголовок текста таблице компонентов.
        /// </summary>
        internal static string PriceSolderingSMD {
            get {
                return ResourceManager.GetString("PriceSolderingSMD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Pricing policy. Поиск сообщения &quot;Pricing policy&quot; варианте установки цен.
        /// </summary>
        internal static string PricingPolicy {
            get {
                return ResourceManager.GetString("PricingPolicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Print. Поиск сообщения &quot;Print&quot; текст.
        /// </summary>
        internal static string Print {
            get {
                return ResourceManager.GetString("Print", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Printer is inaccessible. Поиск сообщения &quot;Printer is inaccessible&quot; операции.
        /// </summary>
        internal static string PrinterNotAvailable {
            get {
                return ResourceManager.GetString("PrinterNotAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Product. Поиск сообщения &quot;Product&quot; текст.
        /// </summary>
        internal static string Product {
            get {
                return ResourceManager.GetString("Product", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Product name. Поиск сообщения &quot;Product name&quot; столбец в сетке изделий.
        /// </summary>
        internal static string ProductName {
            get {
                return ResourceManager.GetString("ProductName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products. Поиск сообщения &apos;Изделия&quot; текст.
        /// </summary>
        internal static string Products {
            get {
                return ResourceManager.GetString("Products", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Products and kits. Поиск сообщения &quot;Products and kits&quot; список сущностей.
        /// </summary>
        internal static string ProductsAndKits {
            get {
                return ResourceManager.GetString("ProductsAndKits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на EnterprisePOWER closed.
        /// </summary>
        internal static string ProgramClosed {
            get {
                return ResourceManager.GetString("ProgramClosed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Purchase order. Поиск сообщения &quot;Purchase order&quot; заголовок текста таблице компонентов.
        /// </summary>
        internal static string PurchaseOrder {
            get {
                return ResourceManager.GetString("PurchaseOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Qty. Поиск сообщения &apos;Qty&quot; текст.
        /// </summary>
        internal static string Qty {
            get {
                return ResourceManager.GetString("Qty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Quantity. Поиск сообщения &quot;Quantity&quot; метка.
        /// </summary>
        internal static string Quantity {
            get {
                return ResourceManager.GetString("Quantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на After. Поиск сообщения &apos;After&quot; операции.
        /// </summary>
        internal static string QuantityAfterWriteOff {
            get {
                return ResourceManager.GetString("QuantityAfterWriteOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на In stock. Поиск сообщения &apos;In stock&quot; операции.
        /// </summary>
        internal static string QuantityInStock {
            get {
                return ResourceManager.GetString("QuantityInStock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Quantity sections added:. Поиск сообщения &quot;Quantity sections added&quot; операции.
        /// </summary>
        internal static string QuantitySectionsAdded {
            get {
                return ResourceManager.GetString("QuantitySectionsAdded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Quantity selected:. Поиск сообщения &quot;Quantity selected&quot; операции.
        /// </summary>
        internal static string QuantitySelected {
            get {
                return ResourceManager.GetString("QuantitySelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Range of supplies. Поиск сообщения &apos;Range of supplies&quot; отчет по ваткам.
        /// </summary>
        internal static string RangeOfSupplies {
            get {
                return ResourceManager.GetString("RangeOfSupplies", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Receipts of components from suppliers. Поиск сообщения &quot;Receipts of components from suppliers&quot; отчет по поставкам.
        /// </summary>
        internal static string ReceiptsComponentsSuppliers {
            get {
                return ResourceManager.GetString("ReceiptsComponentsSuppliers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Receipts from suppliers. Поиск сообщения &quot;Receipts from suppliers&quot; отчет по ваткам.
        /// </summary>
        internal static string ReceiptsFromSuppliers {
            get {
                return ResourceManager.GetString("ReceiptsFromSuppliers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Before applying the use a backup of the a program or database..
        /// </summary>
        internal static string RecommendedBackup {
            get {
                return ResourceManager.GetString("RecommendedBackup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Purchase license!.
        /// </summary>
        internal static string RecommendedPurchaseLicense {
            get {
                return ResourceManager.GetString("RecommendedPurchaseLicense", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Enter your administrator password. Подтвердите права пользователя!. Поиск сообщения &quot;Confirm user permissions by entering administrator password&quot; сведения о перемещении.
        /// </summary>
        internal static string RecordAdministratorPassword {
            get {
                return ResourceManager.GetString("RecordAdministratorPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Record count.
        /// </summary>
        internal static string RecordCount {
            get {
                return ResourceManager.GetString("RecordCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Record. Поиск сообщения &apos;Record details&quot; заголовок панели Сведения о фильтре записей.
        /// </summary>
        internal static string RecordDetails {
            get {
                return ResourceManager.GetString("RecordDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Records found! Refine the search conditions.. Поиск сообщения &quot;Found records! Refine the search conditions&quot; операции.
        /// </summary>
        internal static string RecordsFound {
            get {
                return ResourceManager.GetString("RecordsFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на RefDes. Поиск сообщения &apos;RefDes&quot; описание компонента.
        /// </summary>
        internal static string RefDes {
            get {
                return ResourceManager.GetString("RefDes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Reference Data. Поиск сообщения &apos;Справочные данные&quot; операции.
        /// </summary>
        internal static string ReferenceData {
            get {
                return ResourceManager.GetString("ReferenceData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Refresh. Поиск сообщения &apos;Обновить&quot; метку на кнопке.
        /// </summary>
        internal static string Refresh {
            get {
                return ResourceManager.GetString("Refresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Remove this license?.
        /// </summary>
        internal static string RemoveLicenseQ {
            get {
                return ResourceManager.GetString("RemoveLicenseQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Search criteria. Поиск сообщения &quot;Search criteria&quot; текст.
        /// </summary>
        internal static string ReportCriteria {
            get {
                return ResourceManager.GetString("ReportCriteria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Document footer.
        /// </summary>
        internal static string ReportFooter {
            get {
                return ResourceManager.GetString("ReportFooter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Header document.
        /// </summary>
        internal static string ReportHeader {
            get {
                return ResourceManager.GetString("ReportHeader", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Reports. Поиск сообщения &apos;Reports&quot; операции.
        /// </summary>
        internal static string Reports {
            get {
                return ResourceManager.GetString("Reports", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Require a password at startup.
        /// </summary>
        internal static string RequirePasswordStartup {
            get {
                return ResourceManager.GetString("RequirePasswordStartup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Restart the program.
        /// </summary>
        internal static string RestartProgram {
            get {
                return ResourceManager.GetString("RestartProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на You can not transfer inside a storage area. Поиск сообщения &quot;Same storage selected&quot; операции.
        /// </summary>
        internal static string SameStorageSelected {
            get {
                return ResourceManager.GetString("SameStorageSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Save. Поиск сообщения &apos;Save&quot; текст.
        /// </summary>
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Save anyway.
        /// </summary>
        internal static string SaveAnyway {
            get {
                return ResourceManager.GetString("SaveAnyway", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Save as a new document.
        /// </summary>
        internal static string SaveAsNewDocument {
            get {
                return ResourceManager.GetString("SaveAsNewDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Save document to file. Поиск сообщения &quot;Save document to file&quot; название кнопки.
        /// </summary>
        internal static string SaveDocumentToFile {
            get {
                return ResourceManager.GetString("SaveDocumentToFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Save to existing document.
        /// </summary>
        internal static string SaveToExistingDocument {
            get {
                return ResourceManager.GetString("SaveToExistingDocument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Consumption. Поиск сообщения &quot;Search consumption&quot; название всплывающего окна.
        /// </summary>
        internal static string SearchBOM {
            get {
                return ResourceManager.GetString("SearchBOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Search criteria. Поиск сообщения &quot;Search criteria&quot; форма поиска заголовок.
        /// </summary>
        internal static string SearchCriteria {
            get {
                return ResourceManager.GetString("SearchCriteria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Search period. Поиск сообщения &quot;Search period&quot; текст кнопки.
        /// </summary>
        internal static string SearchPeriod {
            get {
                return ResourceManager.GetString("SearchPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Section. Поиск сообщения &apos;Section&quot; столбец в сетке разделов.
        /// </summary>
        internal static string Section {
            get {
                return ResourceManager.GetString("Section", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Select. Поиск сообщения &apos;Select&quot; текст.
        /// </summary>
        internal static string Select {
            get {
                return ResourceManager.GetString("Select", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Select all. Поиск сообщения &apos;Select all&quot; текст кнопки.
        /// </summary>
        internal static string SelectAll {
            get {
                return ResourceManager.GetString("SelectAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на By search criteria. Поиск сообщения &apos;By search criteria&quot; метку.
        /// </summary>
        internal static string SelectBySearchCriteria {
            get {
                return ResourceManager.GetString("SelectBySearchCriteria", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на By store sections. Поиск сообщения &apos;By store sections&quot; метку.
        /// </summary>
        internal static string SelectByStoreSection {
            get {
                return ResourceManager.GetString("SelectByStoreSection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Select a component. Поиск сообщения &apos;Select a component&quot; операции.
        /// </summary>
        internal static string SelectComponent {
            get {
                return ResourceManager.GetString("SelectComponent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Select database.
        /// </summary>
        internal static string SelectDatabase {
            get {
                return ResourceManager.GetString("SelectDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Selected. Поиск сообщения &apos;Selected&quot; количество в наличии.
        /// </summary>
        internal static string SelectedQuantity {
            get {
                return ResourceManager.GetString("SelectedQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Select a kit. Поиск сообщения &apos;Select a kit&quot; операции.
        /// </summary>
        internal static string SelectKit {
            get {
                return ResourceManager.GetString("SelectKit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Select a new category. Поиск сообщения &apos;Select a new category&quot; операции.
        /// </summary>
        internal static string SelectNewCategory {
            get {
                return ResourceManager.GetString("SelectNewCategory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Select the new parent. Поиск сообщения &apos;Select the new parent&quot; поле.
        /// </summary>
        internal static string SelectNewParent {
            get {
                return ResourceManager.GetString("SelectNewParent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Select parent product. Поиск сообщения &quot;Select product that is part of another product&quot; операции.
        /// </summary>
        internal static string SelectParentProduct {
            get {
                return ResourceManager.GetString("SelectParentProduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Identify a parent section. Поиск сообщения &apos;Identify a parent section&quot; поле.
        /// </summary>
        internal static string SelectParentStorage {
            get {
                return ResourceManager.GetString("SelectParentStorage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Select a product. Поиск сообщения &quot;Select product&quot; операции.
        /// </summary>
        internal static string SelectProduct {
            get {
                return ResourceManager.GetString("SelectProduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Select quantity. Поиск сообщения &apos;Select quantity&quot; текст.
        /// </summary>
        internal static string SelectQuantity {
            get {
                return ResourceManager.GetString("SelectQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Selling price. Поиск сообщения &quot;Selling price&quot; столбец в сетке компонентов.
        /// </summary>
        internal static string SellingPrice {
            get {
                return ResourceManager.GetString("SellingPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Delimiter character. Поиск сообщения &quot;Delimiter character&quot; всплывающей подсказки поля.
        /// </summary>
        internal static string SeparatorCharacter {
            get {
                return ResourceManager.GetString("SeparatorCharacter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на EnterprisePOWER. Поиск сообщения &quot;Settings&quot; название раздела меню.
        /// </summary>
        internal static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Abbreviation. Поиск сообщения &quot;Short name&quot; раздел фильтра записей.
        /// </summary>
        internal static string ShortName {
            get {
                return ResourceManager.GetString("ShortName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Show assignment of sections. Поиск сообщения &quot;Show assignment of sections&quot; метку на кнопке.
        /// </summary>
        internal static string ShowAssignmentOfSections {
            get {
                return ResourceManager.GetString("ShowAssignmentOfSections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Show an empty frame heading.
        /// </summary>
        internal static string ShowBanners {
            get {
                return ResourceManager.GetString("ShowBanners", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на name. Поиск сообщения &apos;name&quot; форма фильтра записей.
        /// </summary>
        internal static string SimilarityName {
            get {
                return ResourceManager.GetString("SimilarityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Accounting of vendors and manufacturers.
        /// </summary>
        internal static string SoftDescription {
            get {
                return ResourceManager.GetString("SoftDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на EnterprisePOWER (Freeware).
        /// </summary>
        internal static string SoftName {
            get {
                return ResourceManager.GetString("SoftName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Special markup (in %). Поиск сообщения &quot;Special markup (in %)&quot; отчет по ваткам.
        /// </summary>
        internal static string SpecialMarkupPercentage {
            get {
                return ResourceManager.GetString("SpecialMarkupPercentage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Standard markup. Поиск сообщения &quot;Standard markup&quot; отчет по ваткам.
        /// </summary>
        internal static string StandardMarkup {
            get {
                return ResourceManager.GetString("StandardMarkup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Standard markup (in %). Поиск сообщения &quot;Standard markup (in %)&quot; отчет по ваткам.
        /// </summary>
        internal static string StandardMarkupPercentage {
            get {
                return ResourceManager.GetString("StandardMarkupPercentage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Corrective document. Поиск сообщения &apos;Corrective document&quot; документ.
        /// </summary>
        internal static string StockAdjustment {
            get {
                return ResourceManager.GetString("StockAdjustment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Stock sheet.
        /// </summary>
        internal static string StockSheet {
            get {
                return ResourceManager.GetString("StockSheet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Stocks of components. Поиск сообщения &apos;Stocks of components&quot; пункт главного меню программы.
        /// </summary>
        internal static string StocksOfComponents {
            get {
                return ResourceManager.GetString("StocksOfComponents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Stock turnover. Поиск сообщения &quot;Stock turnover&quot; отчет по ваткам.
        /// </summary>
        internal static string StockTurnover {
            get {
                return ResourceManager.GetString("StockTurnover", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Section. Поиск сообщения &apos;Section&quot; названия фильтра записей.
        /// </summary>
        internal static string Storage {
            get {
                return ResourceManager.GetString("Storage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Section has not enough components. Поиск сообщения &quot;Section has not enough components&quot; операции.
        /// </summary>
        internal static string StorageNotEnough {
            get {
                return ResourceManager.GetString("StorageNotEnough", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Store. Поиск сообщения &apos;Store&quot; раздел фильтра записей.
        /// </summary>
        internal static string Store {
            get {
                return ResourceManager.GetString("Store", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Store section. Поиск сообщения &apos;Store section&quot; документация.
        /// </summary>
        internal static string StoreSections {
            get {
                return ResourceManager.GetString("StoreSections", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Sum up cost of positions with the same type. Поиск сообщения &quot;Sum up cost of positions with the same type&quot; отчет по ваткам.
        /// </summary>
        internal static string SumPositionsIdenticalType {
            get {
                return ResourceManager.GetString("SumPositionsIdenticalType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на System information. Поиск сообщения &quot;System Information&quot; программные информации.
        /// </summary>
        internal static string SystemInformation {
            get {
                return ResourceManager.GetString("SystemInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Table customization...  Поиск сообщения &quot;Customization&quot; меню таблицы.
        /// </summary>
        internal static string TableCustomization {
            get {
                return ResourceManager.GetString("TableCustomization", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Tools. Поиск сообщения &apos;Tools&quot; текст кнопки.
        /// </summary>
        internal static string Tools {
            get {
                return ResourceManager.GetString("Tools", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Total. Поиск сообщения &apos;Total&quot; текст.
        /// </summary>
        internal static string Total {
            get {
                return ResourceManager.GetString("Total", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Total. Поиск сообщения &apos;Total&quot; итоговой позиции.
        /// </summary>
        internal static string Total_BOM {
            get {
                return ResourceManager.GetString("Total_BOM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Total amount. поиск сообщения &apos;Total amount&quot; итоговой позиции.
        /// </summary>
        internal static string TotalAmount {
            get {
                return ResourceManager.GetString("TotalAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Components.
        /// </summary>
        internal static string TotalComponents {
            get {
                return ResourceManager.GetString("TotalComponents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Total positions. Поиск сообщения &quot;Total positions&quot; операции.
        /// </summary>
        internal static string TotalItems {
            get {
                return ResourceManager.GetString("TotalItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Total quantity exceed, the allowed number. Поиск сообщения &apos;Total will exceed the quantity&quot; операции.
        /// </summary>
        internal static string TotalQuantityExceed {
            get {
                return ResourceManager.GetString("TotalQuantityExceed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Turnover. Поиск сообщения &apos;Turnover&quot; документ.
        /// </summary>
        internal static string Turnover {
            get {
                return ResourceManager.GetString("Turnover", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Failed to update the database.
        /// </summary>
        internal static string UpdateDBFailed {
            get {
                return ResourceManager.GetString("UpdateDBFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на You will need to upgrade database file to work with this version of the program. Continue older database will no longer be possible..
        /// </summary>
        internal static string UpdateDBRequired {
            get {
                return ResourceManager.GetString("UpdateDBRequired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на User. Поиск сообщения &quot;Пользователь&quot; название столбца таблицы истории изменений.
        /// </summary>
        internal static string User {
            get {
                return ResourceManager.GetString("User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Activated submode service administrator.. Поиск сообщения &apos;Activated submode service administrator&quot; операции.
        /// </summary>
        internal static string UserAuthorizationModeActivated {
            get {
                return ResourceManager.GetString("UserAuthorizationModeActivated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на User name. Поиск сообщения &quot;User name&quot; текст.
        /// </summary>
        internal static string UserName {
            get {
                return ResourceManager.GetString("UserName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на User permissions. Поиск сообщения &quot;User permissions&quot; форма заголовок.
        /// </summary>
        internal static string UserPermissions {
            get {
                return ResourceManager.GetString("UserPermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Users database. Поиск сообщения &quot;Users&quot; раздел настроек.
        /// </summary>
        internal static string Users {
            get {
                return ResourceManager.GetString("Users", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Vendor. Поиск сообщения &apos;Vendor&quot; текст.
        /// </summary>
        internal static string Vendor {
            get {
                return ResourceManager.GetString("Vendor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Version. Поиск сообщения &quot;Version&quot; операции.
        /// </summary>
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Storage is full!.
        /// </summary>
        internal static string VolumeIsFull {
            get {
                return ResourceManager.GetString("VolumeIsFull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Updating the database is required. Could contain an error. Upgrade the database?.
        /// </summary>
        internal static string YesNoUpdate {
            get {
                return ResourceManager.GetString("YesNoUpdate", resourceCulture);
            }
        }
    }
}
