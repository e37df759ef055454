using System;
using System.Linq;
using DataObjects.NET;
using DataObjects.NET.Attributes;
using Alrato.Ff.Core.Entities;

namespace Alrato.Ff.Core.Services
{
    /// <summary>
    /// VAT zones, groups, codes and the references that map zone and group to a code.
    /// </summary>
    public abstract class VatService : DataService
    {
        /// <summary>
        /// Returns a mapping of the same zone and group whose period overlaps the given one, or
        /// null when there is none.
        /// </summary>
        [Transactional]
        public virtual VatCodeReference DoesCodeReferenceExist(VatZone vatZone, VatGroup vatGroup, VatCode vatCode, DateTime? activeFrom, DateTime? activeUntil)
        {
            foreach (VatCodeReference reference in References(vatZone, vatGroup))
            {
                // Periods run from ActiveFrom up to, but not including, ActiveUntil; null is open.
                bool startsBeforeEnd = reference.ActiveFrom == null || activeUntil == null || reference.ActiveFrom.Value.Date < activeUntil.Value.Date;
                bool endsAfterStart = reference.ActiveUntil == null || activeFrom == null || activeFrom.Value.Date < reference.ActiveUntil.Value.Date;
                if (startsBeforeEnd && endsAfterStart)
                    return reference;
            }
            return null;
        }

        /// <summary>
        /// The vat code the zone and the group map to on the date, or null.
        /// </summary>
        [Transactional]
        public virtual VatCode GetVatCode(VatZone vatZone, VatGroup vatGroup, DateTime date)
        {
            if (vatZone == null || vatGroup == null)
                return null;
            foreach (VatCodeReference reference in References(vatZone, vatGroup))
                if (reference.IsActiveAt(date))
                    return reference.Code;
            return null;
        }

        /// <summary>
        /// The zone of the country's VAT setup that addresses in the other country fall in, or null.
        /// </summary>
        [Transactional]
        public virtual VatZone GetVatZone(Country country, Country addressCountry)
        {
            Query query = Session.CreateQuery("Select VatZone Where {Country} = @country");
            query.Parameters["@country"] = country;
            return query.Execute().Cast<VatZone>().FirstOrDefault(zone => zone.Countries.Contains(addressCountry));
        }

        /// <summary>
        /// The country's vat group with the highest rate at home today, e.g. "25 procent".
        /// </summary>
        [Transactional]
        public virtual VatGroup GetDefaultVatGroup(Country country)
        {
            VatZone home = GetVatZone(country, country);
            VatGroup result = null;
            decimal resultRate = -1;
            foreach (VatGroup vatGroup in country.VatGroups)
            {
                VatCode vatCode = GetVatCode(home, vatGroup, DateTime.Today);
                if (vatCode != null && vatCode.Rate > resultRate)
                {
                    result = vatGroup;
                    resultRate = vatCode.Rate;
                }
            }
            return result;
        }

        /// <summary>
        /// Creates what is missing of the default Swedish VAT setup: the groups, the zones Sverige,
        /// EU and Export, the codes and the references between them. Runs after Sweden exists.
        /// </summary>
        [Transactional]
        public virtual void EnsureDefaultVatConfiguration()
        {
            LookupService lookup = Session.GetService<LookupService>();
            Country sweden = lookup.Country("se");
            if (sweden == null)
                return;

            VatGroup free = Group(sweden, "64AF9B09-662B-471B-8EFB-A0269D46AF5B", "Momsfri");
            VatGroup six = Group(sweden, "FE2E74D8-1988-4358-BAAE-C6CAAEA2E668", "6 procent");
            VatGroup twelve = Group(sweden, "ED616123-AF72-4ADC-8283-8655AD26C6DB", "12 procent");
            VatGroup twentyFive = Group(sweden, "C29937FD-BEA9-4D3E-8DC0-FCA6BA7F9F06", "25 procent");

            VatZone home = Zone(sweden, "Sverige");
            home.Countries.Add(sweden);
            VatZone eu = Zone(sweden, "EU");
            Country finland = lookup.Country("fi");
            if (finland != null)
                eu.Countries.Add(finland);
            VatZone export = Zone(sweden, "Export");

            Reference(home, twentyFive, Code(sweden, "25 procent", 0.25m, "25%"), "3001");
            Reference(home, twelve, Code(sweden, "12 procent", 0.12m, "12%"), "3002");
            Reference(home, six, Code(sweden, "6 procent", 0.06m, "6%"), "3003");
            Reference(home, free, Code(sweden, "Momsfri", 0m, "0%"), "3004");
            VatCode euCode = Code(sweden, "EU", 0m, "0%");
            VatCode exportCode = Code(sweden, "Export", 0m, "0%");
            foreach (VatGroup vatGroup in new[] { free, six, twelve, twentyFive })
            {
                Reference(eu, vatGroup, euCode, "3108");
                Reference(export, vatGroup, exportCode, "3105");
            }
        }

        private QueryResult References(VatZone vatZone, VatGroup vatGroup)
        {
            Query query = Session.CreateQuery("Select VatCodeReference Where {Zone} = @zone and {Group} = @group");
            query.Parameters["@zone"] = vatZone;
            query.Parameters["@group"] = vatGroup;
            return query.Execute();
        }

        private VatGroup Group(Country country, string guid, string name)
        {
            Query query = Session.CreateQuery("Select VatGroup Where {Guid} = @guid");
            query.Parameters["@guid"] = new Guid(guid);
            return (VatGroup)query.Execute().FirstOrDefault() ?? Session.CreateObject<VatGroup>(country, name, new Guid(guid));
        }

        private VatZone Zone(Country country, string name)
        {
            Query query = Session.CreateQuery("Select VatZone Where {Country} = @country and {Name} = @name");
            query.Parameters["@country"] = country;
            query.Parameters["@name"] = name;
            return (VatZone)query.Execute().FirstOrDefault() ?? Session.GetService<CreationService>().VatZone(country, name);
        }

        private VatCode Code(Country country, string name, decimal rate, string label)
        {
            Query query = Session.CreateQuery("Select VatCode Where {Country} = @country and {Name} = @name");
            query.Parameters["@country"] = country;
            query.Parameters["@name"] = name;
            return (VatCode)query.Execute().FirstOrDefault() ?? Session.GetService<CreationService>().VatCode(country, name, rate, label);
        }

        private void Reference(VatZone vatZone, VatGroup vatGroup, VatCode vatCode, string salesAccount)
        {
            foreach (VatCodeReference reference in References(vatZone, vatGroup))
                if (reference.Code == vatCode)
                    return;
            VatCodeReference created = Session.GetService<CreationService>().VatCodeReference(vatZone, vatGroup, vatCode, null, null, false);
            created.SalesAccount = salesAccount;
        }
    }
}
