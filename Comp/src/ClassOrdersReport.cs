/*
 * Flattens one purchase-order line into a single report row by holding an order, one of its
 * positions, a payment order and a document, and exposing their fields as read-only properties.
 * Every getter reads from the held objects at call time, so nothing is cached and the setters
 * simply swap which objects the row reads. ID 0 marks a missing link: a contract with ID 0 yields
 * a null date, and a payment order with ID 0 yields an empty number.
 */
using System;
namespace Comp
{
public class ClassOrdersReport
{
    private int _SN;
    private ClassOrder _Order;
    private ClassOrderPos _OrderPos;
    private ClassPayOrder _PayBill;
    private ClassDoc _Doc;

    public int SN
    {
        get { return _SN; }
        set { _SN = value; }
    }
    public ClassOrder Order
    {
        get { return _Order; }
        set { _Order = value; }
    }
    public ClassOrderPos OrderPos
    {
        get { return _OrderPos; }
        set { _OrderPos = value; }
    }
    public ClassPayOrder PayBill
    {
        get { return _PayBill; }
        set { _PayBill = value; }
    }
    public ClassDoc Doc
    {
        get { return _Doc; }
        set { _Doc = value; }
    }
    public string VendorName
    {
        // Like the other pass-through properties, this reads from whatever Order is held when it
        // is called, so assigning a new Order changes every such value at once.
        get { return _Order.Provider.FullName; }
    }
    public string VendorAddress
    {
        get { return _Order.Provider.Address; }
    }
    public string ContractNum
    {
        get { return _Order.Contract.Num; }
    }
    public DateTime? ContractDate
    {
        get
        {
            // A contract ID of 0 means no contract is linked, so the date is returned as null
            // rather than the contract's default date.
            if (_Order.Contract.ID == 0)
            {
                return null;
            }
            else
            {
                return _Order.Contract.Data;
            }
        }
    }
    public string Bill
    {
        get { return _Order.InvoiceNum; }
    }
    public string PayBillNum
    {
        get
        {
            // Returns an empty string rather than the stored number when no payment order is
            // linked (ID 0).
            if (_PayBill.ID == 0)
            {
                return "";
            }
            else
            {
                return _PayBill.Number;
            }
        }
    }
    public string Account
    {
        get { return _Order.Contract.Account; }
    }
    public string OrderNum
    {
        get { return _Order.Num; }
    }
    public DateTime OrderDate
    {
        get { return _Order.Data; }
    }
    public string ItemName
    {
        get { return _OrderPos.ItemName; }
    }
    public string ItemCode
    {
        get { return _OrderPos.ItemCode; }
    }
    public decimal QtyOrdered
    {
        get { return _OrderPos.QtyOrdered; }
    }
    public decimal QtyReceived
    {
        get { return _OrderPos.QtyReceived; }
    }
    public decimal QtyExpected
    {
        // Outstanding quantity is ordered minus received, e.g. 10 ordered and 4 received gives 6;
        // nothing clamps it, so receiving 12 gives -2.
        get { return _OrderPos.QtyOrdered - _OrderPos.QtyReceived; }
    }
    public string sUnit
    {
        get { return _OrderPos.sUnit; }
    }
    public float Price
    {
        get { return _OrderPos.Price; }
    }
    public decimal Amount
    {
        get { return _OrderPos.Amount; }
    }
    public string DocNum
    {
        get { return _Doc.DocN; }
    }
    public string PositionStateName
    {
        get { return _OrderPos.PositionStateName; }
    }
    public int PositionState
    {
        get { return _OrderPos.Status; }
    }
    public ClassOrdersReport()
    {
        // Each held object starts as a fresh default instance, so the pass-through getters have
        // objects to read before any setter runs.
        _SN = 0;
        _Order = new ClassOrder();
        _OrderPos = new ClassOrderPos();
        _PayBill = new ClassPayOrder();
        _Doc = new ClassDoc();
    }
}
}
