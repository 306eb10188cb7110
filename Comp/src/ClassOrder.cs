/*
 * Represents a supplier order with its invoice, payment, tax and receipt figures, linked to a
 * batch, a contract and customer orders. The string properties turn stored codes into display
 * text: the state number through GetStateName, the tax code through sTax and TaxAmount, payment
 * through ProcentPay and its two string forms, and receipt through the ordered and received
 * totals. The VAT rate and base currency are read from the global FormMain settings and database
 * each time a property is evaluated. OrderPosLoad loads order positions and swaps their unit,
 * product and service references for shared cached instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    public class ClassOrder : ICloneable
    {
        private int _SN, _ID;
        private DateTime _Data, _DataD;
        private string _Num;
        private ClassProvider _Provider;
        private int _State;
        private string _Note;
        private string _InvoiceNum; // Номер счета от поставщика
        private string _InvoiceFile;
        private decimal _Total; // Сумма
        private ClassCurrency _Curr;
        private int _InvoicesQty; // Количество счетов
        private decimal _AmountPay; // Уплачено
        private decimal _OrderedQty;
        private decimal _ReceivedQty;
        private int _Tax;
        private ClassBatch _Batch;
        private List<ClassCustomerOrder> _CustomerOrders;
        private ClassContract _Contract;
        private List<ClassOrderPos> _Positions;

        public static int GetStatesCount()
        {
            // Matches the states 1 to 4 that GetStateName knows; 0 and any other number have no
            // name.
            return 4;
        }
        public static string GetStateName(int N)
        {
            switch (N)
            {
                case 1:
                    return ClassLoc.S(402006);
                case 2:
                    return ClassLoc.S(402007);
                case 3:
                    return ClassLoc.S(402008);
                case 4:
                    // The archived state passes a literal text to ClassLoc.S instead of a numeric
                    // key.
                    return ClassLoc.S("Архивный");
                default:
                    return "";
            }
        }
        public int SN
        {
            set { _SN = value; }
            get { return _SN; }
        }
        public int ID
        {
            set { _ID = value; }
            get { return _ID; }
        }
        public DateTime Data
        {
            set { _Data = value; }
            get { return _Data; }
        }
        public DateTime DataD
        {
            set { _DataD = value; }
            get { return _DataD; }
        }
        public string Num
        {
            set
            {
                _Num = value;
                // Cut to 30 characters; the Note, InvoiceNum and InvoiceFile setters below cut to
                // 100, 40 and 100 in the same way.
                if (_Num.Length > 30) _Num = _Num.Remove(30);
            }
            get { return _Num; }
        }
        public ClassProvider Provider // Поставщик
        {
            set { _Provider = value; }
            get { return _Provider; }
        }
        public int State
        {
            set { _State = value; }
            get { return _State; }
        }
        public string Note
        {
            set
            {
                _Note = value;
                if (_Note.Length > 100) _Note = _Note.Remove(100);
            }
            get { return _Note; }
        }
        public string InvoiceNum // Номер счёта от поставщика
        {
            set
            {
                _InvoiceNum = value;
                if (_InvoiceNum.Length > 40) _InvoiceNum = _InvoiceNum.Remove(40);
            }
            get { return _InvoiceNum; }
        }
        public string InvoiceFile // Файл счёта от поставщика
        {
            set
            {
                _InvoiceFile = value;
                if (_InvoiceFile.Length > 100) _InvoiceFile = _InvoiceFile.Remove(100);
            }
            get { return _InvoiceFile; }
        }
        public decimal Total // Сумма счёта
        {
            set { _Total = value; }
            get { return _Total; }
        }
        public ClassCurrency Curr // Валюта
        {
            set { _Curr = value; }
            get { return _Curr; }
        }
        public int InvoicesQty // Количество счетов на оплату
        {
            set { _InvoicesQty = value; }
            get { return _InvoicesQty; }
        }
        public decimal AmountPay // Уплачено всего
        {
            set { _AmountPay = value; }
            get { return _AmountPay; }
        }
        public decimal OrderedQty
        {
            set { _OrderedQty = value; }
            get { return _OrderedQty; }
        }
        public decimal ReceivedQty
        {
            set { _ReceivedQty = value; }
            get { return _ReceivedQty; }
        }
        public int Tax
        {
            set { _Tax = value; }
            get { return _Tax; }
        }
        public ClassBatch Batch
        {
            set { _Batch = value; }
            get { return _Batch; }
        }
        public List<ClassCustomerOrder> CustomerOrders
        {
            set { _CustomerOrders = value; }
            get { return _CustomerOrders; }
        }
        public ClassContract Contract
        {
            set { _Contract = value; }
            get { return _Contract; }
        }
        public List<ClassOrderPos> Positions
        {
            set { _Positions = value; }
            get { return _Positions; }
        }

        // Properties
        public string ProviderName
        {
            get
            {
                if (_Provider.ID != 0) return _Provider.Name;
                return "";
            }
        }
        public string sState
        {
            get { return GetStateName(_State); }
        }
        public string CurrSymbol
        {
            get
            {
                // A currency with ID 0 means none was chosen, so the base currency symbol is
                // shown.
                if (_Curr.ID != 0) return _Curr.Symbol;
                else return FormMain.DBase.BaseCurrency.Symbol;
            }
        }
        public string sInvoicesQty
        {
            get
            {
                // A count of zero or less shows nothing.
                if (_InvoicesQty <= 0) return "";
                else return _InvoicesQty.ToString() + " " + ClassLoc.S(402003);
            }
        }
        public int ProcentPay
        {
            get
            {
                // With no total, any payment is reported as 101, which the string forms treat as
                // more than 100 percent.
                if (_Total == 0)
                {
                    if (_AmountPay > 0) return 101;
                    return 0;
                }
                decimal amount = _Total;
                // Tax code 2 means VAT is added on top, so payments are compared with the total
                // plus VAT: Total 1000 at VAT 20 gives 1200, and 600 paid gives 50. Other codes
                // compare with the total itself.
                if (_Tax == 2) // Считаем с учетом НДС
                {
                    amount += amount * FormMain.Settings.VAT / 100m;
                }
                // The cast truncates, so 99.9 percent reads as 99 and counts as partly paid rather
                // than paid.
                if (_AmountPay > 0) return (int)(_AmountPay / amount * 100);
                else return 0;
            }
        }
        public string sProcentPay
        {
            get
            {
                if (ProcentPay > 100) return ">100%"; else return ProcentPay.ToString()+"%";
            }
        }
        public string sPaymentState
        {
            get
            {
                // ProcentPay is recomputed on each read, and exactly 100 is the only case reported
                // as fully paid.
                if (ProcentPay == 0) return ClassLoc.S(402009);
                if (ProcentPay == 100) return ClassLoc.S(402010);
                if (ProcentPay > 100) return ClassLoc.S(402011);
                return ClassLoc.S(402012);
            }
        }
        public string sReceiveState
        {
            get
            {
                // Receiving more than was ordered is reported last; ReceivedState below returns
                // the same cases as the codes 0 to 3.
                if (ReceivedQty == 0m) return ClassLoc.S(402013);
                if (ReceivedQty < OrderedQty) return ClassLoc.S(402014);
                if (ReceivedQty == OrderedQty) return ClassLoc.S(402008);
                return ClassLoc.S("Получен с превышением");
            }
        }
        public int ReceivedState
        {
            get
            {
                // Uses the same order of checks as sReceiveState: 0 none, 1 partial, 2 complete, 3
                // over; a received amount of zero gives 0 even when nothing was ordered.
                if (ReceivedQty == 0m) return 0;
                if (ReceivedQty < OrderedQty) return 1;
                if (ReceivedQty == OrderedQty) return 2;
                return 3;
            }
        }
        public string sTax
        {
            get
            {
                // The codes are 0 no VAT, 1 VAT included and 2 VAT on top; any other code yields
                // an empty string.
                switch (_Tax)
                {
                    case 0:
                        return "Без НДС";
                    case 1:
                        return "НДС " + FormMain.Settings.VAT.ToString() + "% включен";
                    case 2:
                        return "НДС " + FormMain.Settings.VAT.ToString() + "% сверху";
                    default:
                        return "";
                }
            }
        }
        public string BatchNum
        {
            get
            {
                if (Batch.ID != 0) return Batch.Num;
                return "";
            }
        }
        public decimal TaxAmount
        {
            get
            {
                switch (_Tax)
                {
                    case 0:
                        return 0m;
                    case 1:
                        // VAT taken out of a gross total, for example 1200 at 20 percent gives
                        // 1200 * 20 / 120 = 200.
                        return Total * FormMain.Settings.VAT / (100 + FormMain.Settings.VAT);
                    case 2:
                        // VAT added to a net total, for example 1000 at 20 percent gives 200.
                        return Total * FormMain.Settings.VAT / 100m;
                    default:
                        return 0m;
                }
            }
        }
        public string FullNumber
        {
            get
            {
                return "№ " + Num + " от " + Data.ToShortDateString();
            }
        }
        public string CustomerOrdersNames
        {
            get
            {
                string ret = "";
                foreach (var customerOrder in _CustomerOrders)
                {
                    // The separator goes before every name except the first, so each later name
                    // starts on a new line.
                    if (ret != "") ret += "; " + Environment.NewLine;
                    ret += customerOrder.FullName;
                }
                return ret;
            }
        }
        public string ContractNumber
        {
            get
            {
                return _Contract.Num;
            }
        }
        public string ContractAccount
        {
            get
            {
                return _Contract.Account;
            }
        }
        

        // Constructor
        public ClassOrder()
        {
            // A new order starts in state 1, dated today, and its related objects are created new
            // so the display properties can read their IDs.
            _SN = 0; _ID = 0; _Data = DateTime.Now.Date; _DataD = DateTime.Now.Date; 
            _Provider = new ClassProvider(); _State = 1;
            _Note = ""; _InvoiceNum = ""; _InvoiceFile = ""; _Total = 0; _Curr = new ClassCurrency();
            _InvoicesQty = 0; _AmountPay = 0;
            _OrderedQty = 0; _ReceivedQty = 0; _Tax = 0;
            _Batch = new ClassBatch();
            _CustomerOrders = new List<ClassCustomerOrder>();
            _Contract = new ClassContract();
        }
        static public void OrderPosLoad(ClassFilterRec filter, ClassList<ClassOrderPos> OrderPos)
        {
            // Loads the positions, then reloads units and refreshes the product and service caches
            // so that the lookups below match current data.
            FormMain.DBase.OrderPosLoad(filter, OrderPos);
            FormMain.DBase.UnitsLoad();
            ClassCash.RefreshProducts();
            ClassCash.RefreshRefServices();
            foreach (var item in OrderPos)
            {
                // Each reference is replaced by the cached object with the same ID so positions
                // share instances with the rest of the program; references with no match are kept
                // as loaded.
                var oldUnit = FormMain.DBase.Units.FirstOrDefault(x => x.ID == item.Unit.ID);
                if(oldUnit != null) item.Unit = oldUnit;
                // Only product items are swapped; other kinds of item keep their loaded objects.
                if(item.Item != null && item.Item.ID != 0 && item.Item is ClassProduct)
                {
                    var oldItem = ClassCash.Products.FirstOrDefault(x => x.ID == item.Item.ID);
                    if(oldItem != null) item.Item = oldItem;
                }
                if (item.Serv != null && item.Serv.ID != 0)
                {
                    var oldServ = ClassCash.RefServices.FirstOrDefault(x => x.ID == item.Serv.ID);
                    if (oldServ != null) item.Serv = oldServ;
                }
            }

        }

        public object Clone()
        {
            // MemberwiseClone makes a shallow copy, so the clone shares Provider, Batch, Contract,
            // the currency and both lists with the original.
            return this.MemberwiseClone();
        }
    }
}
