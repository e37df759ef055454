/*
 * Fills the license view with the current license key and expiry date, and opens the renew wizard
 * on request. A profile load runs the base handling first and then fills the view from the shared
 * Context profile.
 */
using static DataObjects.NET.Session;

namespace Alrato.Ff.App.Logic.Settings {
    public class LicenseInformationController : ControlControllerBase {
        
        public LicenseInformationController(ILicenseInformationView view)
            : base(view) {
        }
        
        public ILicenseInformationView View {
            get {
                return ((ILicenseInformationView)(base.View));
            }
        }
        
        public void GetLicenseInformation() {
            // With no current license the view's fields are left untouched, so any values shown
            // before stay on screen.
            if (Context.CompanyProfile.CurrentLicense == null) {
                return;
            }
            this.View.LicenseKey = Context.CompanyProfile.CurrentLicense.Key;
            // The expiry comes from the profile's LicenseExpires, not from the license object, and
            // is shown as a culture-dependent short date.
            this.View.LicenseExpires = Context.CompanyProfile.LicenseExpires.ToShortDateString();
        }
        
        public void ShowRenewLicenseWizard() {
            this.ShellController.ShowNewLicenseWizard(false);
        }
        
        protected override void OnLoadCompanyProfile(Alrato.Ff.Core.Entities.CompanyProfile companyProfile) {
            base.OnLoadCompanyProfile(companyProfile);
            // GetLicenseInformation reads Context.CompanyProfile, not the profile passed to this
            // method.
            this.GetLicenseInformation();
        }
    }
}
