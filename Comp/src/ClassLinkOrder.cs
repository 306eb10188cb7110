/*
 * Links one supplier order to one customer order. The two Info properties build a single display
 * line for each side. The constructor creates blank orders, so the Info getters can read fields
 * before real orders are assigned.
 */
using System;

namespace Comp
{
    /// <summary>
    /// Класс Ссылки Заказ Клиента - Заказ Поставщика
    /// </summary>
    public class ClassLinkOrder
    {
        private Int32 _SN;
        private Int32 _ID;
        private ClassOrder _SuppOrder;
        private ClassCustomerOrder _CustOrder;

        public Int32 SN
        {
            get
            {
                return _SN;
            }
            set
            {
                _SN = value;
            }
        }

        public Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        public ClassOrder SuppOrder
        {
            get
            {
                return _SuppOrder;
            }
            set
            {
                _SuppOrder = value;
            }
        }

        public ClassCustomerOrder CustOrder
        {
            get
            {
                return _CustOrder;
            }
            set
            {
                _CustOrder = value;
            }
        }

        public string SuppOrderInfo
        {
            get
            {
                // Joins the provider name and the order's FullNumber with one space.
                return _SuppOrder.Provider.Name + " " + _SuppOrder.FullNumber;
            }
        }

        public string CustOrderInfo
        {
            get
            {
                // Builds "customer № number от date", using ToShortDateString, so the date format
                // follows the current culture.
                return _CustOrder.Customer.Name + " № " + _CustOrder.Number + " от " + _CustOrder.Data.ToShortDateString();
            }
        }

        public ClassLinkOrder()
        {
            _SN = 0;
            _ID = 0;
            _SuppOrder = new ClassOrder();
            _CustOrder = new ClassCustomerOrder();
        }
    }
}
