/*
 * Links one document to one customer order, with SN and ID numbers of its own. The constructor
 * fills both sides with new empty objects, so the properties can be read before real ones are
 * assigned.
 */
namespace Comp
{
    public class ClassLinkDocOrder
    {
        private int _SN;
        private int _ID;
        private ClassDoc _Doc;
        private ClassCustomerOrder _CustOrder;

        public int SN
        {
            get { return _SN; }
            set { _SN = value; }
        }

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public ClassDoc Doc
        {
            get { return _Doc; }
            set { _Doc = value; }
        }

        public ClassCustomerOrder CustOrder
        {
            get { return _CustOrder; }
            set { _CustOrder = value; }
        }

        /// <summary>
        /// A customer order ID of 0 is read as no order and gives an empty string instead of the
        /// order's Number.
        /// </summary>
        public string CustOrderNumber
        {
            get
            {
                if(_CustOrder.ID == 0)
                {
                    return "";
                }

                return _CustOrder.Number;
            }
        }

        public ClassLinkDocOrder()
        {
            _SN = 0;
            _ID = 0;
            _Doc = new ClassDoc();
            _CustOrder = new ClassCustomerOrder();
        }
    }
}
