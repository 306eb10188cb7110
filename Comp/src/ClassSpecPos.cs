/*
 * One specification line. It points to a component, a product or a technical document, and has a
 * quantity. Code, Name and sUnit check the component first, then the product, then the document.
 * Section ranks the document first, then the product kinds, then the component BOM sections,
 * giving 1 to 7, or 0 when nothing matches. SectionName maps that number to a localized heading.
 * The constructor creates empty product, component and document objects so that these ID checks
 * can run.
 */
using System;
using System.Runtime.CompilerServices;

namespace Comp
{
  public class ClassSpecPos
  {
    private int _ID;
    private ClassProduct _Product;
    private Decimal _Qty;
    private ClassComponent _Comp;
    private int _SpecID;
    private ClassTechDoc _TechDoc;
    private ClassEsiInfo _EsiInfo;

    public int ID
    {
      get => this._ID;
      set => this._ID = value;
    }

    public ClassProduct Product
    {
      get => this._Product;
      set => this._Product = value;
    }

    public Decimal Qty
    {
      get => this._Qty;
      set => this._Qty = value;
    }

    public ClassComponent Comp
    {
      get => this._Comp;
      set => this._Comp = value;
    }

    public int SpecID
    {
      get => this._SpecID;
      set => this._SpecID = value;
    }

    public ClassTechDoc TechDoc
    {
      get => this._TechDoc;
      set => this._TechDoc = value;
    }

    public ClassEsiInfo EsiInfo
    {
      get => this._EsiInfo;
      set => this._EsiInfo = value;
    }

    public string Code
    {
      get
      {
        if (this._Comp.ID != 0)
          return this._Comp.Code;
        if (this._Product.ID != 0)
          return this._Product.Name;
        // A document position uses the document's Des as its code.
        return this._TechDoc.ID != 0 ? this._TechDoc.Des : "";
      }
    }

    public string Name
    {
      get
      {
        if (this._Comp.ID != 0)
          return this._Comp.Name;
        if (this._Product.ID != 0)
          return this._Product.Description;
        return this._TechDoc.ID != 0 ? this._TechDoc.Name : "";
      }
    }

    public string sUnit
    {
      get
      {
        if (this._Comp.ID != 0)
          return this._Comp.sUnit;
        // Product lines get a fixed localized unit string. Document lines get an empty string.
        return this._Product.ID != 0 ? ClassLoc.S("шт") : "";
      }
    }

    public int Section
    {
      get
      {
        // The precedence here differs from Code and Name. Example: a line with non-zero TechDoc
        // and Comp IDs falls in section 1, yet its Code and Name come from the component.
        if (this.TechDoc.ID != 0)
          return 1;
        // A product whose Kind is not Complex, Assembly or Part falls through to the component
        // checks, and gives 0 if the component ID is zero.
        if (this.Product.ID != 0 && this.Product.Kind == ClassProduct.eKind.Complex)
          return 2;
        if (this.Product.ID != 0 && this.Product.Kind == ClassProduct.eKind.Assembly)
          return 3;
        if (this.Product.ID != 0 && this.Product.Kind == ClassProduct.eKind.Part)
          return 4;
        if (this._Comp.ID != 0 && this._Comp.BOMSection == ClassComponent.eBOMSection.Standard)
          return 5;
        if (this._Comp.ID != 0 && this._Comp.BOMSection == ClassComponent.eBOMSection.Other)
          return 6;
        return this._Comp.ID != 0 && this._Comp.BOMSection == ClassComponent.eBOMSection.Material ? 7 : 0;
      }
    }

    public string SectionName
    {
      get
      {
        // Section 0, or any other number, maps to an empty heading.
        switch (this.Section)
        {
          case 1:
            return ClassLoc.S("Документация");
          case 2:
            return ClassLoc.S("Комплексы");
          case 3:
            return ClassLoc.S("Сборочные единицы");
          case 4:
            return ClassLoc.S("Детали");
          case 5:
            return ClassLoc.S("Стандартные изделия");
          case 6:
            return ClassLoc.S("Прочие изделия");
          case 7:
            return ClassLoc.S("Материалы");
          default:
            return "";
        }
      }
    }

    public ClassSpecPos()
    {
      this._ID = 0;
      this._Product = new ClassProduct();
      this._Qty = 0M;
      this._Comp = new ClassComponent();
      this._SpecID = 0;
      this._TechDoc = new ClassTechDoc();
    }
  }
}
