using System.Linq;
using DataObjects.NET;
using DataObjects.NET.Attributes;
using Alrato.Ff.Core.Entities;

namespace Alrato.Ff.Core.Services
{
    /// <summary>
    /// Finds stored objects.
    /// </summary>
    public abstract class LookupService : DataService
    {
        /// <summary>
        /// The language of the culture, e.g. "sv", or null.
        /// </summary>
        [Transactional]
        public virtual Language Language(string cultureName)
        {
            return (Language)Find("Select Language Where {Culture} = @value", cultureName).FirstOrDefault();
        }

        /// <summary>
        /// The country with the ISO code, e.g. "se", or null.
        /// </summary>
        [Transactional]
        public virtual Country Country(string isoCode)
        {
            return (Country)Find("Select Country Where {Code} = @value", isoCode).FirstOrDefault();
        }

        /// <summary>
        /// The currency with the ISO code, e.g. "SEK", or null.
        /// </summary>
        [Transactional]
        public virtual Currency Currency(string isoCode)
        {
            return (Currency)Find("Select Currency Where {Code} = @value", isoCode).FirstOrDefault();
        }

        /// <summary>
        /// The company's number series of the type, or null.
        /// </summary>
        [Transactional]
        public virtual NumberSeries NumberSeries(CompanyProfile companyProfile, NumberSeriesType seriesType)
        {
            Query query = Session.CreateQuery("Select NumberSeries Where {CompanyProfile} = @companyProfile and {SeriesType} = @seriesType");
            query.Parameters["@companyProfile"] = companyProfile;
            query.Parameters["@seriesType"] = seriesType;
            return (NumberSeries)query.Execute().FirstOrDefault();
        }

        [Transactional]
        public virtual QueryResult Customers(CompanyProfile companyProfile)
        {
            return Find("Select Customer Where {CompanyProfile} = @value", companyProfile);
        }

        [Transactional]
        public virtual QueryResult CancellationNotes(CompanyProfile companyProfile)
        {
            return Find("Select CancellationNote Where {CompanyProfile} = @value", companyProfile);
        }

        [Transactional]
        public virtual QueryResult Payments(CompanyProfile companyProfile)
        {
            return Find("Select Payment Where {CompanyProfile} = @value", companyProfile);
        }

        private QueryResult Find(string queryText, object value)
        {
            Query query = Session.CreateQuery(queryText);
            query.Parameters["@value"] = value;
            return query.Execute();
        }
    }
}
