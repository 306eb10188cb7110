/*
 * Totals the ordered quantity of one customer order position across several orders. _QtyDetails
 * maps each order ID to its quantity, and QtyOrdered is a running total that AddQtyDetail and
 * RemoveOrder adjust in step with it. QtyStock reads the current stock on every access.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Comp
{
  public class ClassCustomerOrderReport
  {
    private int _SN;
    private ClassCustomerOrderPos _OrderPos;
    private Decimal _QtyOrdered;
    private Dictionary<int, Decimal> _QtyDetails;

    public int SN
    {
      get => this._SN;
      set => this._SN = value;
    }

    public ClassCustomerOrderPos OrderPos
    {
      get => this._OrderPos;
      set => this._OrderPos = value;
    }

    public Decimal QtyOrdered
    {
      get => this._QtyOrdered;
      set => this._QtyOrdered = value;
    }

    public Decimal QtyStock
    {
      get
      {
        // Products are queried directly. Components are wrapped in a ClassComponentEx to get their
        // stored quantity, and both calls pass false.
        return this._OrderPos.IsProduct ? this._OrderPos.Product.GetStoredQty(false) : new ClassComponentEx(this._OrderPos.Comp).GetStoredQty(false);
      }
    }

    public string ItemName => this._OrderPos.ItemName;

    public string ItemCode => this._OrderPos.ItemCode;

    public ClassCustomerOrderReport()
    {
      this._SN = 0;
      this._OrderPos = new ClassCustomerOrderPos();
      this._QtyDetails = new Dictionary<int, Decimal>();
    }

    public void AddQtyDetail(int OrderID, Decimal QtyDetail)
    {
      // A repeated order ID adds to its existing quantity instead of replacing it.
      if (this._QtyDetails.ContainsKey(OrderID))
        this._QtyDetails[OrderID] += QtyDetail;
      else
        this._QtyDetails.Add(OrderID, QtyDetail);
      this.QtyOrdered += QtyDetail;
    }

    public Decimal? GetQtyDetail(int OrderID)
    {
      // Returns null for an unknown order ID, so that a missing order is not mistaken for a
      // quantity of zero.
      return this._QtyDetails.ContainsKey(OrderID) ? new Decimal?(this._QtyDetails[OrderID]) : new Decimal?();
    }

    public void RemoveOrder(int OrderID)
    {
      if (!this._QtyDetails.ContainsKey(OrderID))
        return;
      // The order's quantity is subtracted before its entry is removed. An unknown ID changes
      // nothing.
      this._QtyOrdered -= this._QtyDetails[OrderID];
      this._QtyDetails.Remove(OrderID);
    }
  }
}
