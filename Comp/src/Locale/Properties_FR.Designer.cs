namespace Comp.Locale {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Properties_FR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Properties_FR() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Comp.Locale.Properties-FR", typeof(Properties_FR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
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
        
        internal static string ClassBody_Description {
            get {
                return ResourceManager.GetString("ClassBody_Description", resourceCulture);
            }
        }
        
        internal static string ClassBody_Description_Cat {
            get {
                return ResourceManager.GetString("ClassBody_Description_Cat", resourceCulture);
            }
        }
        
        internal static string ClassBody_Description_Des {
            get {
                return ResourceManager.GetString("ClassBody_Description_Des", resourceCulture);
            }
        }
        
        internal static string ClassBody_FootprintPath {
            get {
                return ResourceManager.GetString("ClassBody_FootprintPath", resourceCulture);
            }
        }
        
        internal static string ClassBody_FootprintPath_Cat {
            get {
                return ResourceManager.GetString("ClassBody_FootprintPath_Cat", resourceCulture);
            }
        }
        
        internal static string ClassBody_FootprintPath_Des {
            get {
                return ResourceManager.GetString("ClassBody_FootprintPath_Des", resourceCulture);
            }
        }
        
        internal static string ClassBody_FootprintRef {
            get {
                return ResourceManager.GetString("ClassBody_FootprintRef", resourceCulture);
            }
        }
        
        internal static string ClassBody_FootprintRef_Cat {
            get {
                return ResourceManager.GetString("ClassBody_FootprintRef_Cat", resourceCulture);
            }
        }
        
        internal static string ClassBody_FootprintRef_Des {
            get {
                return ResourceManager.GetString("ClassBody_FootprintRef_Des", resourceCulture);
            }
        }
        
        internal static string ClassBody_FootprintRef2 {
            get {
                return ResourceManager.GetString("ClassBody_FootprintRef2", resourceCulture);
            }
        }
        
        internal static string ClassBody_FootprintRef2_Cat {
            get {
                return ResourceManager.GetString("ClassBody_FootprintRef2_Cat", resourceCulture);
            }
        }
        
        internal static string ClassBody_FootprintRef2_Des {
            get {
                return ResourceManager.GetString("ClassBody_FootprintRef2_Des", resourceCulture);
            }
        }
        
        internal static string ClassBody_ID {
            get {
                return ResourceManager.GetString("ClassBody_ID", resourceCulture);
            }
        }
        
        internal static string ClassBody_ID_Cat {
            get {
                return ResourceManager.GetString("ClassBody_ID_Cat", resourceCulture);
            }
        }
        
        internal static string ClassBody_ID_Des {
            get {
                return ResourceManager.GetString("ClassBody_ID_Des", resourceCulture);
            }
        }
        
        internal static string ClassBody_miniPhoto {
            get {
                return ResourceManager.GetString("ClassBody_miniPhoto", resourceCulture);
            }
        }
        
        internal static string ClassBody_miniPhoto_Cat {
            get {
                return ResourceManager.GetString("ClassBody_miniPhoto_Cat", resourceCulture);
            }
        }
        
        internal static string ClassBody_miniPhoto_Des {
            get {
                return ResourceManager.GetString("ClassBody_miniPhoto_Des", resourceCulture);
            }
        }
        
        internal static string ClassBody_Name {
            get {
                return ResourceManager.GetString("ClassBody_Name", resourceCulture);
            }
        }
        
        internal static string ClassBody_Name_Cat {
            get {
                return ResourceManager.GetString("ClassBody_Name_Cat", resourceCulture);
            }
        }
        
        internal static string ClassBody_Name_Des {
            get {
                return ResourceManager.GetString("ClassBody_Name_Des", resourceCulture);
            }
        }
        
        internal static string ClassBody_Pins {
            get {
                return ResourceManager.GetString("ClassBody_Pins", resourceCulture);
            }
        }
        
        internal static string ClassBody_Pins_Cat {
            get {
                return ResourceManager.GetString("ClassBody_Pins_Cat", resourceCulture);
            }
        }
        
        internal static string ClassBody_Pins_Des {
            get {
                return ResourceManager.GetString("ClassBody_Pins_Des", resourceCulture);
            }
        }
        
        internal static string ClassBody_SMD {
            get {
                return ResourceManager.GetString("ClassBody_SMD", resourceCulture);
            }
        }
        
        internal static string ClassBody_SMD_Cat {
            get {
                return ResourceManager.GetString("ClassBody_SMD_Cat", resourceCulture);
            }
        }
        
        internal static string ClassBody_SMD_Des {
            get {
                return ResourceManager.GetString("ClassBody_SMD_Des", resourceCulture);
            }
        }
        
        internal static string ClassDept_Name {
            get {
                return ResourceManager.GetString("ClassDept_Name", resourceCulture);
            }
        }
        
        internal static string ClassDept_Name_Cat {
            get {
                return ResourceManager.GetString("ClassDept_Name_Cat", resourceCulture);
            }
        }
        
        internal static string ClassDept_Name_Des {
            get {
                return ResourceManager.GetString("ClassDept_Name_Des", resourceCulture);
            }
        }
        
        internal static string ClassGroup_Description {
            get {
                return ResourceManager.GetString("ClassGroup_Description", resourceCulture);
            }
        }
        
        internal static string ClassGroup_Description_Cat {
            get {
                return ResourceManager.GetString("ClassGroup_Description_Cat", resourceCulture);
            }
        }
        
        internal static string ClassGroup_Description_Des {
            get {
                return ResourceManager.GetString("ClassGroup_Description_Des", resourceCulture);
            }
        }
        
        internal static string ClassGroup_ID {
            get {
                return ResourceManager.GetString("ClassGroup_ID", resourceCulture);
            }
        }
        
        internal static string ClassGroup_ID_Cat {
            get {
                return ResourceManager.GetString("ClassGroup_ID_Cat", resourceCulture);
            }
        }
        
        internal static string ClassGroup_ID_Des {
            get {
                return ResourceManager.GetString("ClassGroup_ID_Des", resourceCulture);
            }
        }
        
        internal static string ClassGroup_Name {
            get {
                return ResourceManager.GetString("ClassGroup_Name", resourceCulture);
            }
        }
        
        internal static string ClassGroup_Name_Cat {
            get {
                return ResourceManager.GetString("ClassGroup_Name_Cat", resourceCulture);
            }
        }
        
        internal static string ClassGroup_Name_Des {
            get {
                return ResourceManager.GetString("ClassGroup_Name_Des", resourceCulture);
            }
        }
        
        internal static string ClassManufacturer_FullName {
            get {
                return ResourceManager.GetString("ClassManufacturer_FullName", resourceCulture);
            }
        }
        
        internal static string ClassManufacturer_FullName_Cat {
            get {
                return ResourceManager.GetString("ClassManufacturer_FullName_Cat", resourceCulture);
            }
        }
        
        internal static string ClassManufacturer_FullName_Des {
            get {
                return ResourceManager.GetString("ClassManufacturer_FullName_Des", resourceCulture);
            }
        }
        
        internal static string ClassManufacturer_ID {
            get {
                return ResourceManager.GetString("ClassManufacturer_ID", resourceCulture);
            }
        }
        
        internal static string ClassManufacturer_ID_Cat {
            get {
                return ResourceManager.GetString("ClassManufacturer_ID_Cat", resourceCulture);
            }
        }
        
        internal static string ClassManufacturer_ID_Des {
            get {
                return ResourceManager.GetString("ClassManufacturer_ID_Des", resourceCulture);
            }
        }
        
        internal static string ClassManufacturer_Name {
            get {
                return ResourceManager.GetString("ClassManufacturer_Name", resourceCulture);
            }
        }
        
        internal static string ClassManufacturer_Name_Cat {
            get {
                return ResourceManager.GetString("ClassManufacturer_Name_Cat", resourceCulture);
            }
        }
        
        internal static string ClassManufacturer_Name_Des {
            get {
                return ResourceManager.GetString("ClassManufacturer_Name_Des", resourceCulture);
            }
        }
        
        internal static string ClassManufacturer_Note {
            get {
                return ResourceManager.GetString("ClassManufacturer_Note", resourceCulture);
            }
        }
        
        internal static string ClassManufacturer_Note_Cat {
            get {
                return ResourceManager.GetString("ClassManufacturer_Note_Cat", resourceCulture);
            }
        }
        
        internal static string ClassManufacturer_Note_Des {
            get {
                return ResourceManager.GetString("ClassManufacturer_Note_Des", resourceCulture);
            }
        }
        
        internal static string ClassManufacturer_Site {
            get {
                return ResourceManager.GetString("ClassManufacturer_Site", resourceCulture);
            }
        }
        
        internal static string ClassManufacturer_Site_Cat {
            get {
                return ResourceManager.GetString("ClassManufacturer_Site_Cat", resourceCulture);
            }
        }
        
        internal static string ClassManufacturer_Site_Des {
            get {
                return ResourceManager.GetString("ClassManufacturer_Site_Des", resourceCulture);
            }
        }
        
        internal static string ClassStore_Block {
            get {
                return ResourceManager.GetString("ClassStore_Block", resourceCulture);
            }
        }
        
        internal static string ClassStore_Block_Cat {
            get {
                return ResourceManager.GetString("ClassStore_Block_Cat", resourceCulture);
            }
        }
        
        internal static string ClassStore_Block_Des {
            get {
                return ResourceManager.GetString("ClassStore_Block_Des", resourceCulture);
            }
        }
        
        internal static string ClassStore_Description {
            get {
                return ResourceManager.GetString("ClassStore_Description", resourceCulture);
            }
        }
        
        internal static string ClassStore_Description_Cat {
            get {
                return ResourceManager.GetString("ClassStore_Description_Cat", resourceCulture);
            }
        }
        
        internal static string ClassStore_Description_Des {
            get {
                return ResourceManager.GetString("ClassStore_Description_Des", resourceCulture);
            }
        }
        
        internal static string ClassStore_Full {
            get {
                return ResourceManager.GetString("ClassStore_Full", resourceCulture);
            }
        }
        
        internal static string ClassStore_Full_Cat {
            get {
                return ResourceManager.GetString("ClassStore_Full_Cat", resourceCulture);
            }
        }
        
        internal static string ClassStore_Full_Des {
            get {
                return ResourceManager.GetString("ClassStore_Full_Des", resourceCulture);
            }
        }
        
        internal static string ClassStore_FullName {
            get {
                return ResourceManager.GetString("ClassStore_FullName", resourceCulture);
            }
        }
        
        internal static string ClassStore_FullName_Cat {
            get {
                return ResourceManager.GetString("ClassStore_FullName_Cat", resourceCulture);
            }
        }
        
        internal static string ClassStore_FullName_Des {
            get {
                return ResourceManager.GetString("ClassStore_FullName_Des", resourceCulture);
            }
        }
        
        internal static string ClassStore_Name {
            get {
                return ResourceManager.GetString("ClassStore_Name", resourceCulture);
            }
        }
        
        internal static string ClassStore_Name_Cat {
            get {
                return ResourceManager.GetString("ClassStore_Name_Cat", resourceCulture);
            }
        }
        
        internal static string ClassStore_Name_Des {
            get {
                return ResourceManager.GetString("ClassStore_Name_Des", resourceCulture);
            }
        }
        
        internal static string ClassStore_Volume {
            get {
                return ResourceManager.GetString("ClassStore_Volume", resourceCulture);
            }
        }
        
        internal static string ClassStore_Volume_Cat {
            get {
                return ResourceManager.GetString("ClassStore_Volume_Cat", resourceCulture);
            }
        }
        
        internal static string ClassStore_Volume_Des {
            get {
                return ResourceManager.GetString("ClassStore_Volume_Des", resourceCulture);
            }
        }
        
        internal static string ClassStructure_BlankName {
            get {
                return ResourceManager.GetString("ClassStructure_BlankName", resourceCulture);
            }
        }
        
        internal static string ClassStructure_BlankName_Cat {
            get {
                return ResourceManager.GetString("ClassStructure_BlankName_Cat", resourceCulture);
            }
        }
        
        internal static string ClassStructure_BlankName_Des {
            get {
                return ResourceManager.GetString("ClassStructure_BlankName_Des", resourceCulture);
            }
        }
        
        internal static string ClassStructure_Description {
            get {
                return ResourceManager.GetString("ClassStructure_Description", resourceCulture);
            }
        }
        
        internal static string ClassStructure_Description_Cat {
            get {
                return ResourceManager.GetString("ClassStructure_Description_Cat", resourceCulture);
            }
        }
        
        internal static string ClassStructure_Description_Des {
            get {
                return ResourceManager.GetString("ClassStructure_Description_Des", resourceCulture);
            }
        }
        
        internal static string ClassStructure_DisplayName {
            get {
                return ResourceManager.GetString("ClassStructure_DisplayName", resourceCulture);
            }
        }
        
        internal static string ClassStructure_DisplayName_Cat {
            get {
                return ResourceManager.GetString("ClassStructure_DisplayName_Cat", resourceCulture);
            }
        }
        
        internal static string ClassStructure_DisplayName_Des {
            get {
                return ResourceManager.GetString("ClassStructure_DisplayName_Des", resourceCulture);
            }
        }
        
        internal static string ClassStructure_Name {
            get {
                return ResourceManager.GetString("ClassStructure_Name", resourceCulture);
            }
        }
        
        internal static string ClassStructure_Name_Cat {
            get {
                return ResourceManager.GetString("ClassStructure_Name_Cat", resourceCulture);
            }
        }
        
        internal static string ClassStructure_Name_Des {
            get {
                return ResourceManager.GetString("ClassStructure_Name_Des", resourceCulture);
            }
        }
        
        internal static string ClassStructure_Note {
            get {
                return ResourceManager.GetString("ClassStructure_Note", resourceCulture);
            }
        }
        
        internal static string ClassStructure_Note_Cat {
            get {
                return ResourceManager.GetString("ClassStructure_Note_Cat", resourceCulture);
            }
        }
        
        internal static string ClassStructure_Note_Des {
            get {
                return ResourceManager.GetString("ClassStructure_Note_Des", resourceCulture);
            }
        }
        
        internal static string ClassStructure_Qty {
            get {
                return ResourceManager.GetString("ClassStructure_Qty", resourceCulture);
            }
        }
        
        internal static string ClassStructure_Qty_Cat {
            get {
                return ResourceManager.GetString("ClassStructure_Qty_Cat", resourceCulture);
            }
        }
        
        internal static string ClassStructure_Qty_Des {
            get {
                return ResourceManager.GetString("ClassStructure_Qty_Des", resourceCulture);
            }
        }
    }
}
