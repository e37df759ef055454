/*
 * Pairs an account entry with a cash discount, held both as a fraction and as a rounded money
 * amount, and keeps the two in step whichever one is set.
 */
using Alrato.Ff.Core.Entities;

namespace Alrato.Ff.Core.Services
{
    public class DiscountSpecifiedAccountEntry
    {
        decimal discount;
        decimal discountAmount;

        public DiscountSpecifiedAccountEntry(IAccountEntry entry, decimal cashDiscount)
        {
            Entry = entry;
            Discount = cashDiscount;
        }


        public IAccountEntry Entry { get; private set; }
        public string Name { get { return Entry.Name; } }
        /// <summary>
        /// Throws InvalidCastException unless the entry is an Invoice.
        /// </summary>
        public decimal TermsDiscountPercent { get { return ((Invoice)Entry).PaymentTerms.CashDiscountPercent; } }

        public decimal Discount
        {
            get
            {
                return discount;
            }
            set
            {
                discount = value;
                // E.g. AccountAmount 1000 and Discount 0.02 give DiscountAmount 20 and NetAmount
                // 980.
                discountAmount = Calc.RoundMoney(Entry.AccountAmount * Discount);
            }
        }

        public decimal DiscountPercent { get { return Discount * 100m; } set { Discount = value / 100m; } }
        public decimal Amount { get { return Entry.AccountAmount; } }
        public decimal NetAmount { get { return Entry.AccountAmount - DiscountAmount; } }
        /// <summary>
        /// Setting the amount back-computes an unrounded fraction; a zero AccountAmount throws
        /// DivideByZeroException.
        /// </summary>
        public decimal DiscountAmount { get { return discountAmount; } set { discountAmount = value; discount = value / Entry.AccountAmount; } }
    }
}
