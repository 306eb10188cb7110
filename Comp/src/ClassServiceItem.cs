/*
 * One item of a service order. It identifies the serviced unit in one of three ways: a
 * serial-number record (SNo), a catalog product (Product), or free-text name and serial fields.
 * Every derived property, and Kind, checks them in that order: first a non-zero SNo ID, then a
 * non-zero Product ID, and otherwise the free-text fields. The order date, number, plan and fact
 * dates, person and state are read through from the assigned ClassServiceOrder each time. The
 * comment setters cut text to 100 characters. Clone is shallow, so copies share the order, product
 * and photo list.
 */
using Npgsql;
using NpgsqlTypes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Comp
{
  public class ClassServiceItem : ICloneable
  {
    private int _ID;
    private int _SN;
    private ClassSN _SNo;
    private ClassProduct _Product;
    private string _Note;
    private ClassServiceOrder _Order;
    private ClassList<ClassPhoto> _Photos;
    private string _ServiceProductName;
    private string _ServiceProductSN;
    private int _Qty;
    private string _ComClient;
    private string _ComDiag;
    private string _ComGen;

    public int SN
    {
      get => this._SN;
      set => this._SN = value;
    }

    public int ID
    {
      get => this._ID;
      set => this._ID = value;
    }

    public ClassSN SNo
    {
      get => this._SNo;
      set => this._SNo = value;
    }

    public ClassProduct Product
    {
      get => this._Product;
      set => this._Product = value;
    }

    public string Note
    {
      get => this._Note;
      set
      {
        this._Note = value;
        // The value must be non-null, because its Length is read. Text longer than 100 characters
        // is cut to its first 100.
        if (this._Note.Length <= 100)
          return;
        this._Note = this._Note.Remove(100);
      }
    }

    public ClassServiceOrder Order
    {
      get => this._Order;
      set => this._Order = value;
    }

    public ClassList<ClassPhoto> Photos
    {
      get => this._Photos;
      set => this._Photos = value;
    }

    public string ServiceProductName
    {
      get => this._ServiceProductName;
      set => this._ServiceProductName = value;
    }

    public string ServiceProductSN
    {
      get => this._ServiceProductSN;
      set => this._ServiceProductSN = value;
    }

    public int Qty
    {
      get => this._Qty;
      set => this._Qty = value;
    }

    public string ComClient
    {
      get => this._ComClient;
      set
      {
        this._ComClient = value;
        if (this._ComClient.Length <= 100)
          return;
        this._ComClient = this._ComClient.Remove(100);
      }
    }

    public string ComDiag
    {
      get => this._ComDiag;
      set
      {
        this._ComDiag = value;
        if (this._ComDiag.Length <= 100)
          return;
        this._ComDiag = this._ComDiag.Remove(100);
      }
    }

    public string ComGen
    {
      get => this._ComGen;
      set
      {
        this._ComGen = value;
        if (this._ComGen.Length <= 100)
          return;
        this._ComGen = this._ComGen.Remove(100);
      }
    }

    public string ProductDes
    {
      get
      {
        // A serial-number record wins, and the product is taken from that record rather than from
        // _Product.
        if (this._SNo.ID != 0)
          return this._SNo.Product.Name;
        // ProductDes returns the product Name, while ProductName below returns its Description.
        return this._Product.ID != 0 ? this._Product.Name : "";
      }
    }

    public string ProductName
    {
      get
      {
        if (this._SNo.ID != 0)
          return this._SNo.Product.Description;
        // Free-text items fall back to the typed service product name.
        return this._Product.ID != 0 ? this._Product.Description : this._ServiceProductName;
      }
    }

    public string SerialNumber
    {
      get
      {
        if (this._SNo.ID != 0)
          return this._SNo.SerialNumber;
        // A catalog product without a serial record has no serial number, so an empty string is
        // returned.
        return this._Product.ID != 0 ? "" : this._ServiceProductSN;
      }
    }

    /// <summary>
    /// Reads straight through to the order, so the value follows later changes to that order.
    /// </summary>
    public DateTime OrderDate => this._Order.DateOrder;

    public string OrderNum => this._Order.Num;

    public DateTime? DatePlan => this._Order.DatePlan;

    public DateTime? DateFact => this._Order.DateFact;

    public string PersonFIO => this._Order.PersonFIO;

    public string StateName => this._Order.StateName;

    /// <summary>
    /// Counts the photos currently in the list.
    /// </summary>
    public int PhotosCount => this._Photos.Count;

    public ClassServiceItem.enumKind Kind
    {
      get
      {
        // Uses the same precedence as the display properties, so Kind always matches which fields
        // they show.
        if (this._SNo.ID != 0)
          return ClassServiceItem.enumKind.SerialProduct;
        return this._Product.ID != 0 ? ClassServiceItem.enumKind.StandardProduct : ClassServiceItem.enumKind.ServiceProduct;
      }
    }

    public ClassServiceItem()
    {
      this._SN = 0;
      this._ID = 0;
      this._SNo = new ClassSN();
      this._Product = new ClassProduct();
      this._Order = new ClassServiceOrder();
      this._Note = "";
      this._Photos = new ClassList<ClassPhoto>();
      this._ServiceProductName = "";
      this._ServiceProductSN = "";
      // Quantity starts at 1, not 0.
      this._Qty = 1;
      this._ComClient = "";
      this._ComDiag = "";
      this._ComGen = "";
    }

    /// <summary>
    /// Shallow copy: the clone shares the same Order, SNo, Product and Photos objects.
    /// </summary>
    public object Clone() => this.MemberwiseClone();

    public enum enumKind
    {
      Unknown,
      SerialProduct,
      StandardProduct,
      ServiceProduct,
    }
  }
}
