/*
 * Holds one order's header data: identifiers and dates, shipping and billing address text, payment
 * and courier details, charge and tax totals, cancellation state, and child lists of lines,
 * payment history, courier options and invoices. Related objects and lists are created lazily on
 * first read, so their getters never return null, even after null is assigned. Totals are plain
 * stored values set by the caller; only ItemTax is derived, and it is recomputed from them on each
 * read.
 */
using Dorvonor.Services.Model.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Dorvonor.Services.Model
{
    public class OrderHeader : ModelBase
    {
        /// <summary>
        /// Backing fields for the lazily created properties below; null means nothing has been read
        /// or assigned yet.
        /// </summary>
        private Customer _customer;
        private Contact _contact;
        private DeliveryMethod _deliveryMethod;
        private PaymentMethod _paymentMethod;
        private CreditCard _creditCard;
        private CourierService _courierService;
        private Currency _orderCurrency;
        private Store _store;
        /// <summary>
        /// List backing fields; each getter swaps null for a new empty List, so callers can add
        /// items without a null check.
        /// </summary>
        private IList<OrderLine> _orderLines;
        private IList<OrderPaymentHistory> _orderPaymentHistories;
        private IList<CourierServiceOption> _courierServiceOption;
        private IList<InvoiceHeader> _invoiceHeaders;
        public long OrderHeaderID { get; set; }
        [DisplayName("Order Number")]
        public string OrderNumber { get; set; }
        [DisplayName("Order Date")]
        public DateTime OrderDate { get; set; }
        public long ShoppingCartHeaderID { get; set; }
        /// <summary>
        /// PickupTime and DueDate are nullable, so null means no time is set rather than
        /// DateTime.MinValue.
        /// </summary>
        [DisplayName("Pickup Time")]
        public DateTime? PickupTime { get; set; }
        public DateTime? DueDate { get; set; }
        [DisplayName("Dine Table")]
        public long? DineTableID { get; set; }
        [DisplayName("PO Number")]
        public string PurchaseOrderNumber { get; set; }
        [DisplayName("PO Date")]
        public DateTime? PurchaseOrderDate { get; set; }
        public bool IsOnlineOrder { get; set; }
        /// <summary>
        /// The authorized flag, date and transaction ID are set independently; nothing here fills
        /// the date or ID when the flag changes.
        /// </summary>
        [DisplayName("Payment Authorized?")]
        public bool IsPaymentAuthorized { get; set; }
        [DisplayName("$ Authorized Date")]
        public DateTime? PaymentAuthorizedDate { get; set; }
        [DisplayName("$ Authorized ID")]
        public string AuthorizedTransactionID { get; set; }
        /// <summary>
        /// Reading an unset Customer creates an empty one and keeps it, so later reads see the same
        /// object; assigning null only delays that until the next read.
        /// </summary>
        public Customer Customer
        {
            get
            {
                if (_customer == null)
                    _customer = new Customer();
                return _customer;
            }
            set
            {
                _customer = value;
            }
        }
        /// <summary>
        /// Uses the same lazy pattern as Customer: an unset Contact reads as a new empty instance,
        /// which is then kept.
        /// </summary>
        public Contact Contact
        {
            get
            {
                if (_contact == null)
                    _contact = new Contact();
                return _contact;
            }
            set
            {
                _contact = value;
            }
        }
        /// <summary>
        /// The order carries its own shipping address text next to an optional ShipToAddressID;
        /// this class neither fills the text from the ID nor checks that they agree.
        /// </summary>
        public long? ShipToAddressID { get; set; }
        [DisplayName("Address")]
        public string ShipAddressLine1 { get; set; }
        public string ShipAddressLine2 { get; set; }
        public string ShipAddressLine3 { get; set; }
        [DisplayName("City")]
        public string ShipSuburb { get; set; }
        [DisplayName("State")]
        public long? ShipStateID { get; set; }
        public string ShipStateName { get; set; }
        [DisplayName("Zipcode")]
        public string ShipPostcode { get; set; }
        /// <summary>
        /// Billing fields mirror the shipping fields but have no display names.
        /// </summary>
        public long? BillToAddressID { get; set; }
        public string BillAddressLine1 { get; set; }
        public string BillAddressLine2 { get; set; }
        public string BillAddressLine3 { get; set; }
        public string BillSuburb { get; set; }
        public long? BillStateID { get; set; }
        public string BillStateName { get; set; }
        public string BillPostcode { get; set; }
        [DisplayName("Delivery Method")]
        public DeliveryMethod DeliveryMethod
        {
            get
            {
                if (_deliveryMethod == null)
                    _deliveryMethod = new DeliveryMethod();
                return _deliveryMethod;
            }
            set
            {
                _deliveryMethod = value;
            }
        }
        [DisplayName("Customer Instruction")]
        public string Instruction { get; set; }
        [DisplayName("Payment Method")]
        public PaymentMethod PaymentMethod
        {
            get
            {
                if (_paymentMethod == null)
                    _paymentMethod = new PaymentMethod();
                return _paymentMethod;
            }
            set
            {
                _paymentMethod = value;
            }
        }
        /// <summary>
        /// Because of lazy creation, an order without a card exposes an empty CreditCard, never
        /// null. Code that checks for a card must inspect its contents instead of testing for null.
        /// </summary>
        public CreditCard CreditCard
        {
            get
            {
                if (_creditCard == null)
                    _creditCard = new CreditCard();
                return _creditCard;
            }
            set
            {
                _creditCard = value;
            }
        }
        /// <summary>
        /// Lazily created like the other related objects.
        /// </summary>
        public CourierService CourierService
        {
            get
            {
                if (_courierService == null)
                    _courierService = new CourierService();
                return _courierService;
            }
            set
            {
                _courierService = value;
            }
        }
        public DateTime? DespatchedDate { get; set; }
        public DateTime? EstDeliveryDate { get; set; }
        /// <summary>
        /// Freight, handling and surcharge each have a total and a separate tax value; the three
        /// tax values feed ItemTax.
        /// </summary>
        [DataType(DataType.Currency)]
        [DisplayName("Freight Service")]
        public decimal FreightChargeTotal { get; set; }
        [DisplayName("Handling Fees")]
        [DataType(DataType.Currency)]
        public decimal HandlingChargeTotal { get; set; }
        [DataType(DataType.Currency)]
        [DisplayName("Freight Tax")]
        public decimal FreightChargeTax { get; set; }
        [DataType(DataType.Currency)]
        [DisplayName("Handling Tax")]
        public decimal HandlingChargeTax { get; set; }
        [DisplayName("Surcharge Tax")]
        [DataType(DataType.Currency)]
        public decimal SurchargeTax { get; set; }
        [DataType(DataType.Currency)]
        [DisplayName("Surcharge")]
        public decimal SurchargeTotal { get; set; }
        public string ConnoteNumber { get; set; }
        [DisplayName("Tracking Number")]
        public string CourierTrackingNumber { get; set; }
        /// <summary>
        /// An unset currency reads as a new empty Currency, independent of OrderCurrencyExchangeID.
        /// </summary>
        public Currency OrderCurrency
        {
            get
            {
                if (_orderCurrency == null)
                    _orderCurrency = new Currency();
                return _orderCurrency;
            }
            set { _orderCurrency = value; }
        }
        public long? OrderCurrencyExchangeID { get; set; }
        /// <summary>
        /// TaxRate is nullable and is not used by any calculation in this class.
        /// </summary>
        public decimal? TaxRate { get; set; }
        /// <summary>
        /// ItemTax treats TaxTotal as also covering freight, handling and surcharge tax, since it
        /// subtracts those three from it.
        /// </summary>
        [DisplayName("Total Tax"), DataType(DataType.Currency)]
        public decimal TaxTotal { get; set; }
        /// <summary>
        /// Stored values only: this class computes neither OrderTaxExcludedTotal nor OrderTotal
        /// from the lines or charges.
        /// </summary>
        [DisplayName("Order Total (Excl. Tax)")]
        [DataType(DataType.Currency)]
        public decimal OrderTaxExcludedTotal { get; set; }
        [DisplayName("Order Total"), DataType(DataType.Currency)]
        public decimal OrderTotal { get; set; }
        [DisplayName("Payment Token")]
        public string PaymentToken { get; set; }
        [DisplayName("Payer ID")]
        public string PaymentPayerID { get; set; }
        public string IPAddress { get; set; }
        public string ClientBrowser { get; set; }
        [DisplayName("Store")]
        public long? StoreID { get; set; }
        public Store Store
        {
            get
            {
                if (_store == null)
                    _store = new Store();
                return _store;
            }
            set { _store = value; }
        }
        /// <summary>
        /// Both are nullable, so null means no promotion rule or coupon was applied.
        /// </summary>
        public long? PromotionRuleID { get; set; }
        public long? CouponID { get; set; }
        [DisplayName("Discount Total"), DataType(DataType.Currency)]
        public decimal DiscountTotal { get; set; }
        /// <summary>
        /// Never null on read. Assigning a list replaces the stored one, so items added earlier to
        /// the old list are no longer visible.
        /// </summary>
        public IList<OrderLine> OrderLines
        {
            get
            {
                if (_orderLines == null)
                    _orderLines = new List<OrderLine>();
                return _orderLines;
            }
            set { _orderLines = value; }
        }
        public IList<OrderPaymentHistory> OrderPaymentHistories
        {
            get
            {
                if (_orderPaymentHistories == null)
                    _orderPaymentHistories = new List<OrderPaymentHistory>();
                return _orderPaymentHistories;
            }
            set { _orderPaymentHistories = value; }
        }
        /// <summary>
        /// Backed by _courierServiceOption and lazily created like OrderLines.
        /// </summary>
        public IList<CourierServiceOption> CourierServiceOptions
        {
            get
            {
                if (_courierServiceOption == null)
                    _courierServiceOption = new List<CourierServiceOption>();
                return _courierServiceOption;
            }
            set { _courierServiceOption = value; }
        }
        [DisplayName("Item Tax"), DataType(DataType.Currency)]
        public decimal ItemTax
        {
            get { return TaxTotal - FreightChargeTax - HandlingChargeTax - SurchargeTax; }
        }
        [DataType(DataType.Currency)]
        [DisplayName("Balance")]
        public decimal Balance { get; set; }
        /// <summary>
        /// Lazily created like the other lists, so it is empty rather than null before any invoice
        /// is added.
        /// </summary>
        public IList<InvoiceHeader> InvoiceHeaders
        {
            get
            {
                if (_invoiceHeaders == null)
                    _invoiceHeaders = new List<InvoiceHeader>();
                return _invoiceHeaders;
            }
            set { _invoiceHeaders = value; }
        }
        [DisplayName("Order Cancelled?")]
        public bool IsCancelled { get; set; }
        [DataType(DataType.DateTime), DisplayName("Cancelled Date")]
        public DateTime? CancelledDate { get; set; }
        [DisplayName("Cancelled By")]
        public string CancelledBy { get; set; }
        [DisplayName("Payment Provider")]
        public long PaymentGatewayProviderID { get; set; }
    }
}
