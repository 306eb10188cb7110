namespace Torlafen {
    using System;
    
    
    /// <summary>
    ///   Uma classe de recurso de tipo de alta segurança para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Properties_EN {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Properties_EN() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Torlafen.Properties-EN", typeof(Properties_EN).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso de tipo de alta segurança.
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
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Bottom.
        /// </summary>
        internal static string ClassMargins_Bottom {
            get {
                return ResourceManager.GetString("ClassMargins_Bottom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar as margens da página.
        /// </summary>
        internal static string ClassMargins_Bottom_Cat {
            get {
                return ResourceManager.GetString("ClassMargins_Bottom_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Margem inferior da página.
        /// </summary>
        internal static string ClassMargins_Bottom_Des {
            get {
                return ResourceManager.GetString("ClassMargins_Bottom_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Left.
        /// </summary>
        internal static string ClassMargins_Left {
            get {
                return ResourceManager.GetString("ClassMargins_Left", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar as margens da página.
        /// </summary>
        internal static string ClassMargins_Left_Cat {
            get {
                return ResourceManager.GetString("ClassMargins_Left_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Margem esquerda da página.
        /// </summary>
        internal static string ClassMargins_Left_Des {
            get {
                return ResourceManager.GetString("ClassMargins_Left_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Right.
        /// </summary>
        internal static string ClassMargins_Right {
            get {
                return ResourceManager.GetString("ClassMargins_Right", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar as margens da página.
        /// </summary>
        internal static string ClassMargins_Right_Cat {
            get {
                return ResourceManager.GetString("ClassMargins_Right_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Margem direita da página.
        /// </summary>
        internal static string ClassMargins_Right_Des {
            get {
                return ResourceManager.GetString("ClassMargins_Right_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Top.
        /// </summary>
        internal static string ClassMargins_Top {
            get {
                return ResourceManager.GetString("ClassMargins_Top", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar as margens da página.
        /// </summary>
        internal static string ClassMargins_Top_Cat {
            get {
                return ResourceManager.GetString("ClassMargins_Top_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Margem superior da página..
        /// </summary>
        internal static string ClassMargins_Top_Des {
            get {
                return ResourceManager.GetString("ClassMargins_Top_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Alignment.
        /// </summary>
        internal static string ClassObject_Alignment {
            get {
                return ResourceManager.GetString("ClassObject_Alignment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar os objetos do Torlafen..
        /// </summary>
        internal static string ClassObject_Alignment_Cat {
            get {
                return ResourceManager.GetString("ClassObject_Alignment_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Alinhamento dentro do contêiner..
        /// </summary>
        internal static string ClassObject_Alignment_Des {
            get {
                return ResourceManager.GetString("ClassObject_Alignment_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a ForeColor.
        /// </summary>
        internal static string ClassObject_ForeColor {
            get {
                return ResourceManager.GetString("ClassObject_ForeColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar os objetos do Torlafen.
        /// </summary>
        internal static string ClassObject_ForeColor_Cat {
            get {
                return ResourceManager.GetString("ClassObject_ForeColor_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Predefinição de cor do objeto.
        /// </summary>
        internal static string ClassObject_ForeColor_Des {
            get {
                return ResourceManager.GetString("ClassObject_ForeColor_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Height.
        /// </summary>
        internal static string ClassObject_Height {
            get {
                return ResourceManager.GetString("ClassObject_Height", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar os objetos do Torlafen.
        /// </summary>
        internal static string ClassObject_Height_Cat {
            get {
                return ResourceManager.GetString("ClassObject_Height_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Gets or sets the height of the control..
        /// </summary>
        internal static string ClassObject_Height_Des {
            get {
                return ResourceManager.GetString("ClassObject_Height_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Left.
        /// </summary>
        internal static string ClassObject_Left {
            get {
                return ResourceManager.GetString("ClassObject_Left", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar os objetos do Torlafen..
        /// </summary>
        internal static string ClassObject_Left_Cat {
            get {
                return ResourceManager.GetString("ClassObject_Left_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a X position of the object..
        /// </summary>
        internal static string ClassObject_Left_Des {
            get {
                return ResourceManager.GetString("ClassObject_Left_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Name.
        /// </summary>
        internal static string ClassObject_Name {
            get {
                return ResourceManager.GetString("ClassObject_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar os objetos do Torlafen.
        /// </summary>
        internal static string ClassObject_Name_Cat {
            get {
                return ResourceManager.GetString("ClassObject_Name_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Name of the object..
        /// </summary>
        internal static string ClassObject_Name_Des {
            get {
                return ResourceManager.GetString("ClassObject_Name_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a TextFont.
        /// </summary>
        internal static string ClassObject_TextFont {
            get {
                return ResourceManager.GetString("ClassObject_TextFont", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar os objetos do Torlafen.
        /// </summary>
        internal static string ClassObject_TextFont_Cat {
            get {
                return ResourceManager.GetString("ClassObject_TextFont_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Font of the object text.
        /// </summary>
        internal static string ClassObject_TextFont_Des {
            get {
                return ResourceManager.GetString("ClassObject_TextFont_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Top.
        /// </summary>
        internal static string ClassObject_Top {
            get {
                return ResourceManager.GetString("ClassObject_Top", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar os objetos do Torlafen..
        /// </summary>
        internal static string ClassObject_Top_Cat {
            get {
                return ResourceManager.GetString("ClassObject_Top_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Y position of the object..
        /// </summary>
        internal static string ClassObject_Top_Des {
            get {
                return ResourceManager.GetString("ClassObject_Top_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Type.
        /// </summary>
        internal static string ClassObject_Type {
            get {
                return ResourceManager.GetString("ClassObject_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar os objetos do Torlafen.
        /// </summary>
        internal static string ClassObject_Type_Cat {
            get {
                return ResourceManager.GetString("ClassObject_Type_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Type of report object which depends on the selected class.
        /// </summary>
        internal static string ClassObject_Type_Des {
            get {
                return ResourceManager.GetString("ClassObject_Type_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Width.
        /// </summary>
        internal static string ClassObject_Width {
            get {
                return ResourceManager.GetString("ClassObject_Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar os objetos do Torlafen.
        /// </summary>
        internal static string ClassObject_Width_Cat {
            get {
                return ResourceManager.GetString("ClassObject_Width_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Gets or sets the width of the control..
        /// </summary>
        internal static string ClassObject_Width_Des {
            get {
                return ResourceManager.GetString("ClassObject_Width_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Height.
        /// </summary>
        internal static string ClassObjectBarcode_Height {
            get {
                return ResourceManager.GetString("ClassObjectBarcode_Height", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar códigos de barras em 1 dimensão..
        /// </summary>
        internal static string ClassObjectBarcode_Height_Cat {
            get {
                return ResourceManager.GetString("ClassObjectBarcode_Height_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Height of barcode bars strips..
        /// </summary>
        internal static string ClassObjectBarcode_Height_Des {
            get {
                return ResourceManager.GetString("ClassObjectBarcode_Height_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Position.
        /// </summary>
        internal static string ClassObjectBarcode_Position {
            get {
                return ResourceManager.GetString("ClassObjectBarcode_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar códigos de barras em 1 dimensão..
        /// </summary>
        internal static string ClassObjectBarcode_Position_Cat {
            get {
                return ResourceManager.GetString("ClassObjectBarcode_Position_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Position of human readable text..
        /// </summary>
        internal static string ClassObjectBarcode_Position_Des {
            get {
                return ResourceManager.GetString("ClassObjectBarcode_Position_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Standard.
        /// </summary>
        internal static string ClassObjectBarcode_Standard {
            get {
                return ResourceManager.GetString("ClassObjectBarcode_Standard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar códigos de barras em 1 dimensão..
        /// </summary>
        internal static string ClassObjectBarcode_Standard_Cat {
            get {
                return ResourceManager.GetString("ClassObjectBarcode_Standard_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Standard of barcode format..
        /// </summary>
        internal static string ClassObjectBarcode_Standard_Des {
            get {
                return ResourceManager.GetString("ClassObjectBarcode_Standard_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Width.
        /// </summary>
        internal static string ClassObjectBarcode_Width {
            get {
                return ResourceManager.GetString("ClassObjectBarcode_Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar códigos de barras em 1 dimensão..
        /// </summary>
        internal static string ClassObjectBarcode_Width_Cat {
            get {
                return ResourceManager.GetString("ClassObjectBarcode_Width_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Width of whole barcode..
        /// </summary>
        internal static string ClassObjectBarcode_Width_Des {
            get {
                return ResourceManager.GetString("ClassObjectBarcode_Width_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Autosize.
        /// </summary>
        internal static string ClassObjectField_Autosize {
            get {
                return ResourceManager.GetString("ClassObjectField_Autosize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar campos de formulário..
        /// </summary>
        internal static string ClassObjectField_Autosize_Cat {
            get {
                return ResourceManager.GetString("ClassObjectField_Autosize_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a ..
        /// </summary>
        internal static string ClassObjectField_Autosize_Des {
            get {
                return ResourceManager.GetString("ClassObjectField_Autosize_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Example.
        /// </summary>
        internal static string ClassObjectField_Example {
            get {
                return ResourceManager.GetString("ClassObjectField_Example", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar campos de formulário..
        /// </summary>
        internal static string ClassObjectField_Example_Cat {
            get {
                return ResourceManager.GetString("ClassObjectField_Example_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Example of the field content..
        /// </summary>
        internal static string ClassObjectField_Example_Des {
            get {
                return ResourceManager.GetString("ClassObjectField_Example_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Fieldname.
        /// </summary>
        internal static string ClassObjectField_Field {
            get {
                return ResourceManager.GetString("ClassObjectField_Field", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar campos de formulário..
        /// </summary>
        internal static string ClassObjectField_Field_Cat {
            get {
                return ResourceManager.GetString("ClassObjectField_Field_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Name of the database field..
        /// </summary>
        internal static string ClassObjectField_Field_Des {
            get {
                return ResourceManager.GetString("ClassObjectField_Field_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Position.
        /// </summary>
        internal static string ClassObjectField_Position {
            get {
                return ResourceManager.GetString("ClassObjectField_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar campos de formulário..
        /// </summary>
        internal static string ClassObjectField_Position_Cat {
            get {
                return ResourceManager.GetString("ClassObjectField_Position_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Type of the content placement..
        /// </summary>
        internal static string ClassObjectField_Position_Des {
            get {
                return ResourceManager.GetString("ClassObjectField_Position_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a FileName.
        /// </summary>
        internal static string ClassObjectImage_FileName {
            get {
                return ResourceManager.GetString("ClassObjectImage_FileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar imagens..
        /// </summary>
        internal static string ClassObjectImage_FileName_Cat {
            get {
                return ResourceManager.GetString("ClassObjectImage_FileName_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Name of the image file graphic..
        /// </summary>
        internal static string ClassObjectImage_FileName_Des {
            get {
                return ResourceManager.GetString("ClassObjectImage_FileName_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Orientation.
        /// </summary>
        internal static string ClassObjectLine_Orientation {
            get {
                return ResourceManager.GetString("ClassObjectLine_Orientation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar linhas..
        /// </summary>
        internal static string ClassObjectLine_Orientation_Cat {
            get {
                return ResourceManager.GetString("ClassObjectLine_Orientation_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Orientation of the line..
        /// </summary>
        internal static string ClassObjectLine_Orientation_Des {
            get {
                return ResourceManager.GetString("ClassObjectLine_Orientation_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Style.
        /// </summary>
        internal static string ClassObjectLine_Style {
            get {
                return ResourceManager.GetString("ClassObjectLine_Style", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar linhas..
        /// </summary>
        internal static string ClassObjectLine_Style_Cat {
            get {
                return ResourceManager.GetString("ClassObjectLine_Style_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Style of the line..
        /// </summary>
        internal static string ClassObjectLine_Style_Des {
            get {
                return ResourceManager.GetString("ClassObjectLine_Style_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Thickness.
        /// </summary>
        internal static string ClassObjectLine_Thickness {
            get {
                return ResourceManager.GetString("ClassObjectLine_Thickness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar linhas..
        /// </summary>
        internal static string ClassObjectLine_Thickness_Cat {
            get {
                return ResourceManager.GetString("ClassObjectLine_Thickness_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Thickness of the line..
        /// </summary>
        internal static string ClassObjectLine_Thickness_Des {
            get {
                return ResourceManager.GetString("ClassObjectLine_Thickness_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Height.
        /// </summary>
        internal static string ClassObjectQRcode_Height {
            get {
                return ResourceManager.GetString("ClassObjectQRcode_Height", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar códigos QRcode de barras 2d..
        /// </summary>
        internal static string ClassObjectQRcode_Height_Cat {
            get {
                return ResourceManager.GetString("ClassObjectQRcode_Height_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Height of barcode bars strips..
        /// </summary>
        internal static string ClassObjectQRcode_Height_Des {
            get {
                return ResourceManager.GetString("ClassObjectQRcode_Height_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Position.
        /// </summary>
        internal static string ClassObjectQRcode_Position {
            get {
                return ResourceManager.GetString("ClassObjectQRcode_Position", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar códigos QRcode de barras 2d..
        /// </summary>
        internal static string ClassObjectQRcode_Position_Cat {
            get {
                return ResourceManager.GetString("ClassObjectQRcode_Position_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Position of human readable text..
        /// </summary>
        internal static string ClassObjectQRcode_Position_Des {
            get {
                return ResourceManager.GetString("ClassObjectQRcode_Position_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Width.
        /// </summary>
        internal static string ClassObjectQRcode_Width {
            get {
                return ResourceManager.GetString("ClassObjectQRcode_Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar códigos QRcode de barras 2d..
        /// </summary>
        internal static string ClassObjectQRcode_Width_Cat {
            get {
                return ResourceManager.GetString("ClassObjectQRcode_Width_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Width of whole barcode..
        /// </summary>
        internal static string ClassObjectQRcode_Width_Des {
            get {
                return ResourceManager.GetString("ClassObjectQRcode_Width_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Text.
        /// </summary>
        internal static string ClassObjectText_Text {
            get {
                return ResourceManager.GetString("ClassObjectText_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar textos de uma linha..
        /// </summary>
        internal static string ClassObjectText_Text_Cat {
            get {
                return ResourceManager.GetString("ClassObjectText_Text_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Text of the report..
        /// </summary>
        internal static string ClassObjectText_Text_Des {
            get {
                return ResourceManager.GetString("ClassObjectText_Text_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Height.
        /// </summary>
        internal static string ClassPage_Height {
            get {
                return ResourceManager.GetString("ClassPage_Height", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar as características de página.
        /// </summary>
        internal static string ClassPage_Height_Cat {
            get {
                return ResourceManager.GetString("ClassPage_Height_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Page Height in milimeters..
        /// </summary>
        internal static string ClassPage_Height_Des {
            get {
                return ResourceManager.GetString("ClassPage_Height_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Orientation.
        /// </summary>
        internal static string ClassPage_Orientation {
            get {
                return ResourceManager.GetString("ClassPage_Orientation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar as características de página.
        /// </summary>
        internal static string ClassPage_Orientation_Cat {
            get {
                return ResourceManager.GetString("ClassPage_Orientation_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Print page orientation..
        /// </summary>
        internal static string ClassPage_Orientation_Des {
            get {
                return ResourceManager.GetString("ClassPage_Orientation_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a SpecCol.
        /// </summary>
        internal static string ClassPage_SpecCol {
            get {
                return ResourceManager.GetString("ClassPage_SpecCol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar as características de página.
        /// </summary>
        internal static string ClassPage_SpecCol_Cat {
            get {
                return ResourceManager.GetString("ClassPage_SpecCol_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Column Number in fixed pitch character mode..
        /// </summary>
        internal static string ClassPage_SpecCol_Des {
            get {
                return ResourceManager.GetString("ClassPage_SpecCol_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Width.
        /// </summary>
        internal static string ClassPage_Width {
            get {
                return ResourceManager.GetString("ClassPage_Width", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar as características de página.
        /// </summary>
        internal static string ClassPage_Width_Cat {
            get {
                return ResourceManager.GetString("ClassPage_Width_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Page Width in milimeters..
        /// </summary>
        internal static string ClassPage_Width_Des {
            get {
                return ResourceManager.GetString("ClassPage_Width_Des", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Height.
        /// </summary>
        internal static string ClassSection_Height {
            get {
                return ResourceManager.GetString("ClassSection_Height", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a A classe foi desenvolvida para tratar os blocos de detalhe do relatório..
        /// </summary>
        internal static string ClassSection_Height_Cat {
            get {
                return ResourceManager.GetString("ClassSection_Height_Cat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Height of the report section..
        /// </summary>
        internal static string ClassSection_Height_Des {
            get {
                return ResourceManager.GetString("ClassSection_Height_Des", resourceCulture);
            }
        }
    }
}
