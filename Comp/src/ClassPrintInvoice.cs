namespace Comp
{
    /// <summary>
    /// Счет на оплату заказа покупателя: те же поля заказа и позиций, что у печати заказа
    /// (номер, покупатель, суммы с НДС и прописью, позиции с ценами), в шаблоне счета
    /// (ClassConfig.ReportInvoice).
    /// </summary>
    public class ClassPrintInvoice : ClassPrintCustomerOrder
    {
    }
}
