/*
 * Lists a company's ROT percentages, creates new ones in that list and deletes the selected one.
 * The collection loaded last is kept in current and shared by CreateNew and the delete path, so a
 * load must come first. A profile load uses that profile's collection, and the parameterless
 * overload uses Context's profile. Every change of selection is mirrored into the view.
 */
using DataObjects.NET;
using static DataObjects.NET.Session;

namespace Alrato.Ff.App.Logic.Settings {
    public class ROTPercentagesController : ControlControllerBase {
        /// <summary>
        /// The collection the view shows; it stays null until the first load.
        /// </summary>
        private Alrato.Data.Entities.DataObjectCollection<Alrato.Ff.Core.Entities.ROTPercentage> current;
        
        private Alrato.Ff.Core.Entities.ROTPercentage selectedROTPercentage;
        
        public ROTPercentagesController(IROTPercentagesView view)
            : base(view) {
        }
        
        public IROTPercentagesView View {
            get {
                return ((IROTPercentagesView)(base.View));
            }
        }
        
        protected override void OnLoadCompanyProfile(Alrato.Ff.Core.Entities.CompanyProfile companyProfile) {
            base.OnLoadCompanyProfile(companyProfile);
            this.LoadROTPercentages(companyProfile.ROTPercentages);
        }
        
        public void LoadROTPercentages(Alrato.Data.Entities.DataObjectCollection<Alrato.Ff.Core.Entities.ROTPercentage> collection) {
            this.current = collection;
            this.View.LoadROTPercentages(this.current);
        }
        
        /// <summary>
        /// Reloads from Context.CompanyProfile, which may differ from the profile passed in the
        /// last OnLoadCompanyProfile.
        /// </summary>
        public void LoadROTPercentages() {
            this.LoadROTPercentages(Context.CompanyProfile.ROTPercentages);
        }
        
        public Alrato.Ff.Core.Entities.ROTPercentage CreateNew() {
            // The new item is created inside current with an empty string, 0.1m and true as its
            // starting arguments, so current must already be loaded.
            return Create.ROTPercentage(this.current, string.Empty, 0.1m, true);
        }
        
        public bool DeleteSelectedROTPercentage() {
            // Having nothing selected counts as success, and every path returns true, so
            // OnToolClick always reloads and clears the selection after a delete.
            if ((this.SelectedROTPercentage == null)) {
                return true;
            }
            // The removal from current runs through ExecTransactionally so that it takes place
            // inside a transaction.
            this.ExecTransactionally(new TransactionalOperation(this.RemoveSelectedROTPercentage));
            return true;
        }
        
        public void OnToolClick(string key) {
            if ((key != null)) {
                if ((key == "Delete")) {
                    if (this.DeleteSelectedROTPercentage()) {
                        // Loading the same collection again refreshes the view after the removal;
                        // the selection is then cleared so it no longer points at the removed
                        // item.
                        this.LoadROTPercentages(this.current);
                        this.SelectedROTPercentage = null;
                    }
                }
            }
        }
        
        public Alrato.Ff.Core.Entities.ROTPercentage SelectedROTPercentage {
            get {
                return this.selectedROTPercentage;
            }
            set {
                this.selectedROTPercentage = value;
                // Every assignment, null included, is passed on to the view so that both
                // selections stay the same.
                this.View.SelectROTPercentage(value);
            }
        }
        
        private void RemoveSelectedROTPercentage() {
            this.current.Remove(this.SelectedROTPercentage);
        }
    }
}
