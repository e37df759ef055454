namespace Alrato.Ff.Core.Entities
{
	using System;
	using System.Collections.Generic;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	using Alrato.Ff.Core.Entities;
	using Alrato.Ff.Core.Exceptions;

	using Core = Alrato.Ff.Core;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// SalesDocument is a common ancestor for all types of sales documents --
	/// order confirmation, invoice, credit and debit.
	/// </summary>
	[Abstract]
	public abstract class SalesDocument : ItemsDocument
	{
		#region Database fields

		/// <summary>
		/// Gets or sets the total value of the sales document
		/// without taxes (moms) counted in but before the
		/// discount has been calculated.
		/// </summary>
		/// <value>The total value.</value>
		public abstract decimal NetTotalBeforeDiscount { get; }

		/// <summary>
		/// Gets or sets the total cost of the document without
		/// taxes (moms) counted in. Rounded to two decimals.
		/// </summary>
		/// <value>net total value.</value>
		public abstract decimal NetTotal { get; }

		/// <summary>
		/// Gets or sets the total value of all taxes (moms) that will
		/// be counted in on top of the net total price.
		/// </summary>
		/// <value>VAT (moms).</value>
		public abstract decimal VatTotal { get; }

		/// <summary>
		/// Gets the gross total before discount.
		/// </summary>
		/// <value>The gross value.</value>
		public abstract decimal GrossTotalBeforeDiscount { get; }

		/// <summary>
		/// Gets the gross total of the document, i.e.
		/// the price with taxes counted in.
		/// </summary>
		/// <value>total value.</value>
		public abstract decimal GrossTotal { get; }

		/// <summary>
		/// Gets or sets the rounding mode used for this document.
		/// </summary>
		public abstract RoundingMode RoundingMode { get; set; }

		/// <summary>
		/// Gets the total of the document rounded according to the
		/// rounding mode.
		/// </summary>
		public abstract decimal RoundedTotal { get; }

		/// <summary>
		/// Gets the rounding amount. The is the amount which
		/// must be added to the <see cref="GrossTotal"/> to
		/// get <see cref="RoundedTotal"/>.
		/// </summary>
		public abstract decimal RoundingAmount { get; }

		/// <summary>
		/// Gets or sets the discount for the sales document.
		/// </summary>
		/// <value>The discount.</value>
		/// <exception cref="ArgumentOutOfRangeException">
		/// Thrown if <c>value</c> is smaller than 0 or larger than 1.
		/// </exception>
		public abstract decimal Discount { get; set; }

		/// <summary>
		/// Gets the distinct vat group for all sales items on this document.
		/// </summary>
		[BlockDeletion]
		public abstract VatGroup DistinctVatGroup { get; }

		/// <summary>
		/// Gets or sets the vat zone for the sales document.
		/// </summary>
		/// <value>The vat zone.</value>
		[BlockDeletion]
		public abstract VatZone VatZone { get; set; }

		/// <summary>
		/// Gets or sets the currency code for the sales document.
		/// </summary>
		/// <value>The currency code.</value>
		[Nullable(false)]
		[BlockDeletion]
		public abstract Currency Currency { get; set; }

		/// <summary>
		/// Gets or sets the vat mode for this sales document.
		/// </summary>
		/// <value>The vat mode.</value>
		public abstract VatMode VatMode { get; set; }

		/// <summary>
		/// Gets or sets the maximum amount of rot fradrag that can
		/// be taken from this sales document.
		/// </summary>
		public abstract decimal RotFradragMaximumAmount { get; set; }

		/// <summary>
		/// Gets or sets the rot fradrag property used for this document.
		/// </summary>
		[Length(255)]
		public abstract string RotFradragProperty { get; set; }

		/// <summary>
		/// Gets or sets the rot fradrag amount claimed for this document.
		/// </summary>
		public abstract decimal RotFradragAmount { get; set; }

		/// <summary>
		/// Gets or sets the personnummer of the people who has gotten the work done.
		/// </summary>
		[Length(255)]
		public abstract string RotFradragPersonIds { get; set; }

		/// <summary>
		/// Gets or sets the rot percentage corresponding to this document.
		/// </summary>
		[Nullable(true)]
		public abstract ROTPercentage RotFradragPercentage { get; set; }
		
		/// <summary>
		/// Gets or sets the maximum amount of rut fradrag that can
		/// be taken from this sales document.
		/// </summary>
		public abstract decimal RutFradragMaximumAmount { get; set; }

		/// <summary>
		/// Gets or sets the rut fradrag amount claimed for this document.
		/// </summary>
		public abstract decimal RutFradragAmount { get; set; }

		/// <summary>
		/// Gets or sets the rut percentage corresponding to this document.
		/// </summary>
		[Nullable(true)]
		public abstract ROTPercentage RutFradragPercentage { get; set; }

		#endregion

		#region Virtual properties

		/// <summary>
		/// Gets the total amount of ROT- and RUT-fradrag that will be subtracted from the net total.
		/// </summary>
		[NotPersistent]
		public virtual decimal RotOrRutFradragAmount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.RotFradragAmount + this.RutFradragAmount; }
		}

		#endregion

		#region Construction

		/// <summary>
		/// Called when the document is constructed.
		/// </summary>
		/// <param name="companyProfile"></param>
		/// <param name="numberSeries"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnCreate(CompanyProfile companyProfile, NumberSeries numberSeries)
		{
			// A number of 0 is passed on to the overload that takes a document number.
			this.OnCreate(companyProfile, numberSeries, 0);
		}

		/// <summary>
		/// Called when the document is constructed.
		/// </summary>
		/// <param name="companyProfile"></param>
		/// <param name="numberSeries"></param>
		/// <param name="number"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnCreate(CompanyProfile companyProfile, NumberSeries numberSeries, int number)
		{
			base.OnCreate(companyProfile, numberSeries, number);

			// Creation fails before any further defaults are set if no vat zone or vat group
			// resolves.
			this.VatMode = companyProfile.SalesDocumentOptions.VatModeResolved;
			this.VatZone = companyProfile.SalesDocumentOptions.VatZoneResolved;
            if (this.VatZone == null)
                throw new NoVatZoneDefinedException(this);
            if (companyProfile.SalesDocumentOptions.VatGroupResolved == null)
                throw new NoVatGroupDefinedException(this);

            this.Currency = companyProfile.SalesDocumentOptions.Currency;
			this.Discount = companyProfile.SalesDocumentOptions.DiscountResolved;
			this.RoundingMode = companyProfile.SalesDocumentOptions.RoundingMode.GetValueOrDefault();
			// Payment terms are set only on document types that have the field. They are stored as
			// a snapshot because OnSetProperty rejects anything else.
			if (this.Type.Fields["PaymentTerms"] != null)
				this.SetProperty("PaymentTerms", companyProfile.InvoiceOptions.PaymentTermsResolved.GetSnapshot());

		    // ROT takes precedence over RUT, and the first listed percentage is used.
		    if (companyProfile.ActivateRotFradrag)
            {
                this.RotFradragPercentage = companyProfile.ROTPercentages[0];
            }
            else if (companyProfile.ActivateRutFradrag)
            {
                this.RutFradragPercentage = companyProfile.RUTPercentages[0];
            }

		}

		#endregion

		#region Total calculation

		/// <summary>
		/// Calculates and keeps totals.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Calculate()
		{
		    // This flag is set while OnPropertyChanged updates the vat codes of every item. It
		    // stops a recalculation for each item, and one Calculate call follows afterwards.
		    if (this.suspendCalculation)
                return;

		    // 0.00m has scale 2, so the sums keep at least two decimals even when there are no items.
		    decimal netTotalBeforeDiscount = 0.00m;
			decimal grossTotalBeforeDiscount = 0.00m;
            decimal netTotal = 0.00m;
		    decimal vatTotal = 0.00m;
			bool twoVatGroups = false;
			VatGroup onlyVatGroup = null;
			// Clearing these caches forces VatSpecification to be rebuilt below, even if VersionID
			// has not changed since the last build.
			this.vatSpecificationCache = null;
			this.vatSpecificationPerSalesAccountCache = null;
            decimal rotifiedValue = 0;

            this.Items.Preload();
			bool useVat = this.VatMode != VatMode.NoVat;

            foreach(SalesItem item in this.Items)
            {
                netTotalBeforeDiscount += item.NetTotal;
                grossTotalBeforeDiscount += item.GrossTotal;

                if (item.RotFradragApplies)
                {
                    rotifiedValue += item.GrossTotal;
                }

                // Checking stops once a second vat group has been seen. DistinctVatGroup ends up
                // null when the items differ in vat group, when there are no items, or when the
                // mode is NoVat.
                if(useVat &&!twoVatGroups)
                {
                    // Determine vat group.
                    VatGroup vatGroup = item.VatGroup;
                    if (onlyVatGroup == null)
                    {
                        onlyVatGroup = vatGroup;
                    }
                    else if (onlyVatGroup != vatGroup)
                    {
                        twoVatGroups = true;
                    }
                }
			}

			if (useVat)
            {
                // With VAT, net and VAT come from the per-vat-code specification, so the totals
                // match the breakdown, including the discount and rounding done for each code.
                foreach (VatSpecifiedAmount vatSpecAmount in this.VatSpecification)
                {
                    netTotal += vatSpecAmount.Net;
                    vatTotal += vatSpecAmount.Vat;                    
                }
            }
            else
            {
                // Without VAT, the net is the discounted net rounded as money, and the VAT stays
                // 0.00. For example, 1000 with a discount of 0.1 gives 900.00.
                netTotal = Calc.RoundMoney(netTotalBeforeDiscount * (1 - this.Discount));
            }

			this.SetProtectedProperty("NetTotalBeforeDiscount", netTotalBeforeDiscount);
			this.SetProtectedProperty("GrossTotalBeforeDiscount", grossTotalBeforeDiscount);
			this.SetProtectedProperty("NetTotal", netTotal);
			this.SetProtectedProperty("VatTotal", vatTotal);
            this.SetProtectedProperty("GrossTotal", netTotal + vatTotal);

		    // The RUT base is copied before the ROT base is scaled by its rate. Both deductions
		    // therefore start from the same gross total of the items where RotFradragApplies is
		    // set.
		    decimal rutifiedValue = rotifiedValue;
		    if (this.RotFradragPercentage == null)
		        rotifiedValue = 0;
		    else
                rotifiedValue *= this.RotFradragPercentage.Rate;
            // The deduction is capped at the maximum amount and then floored to whole units. For
            // example, a gross of 1234.56 at a rate of 0.3 gives 370.368, which becomes 370. A
            // gross of 10000 at 0.3 gives 3000, which a maximum of 2500 cuts to 2500.
            this.SetProtectedProperty("RotFradragAmount", Math.Floor(Math.Min(rotifiedValue, this.RotFradragMaximumAmount)));

            // RUT
            if (this.RutFradragPercentage == null)
                rutifiedValue = 0;
            else
                rutifiedValue *= this.RutFradragPercentage.Rate;
			// The RUT amount is capped and floored in the same way as ROT, using its own rate and
			// maximum. Without a RUT percentage it is always 0.
			this.SetProtectedProperty("RutFradragAmount", Math.Floor(Math.Min(rutifiedValue, this.RutFradragMaximumAmount)));

		    // RoundedTotal and RoundingAmount are read from the GrossTotal set a few lines above,
		    // so they must be computed after it.
		    this.SetProtectedProperty("RoundedTotal", Calc.RoundMoney(this.GrossTotal, this.RoundingMode));
        	this.SetProtectedProperty("RoundingAmount", Calc.GetRoundingAmount(this.GrossTotal, this.RoundingMode));
        	
            // Set distinct properties
			this.SetProtectedProperty("DistinctVatGroup", (!twoVatGroups ? onlyVatGroup : null));
		}

		#endregion

		#region Vat specification calculation

		/// <summary>
		/// Calculates a list of vat specifications (vat amounts per vat code).
		/// </summary>
		/// <remarks>
		/// Reference: <see cref="IDocument"/>.
		/// </remarks>
		/// <value>
		/// <para>A list of vat specifications.</para>
		/// <para>Modifications of this list are not counted as modifications of the SalesDocument
		/// due to the runtime nature of this property.</para>
		/// </value>
		[NotPersistent]
		public virtual IList<VatSpecifiedAmount> VatSpecification
		{
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    get
		    {
                // The list is rebuilt whenever the document's VersionID differs from the one
                // stored at the last build.
                if (this.vatSpecificationCache == null || this.vatSpecificationCacheVersionId != this.VersionID)
                {
                    Dictionary<long, VatSpecifiedAmount> cache = new Dictionary<long, VatSpecifiedAmount>(2);
                    VatMode vatMode = this.VatMode;

                    // Check if VAT specification should be calculated.
                    if (vatMode != VatMode.NoVat)
                    {
                        this.Items.Preload();
                        // The RoundVatOnEachSalesItem option selects the calculator. Copy removes
                        // this option, so copies always use the normal calculator.
                        VatSpecificationCalculator vatSpecificationCalculator = ((this.Options & VoucherOptions.RoundVatOnEachSalesItem) == 0 ?
                            NormalVatSpecificationCalculator.Instance : (VatSpecificationCalculator)DeprecatedSpecificationCalculator.Instance);

                        foreach (SalesItem item in this.Items)
                        {
                            long vatCodeId = item.VatCode.ID;
                            VatSpecifiedAmount amount;
                            if (!cache.TryGetValue(vatCodeId, out amount))
                            {
                                cache.Add(vatCodeId, amount = new VatSpecifiedAmount(item.VatCode));
                            }

                            vatSpecificationCalculator.AddItem(amount, item, vatMode);
                        }

                        // The discount is applied to each vat-code bucket only after all items
                        // have been added to it.
                        decimal discount = this.Discount;

                        // Handle discount.
                        foreach (VatSpecifiedAmount amount in cache.Values)
                        {
                            vatSpecificationCalculator.AddDiscountAndRound(amount, discount, vatMode);
                        }
                    }

                    // Cache value.
                    this.vatSpecificationCacheVersionId = this.VersionID;
                    this.vatSpecificationCache = new List<VatSpecifiedAmount>(cache.Values);
                }

		        return this.vatSpecificationCache;
		    }
		}

		/// <summary>
		/// Calculates a collection of vat specifications per sales account.
		/// The collection is indexed with sales account codes.
		/// </summary>
		[NotPersistent]
		public virtual IDictionary<string, VatSpecifiedAmount> VatSpecificationPerSalesAccount
		{
		    [MethodImpl(MethodImplOptions.NoInlining)]
		    get
		    {
                if (this.vatSpecificationPerSalesAccountCache == null || this.vatSpecificationPerSalesAccountCacheVersionId != this.VersionID)
                {
                    Dictionary<string, VatSpecifiedAmount> cache = new Dictionary<string, VatSpecifiedAmount>(2);
                    VatMode vatMode = this.VatMode;

                    // Check if VAT specification should be calculated.
                    if (vatMode != VatMode.NoVat)
                    {
                        this.Items.Preload();
                        VatSpecificationCalculator vatSpecificationCalculator = ((this.Options & VoucherOptions.RoundVatOnEachSalesItem) == 0 ?
                            NormalVatSpecificationCalculator.Instance : (VatSpecificationCalculator)DeprecatedSpecificationCalculator.Instance);

                        foreach (SalesItem rec in this.Items)
                        {
                            // Find correct sales account group.
                            string salesAccountCode = string.Empty;
                            foreach (VatCodeReference reference in rec.VatCode.References)
                                if (reference.Group.ID == rec.VatGroupId && reference.IsActiveAt(this.Date))
                                {
                                    salesAccountCode = reference.SalesAccount ?? string.Empty;
                                    break;
                                }

                            // Get specification from cache.
                            VatSpecifiedAmount spec;
                            if (!cache.TryGetValue(salesAccountCode, out spec))
                            {
                                // A bucket keeps the vat code of the first item that falls into
                                // it.
                                cache.Add(salesAccountCode, spec = new VatSpecifiedAmount(rec.VatCode));
                            }

                            // Update specification.
                            vatSpecificationCalculator.AddItem(spec, rec, vatMode);
                        }

                        decimal discount = this.Discount;

                        // Handle discount.
                        foreach (VatSpecifiedAmount amount in cache.Values)
                        {
                            vatSpecificationCalculator.AddDiscountAndRound(amount, discount, vatMode);
                        }
                    }

                    // Cache value.
                    this.vatSpecificationPerSalesAccountCacheVersionId = this.VersionID;
                    this.vatSpecificationPerSalesAccountCache = cache;
                }

		        return this.vatSpecificationPerSalesAccountCache;
		    }
		}

        /// <summary>
        /// Calculates a collection of vat specifications per vat group.
        /// The collection is indexed with vat groups.
        /// </summary>
        [NotPersistent]
        public virtual IDictionary<VatGroup, VatSpecifiedAmount> VatSpecificationPerVatGroup
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.vatSpecificationPerVatGroupCache == null || this.vatSpecificationPerVatGroupCacheVersionId != this.VersionID)
                {
                    Dictionary<VatGroup, VatSpecifiedAmount> cache = new Dictionary<VatGroup, VatSpecifiedAmount>(2);
                    VatMode vatMode = this.VatMode;

                    // Check if VAT specification should be calculated.
                    if (vatMode != VatMode.NoVat)
                    {
                        this.Items.Preload();
                        VatSpecificationCalculator vatSpecificationCalculator = ((this.Options & VoucherOptions.RoundVatOnEachSalesItem) == 0 ?
                            NormalVatSpecificationCalculator.Instance : (VatSpecificationCalculator)DeprecatedSpecificationCalculator.Instance);

                        foreach (SalesItem rec in this.Items)
                        {
                            // Get specification from cache.
                            VatSpecifiedAmount spec;
                            if (!cache.TryGetValue(rec.VatGroup, out spec))
                            {
                                // Buckets are keyed by vat group, and each takes the vat code of
                                // its first item.
                                cache.Add(rec.VatGroup, spec = new VatSpecifiedAmount(rec.VatCode));
                            }

                            // Update specification.
                            vatSpecificationCalculator.AddItem(spec, rec, vatMode);
                        }

                        decimal discount = this.Discount;

                        // Handle discount.
                        foreach (VatSpecifiedAmount amount in cache.Values)
                        {
                            vatSpecificationCalculator.AddDiscountAndRound(amount, discount, vatMode);
                        }
                    }

                    // Cache value.
                    this.vatSpecificationPerVatGroupCacheVersionId = this.VersionID;
                    this.vatSpecificationPerVatGroupCache = cache;
                }

                return this.vatSpecificationPerVatGroupCache;
            }
        }

        private int vatSpecificationCacheVersionId;
        private List<VatSpecifiedAmount> vatSpecificationCache;
        private int vatSpecificationPerSalesAccountCacheVersionId;
        private Dictionary<string, VatSpecifiedAmount> vatSpecificationPerSalesAccountCache;
        private int vatSpecificationPerVatGroupCacheVersionId;
        private Dictionary<VatGroup, VatSpecifiedAmount> vatSpecificationPerVatGroupCache;
        private bool suspendCalculation;

		#endregion

		#region Price lists

		/// <summary>
		/// PriceList resolved based on settings of this document.
		/// </summary>
		[NotPersistent]
		public virtual PriceList PriceList
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.ResolveSalesDocumentSetting(this.Customer,
					(o) => o.PriceList);
			}
		}

		#endregion

		#region Setting defaults

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnChangeCustomer(Customer newCustomer)
		{
			// The vat zone is always taken from the new customer, before the base class handles
			// the change.
			this.VatZone = this.ResolveSalesDocumentSetting(newCustomer, (o) => o.VatZone);
			
			base.OnChangeCustomer(newCustomer);

			// Each default is replaced only while the current value still equals the setting
			// resolved for the present customer. Values the user has changed by hand are kept.
			if (this.ResolveSalesDocumentSetting(this.Customer, (o) => o.Currency) == this.Currency)
				this.Currency = this.ResolveSalesDocumentSetting(newCustomer, (o) => o.Currency);

			if (this.ResolveSalesDocumentSetting(this.Customer, (o) => o.VatMode) == this.VatMode)
                    this.VatMode = this.ResolveSalesDocumentSetting(newCustomer, (o) => o.VatMode).GetValueOrDefault(VatMode.Net);

		    if (this.ResolveSalesDocumentSetting(this.Customer, (o) => o.Discount) == this.Discount)
               this.Discount = this.ResolveSalesDocumentSetting(newCustomer, (o) => o.Discount).GetValueOrDefault();

		    if (this.ResolveSalesDocumentSetting(this.Customer, (o) => o.RoundingMode) == this.RoundingMode)
                
                this.RoundingMode = this.ResolveSalesDocumentSetting(newCustomer, (o) => o.RoundingMode).GetValueOrDefault();

            // Copy payment terms snapshot to sales document.
            if (this.Type.Fields["PaymentTerms"] != null)
            {
                PaymentTerms paymentTerms = (PaymentTerms)this.GetProperty("PaymentTerms");

                // Check if changing.
                // The payment terms should always be a ReadOnly snapshot.
                if (paymentTerms.IsReadOnly && paymentTerms.Original == this.ResolveInvoiceSetting(this.Customer, (o) => o.PaymentTerms))
                {
                    this.SetProperty("PaymentTerms", this.ResolveInvoiceSetting(newCustomer, (o) => o.PaymentTerms).GetSnapshot());
                }
            }

            // Copy delivery address snapshot to sales document.
            if (this.Type.Fields["DeliveryAddress"] != null)
            {
                Address address = (Address)this.GetProperty("DeliveryAddress");

                // Check if changing.
                if (address == null || address.Owner != newCustomer)
                {
                    address = (newCustomer != null && newCustomer.DeliveryAddress != null ? newCustomer.DeliveryAddress.GetSnapshot() : null);
                    this.SetProperty("DeliveryAddress", address);
                }
            }

		    // The deduction limits and identifiers are copied from the new customer each time the
		    // customer changes; without a customer they are cleared.
		    this.RotFradragMaximumAmount = newCustomer != null ? newCustomer.RotFradragMaximumAmount : 0;
		    this.RotFradragPersonIds = newCustomer != null ? newCustomer.RotFradragPersonIds : null;
		    this.RotFradragProperty = newCustomer != null ? newCustomer.RotFradragProperty : null;

            this.RutFradragMaximumAmount = newCustomer != null ? newCustomer.RutFradragMaximumAmount : 0;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnSetProperty(string name, Culture culture, object value)
		{
			// Discount is a fraction between 0 and 1 inclusive, so 0.1 means ten percent.
			if (name == "Discount")
				if ((decimal)value < 0 || (decimal)value > 1)
					throw new ArgumentOutOfRangeException();

			// The snapshot checks are skipped while the document is being removed.
			if (!this.IsRemoving)
			{
				if (name == "PaymentTerms")
					if (value == null || !((PaymentTerms)value).IsSnapshot)
						throw new InvalidOperationException("The payment terms is not a snapshot");

				if (name == "DeliveryAddress")
                    if (value != null && !((Address)value).IsSnapshot)
                        throw new InvalidOperationException("The delivery address is not a snapshot");
			}

			base.OnSetProperty(name, culture, value);
		}

		#endregion

		#region Copying

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Document Copy(NumberSeries numberSeries, bool keepRelation, bool negatives, bool? copyMessages)
		{
			SalesDocument copy = (SalesDocument)base.Copy(numberSeries, keepRelation, negatives, copyMessages);
			// The copy is recalculated at once, so its totals reflect the normal vat calculator.
			copy.RemoveOption(VoucherOptions.RoundVatOnEachSalesItem);
			copy.Calculate();
			return copy;
		}

		#endregion

		#region Updating

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnPropertyChanged(string name, Culture culture, object value)
		{
			if (!this.IsRemoving)
			{
                // If VatZone or date changes, then update vat code on all items.
                // As VatCode now is main property, determining VatGroup, the sales
                // items must synchronize with this.
                if (name == "VatZone" || name == "Date")
                {
                    // Suspend calculation
                    this.suspendCalculation = true;
                    try
                    {
                        foreach (Item item in this.Items)
                        {
                            ((SalesItem)item).UpdateVatCode();
                        }
                    }
                    finally
                    {
                        this.suspendCalculation = false;
                    }

                    // One recalculation follows, after every item has its new vat code.
                    this.Calculate();
                }

                // Recalculate totals if any totals affecting property is modified.
                if (name == "Discount" || name == "VatMode" || name == "Currency" || name == "RoundingMode" ||
                    name == "RotFradragMaximumAmount" || name == "RotFradragPercentage" ||
                    name == "RutFradragMaximumAmount" || name == "RutFradragPercentage")
                {
                    this.Calculate();
                }

				// Recalculate vat zone.
				if (name == "Address" || name == "DeliveryAddress")
					this.VatZone = this.ResolveVatZone();
			}

			base.OnPropertyChanged(name, culture, value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual VatZone ResolveVatZone()
		{
			// The vat zone is looked up in this order: the delivery address, then the address,
			// then the customer setting.
			if (this.Type.Fields["DeliveryAddress"] != null)
			{
				Address address = (Address)this.GetProperty("DeliveryAddress");
				if (address != null && address.VatZone != null)
					return address.VatZone;
			}
			VatZone vatZone = (this.Address != null ? this.Address.VatZone : null);
			if (vatZone == null)
				vatZone = this.ResolveSalesDocumentSetting(this.Customer, (o) => o.VatZone);
			return vatZone;
		}

		#endregion

		#region Overrides methods in ItemsDocument

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual new SalesItem AppendNewItem()
		{
			return (SalesItem)base.AppendNewItem();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual new SalesItem InsertNewItem(int index)
		{
			return (SalesItem)base.InsertNewItem(index);
		}

		#endregion

		#region Status/Auditlogs

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SetStatus(DocumentStatus status, bool canReopenAccounts)
		{
            // A status change is refused while a ROT deduction is claimed and the customer card
            // lacks a property id or person ids.
            if (this.Customer != null && this.CompanyProfile.ActivateRotFradrag && this.RotFradragAmount != 0)
            {
                if (string.IsNullOrEmpty(this.Customer.RotFradragProperty) || string.IsNullOrEmpty(this.Customer.RotFradragPersonIds))
                {
                    throw new RotException("För att skriva ut en faktura med ROT-avdrag måste fastighetsidentifikation och personnummer anges på kundkortet.");
                }
            }

            // A claimed RUT deduction requires person ids on the customer card.
            if (this.Customer != null && this.CompanyProfile.ActivateRutFradrag && this.RutFradragAmount != 0)
            {
                if (string.IsNullOrEmpty(this.Customer.RotFradragPersonIds))
                {
                    throw new RotException("För att skriva ut en faktura med ROT-avdrag måste fastighetsidentifikation och personnummer anges på kundkortet.");
                }
            }
            base.SetStatus(status, canReopenAccounts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnStatusChanged(DocumentStatus newStatus, DocumentStatus oldStatus)
		{
		    // Sending reserves the deduction by lowering the customer's remaining maximum, and
		    // reopening gives it back. For example, a maximum of 50000 with 3000 claimed leaves
		    // 47000 after sending. A document without a customer reserves nothing.
		    if (newStatus == DocumentStatus.Sent && oldStatus == DocumentStatus.FormClosed && this.Customer != null)
				this.Customer.RotFradragMaximumAmount -= this.RotFradragAmount;

			// Reopening -- remove reservation of amount
			if (newStatus == DocumentStatus.FormClosed && oldStatus == DocumentStatus.Sent && this.Customer != null)
				this.Customer.RotFradragMaximumAmount += this.RotFradragAmount;

            // The RUT maximum is reserved and released on the same transitions as ROT.
            if (newStatus == DocumentStatus.Sent && oldStatus == DocumentStatus.FormClosed && this.Customer != null)
                this.Customer.RutFradragMaximumAmount -= this.RutFradragAmount;

            // Reopening -- remove reservation of amount
            if (newStatus == DocumentStatus.FormClosed && oldStatus == DocumentStatus.Sent && this.Customer != null)
                this.Customer.RutFradragMaximumAmount += this.RutFradragAmount;

			base.OnStatusChanged(newStatus, oldStatus);
		}


		#endregion
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected SalesDocument()
		{
		}
	}
}
