/*
 * Binds a company profile to the legal company information view: LoadCompanyProfile hands the
 * profile straight to the view's SetDataBinding, and View narrows the base view to
 * ILegalCompanyInformationView.
 */
using static DataObjects.NET.Session;

namespace Alrato.Ff.App.Logic.Settings {
    public class LegalCompanyInformationController : ControlControllerBase {
        
        public LegalCompanyInformationController(ILegalCompanyInformationView view)
            : base(view) {
        }
        
        public ILegalCompanyInformationView View {
            get {
                return ((ILegalCompanyInformationView)(base.View));
            }
        }
        
        public void LoadCompanyProfile(Alrato.Ff.Core.Entities.CompanyProfile companyProfile) {
            this.View.SetDataBinding(companyProfile);
        }
    }
}
