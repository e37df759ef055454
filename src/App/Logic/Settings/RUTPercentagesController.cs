/*
 * Lists the company's RUT percentages, creates new ones and deletes the selected one, using the
 * ROTPercentage entity type and the IROTPercentagesView view for that collection. The collection
 * loaded last is kept in current and is used by CreateNew and the delete path, so a load must come
 * first. The selection is mirrored into the view whenever it is set.
 */
using DataObjects.NET;
using static DataObjects.NET.Session;

namespace Alrato.Ff.App.Logic.Settings {
    public class RUTPercentagesController : ControlControllerBase {
        /// <summary>
        /// Holds the RUT collection shown in the view; it stays null until the first load.
        /// </summary>
        private Alrato.Data.Entities.DataObjectCollection<Alrato.Ff.Core.Entities.ROTPercentage> current;
        
        private Alrato.Ff.Core.Entities.ROTPercentage selectedRUTPercentage;
        
        public RUTPercentagesController(IROTPercentagesView view)
            : base(view) {
        }
        
        public IROTPercentagesView View {
            get {
                return ((IROTPercentagesView)(base.View));
            }
        }
        
        protected override void OnLoadCompanyProfile(Alrato.Ff.Core.Entities.CompanyProfile companyProfile) {
            base.OnLoadCompanyProfile(companyProfile);
            // Takes RUTPercentages from the profile, although the entity and view types are shared
            // with the ROT list.
            this.LoadRUTPercentages(companyProfile.RUTPercentages);
        }
        
        public void LoadRUTPercentages(Alrato.Data.Entities.DataObjectCollection<Alrato.Ff.Core.Entities.ROTPercentage> collection) {
            this.current = collection;
            // The view's ROT loading method is used to show the RUT collection.
            this.View.LoadROTPercentages(this.current);
        }
        
        public void LoadRUTPercentages() {
            this.LoadRUTPercentages(Context.CompanyProfile.RUTPercentages);
        }
        
        public Alrato.Ff.Core.Entities.ROTPercentage CreateNew() {
            // The new item is added to current with an empty string, 0.1m and true as its starting
            // arguments, so a load must have happened before.
            return Create.ROTPercentage(this.current, string.Empty, 0.1m, true);
        }
        
        public bool DeleteSelectedRUTPercentage() {
            // With no selection the method still returns true; every path returns true, so callers
            // always refresh afterwards.
            if ((this.SelectedRUTPercentage == null)) {
                return true;
            }
            // The removal runs through ExecTransactionally so that it takes place inside a
            // transaction.
            this.ExecTransactionally(new TransactionalOperation(this.RemoveSelectedRUTPercentage));
            return true;
        }
        
        public void OnToolClick(string key) {
            if ((key != null)) {
                if ((key == "Delete")) {
                    if (this.DeleteSelectedRUTPercentage()) {
                        // Reloads the same collection so the view drops the removed item, then
                        // clears the selection so it no longer refers to that item.
                        this.LoadRUTPercentages(this.current);
                        this.SelectedRUTPercentage = null;
                    }
                }
            }
        }
        
        public Alrato.Ff.Core.Entities.ROTPercentage SelectedRUTPercentage {
            get {
                return this.selectedRUTPercentage;
            }
            set {
                this.selectedRUTPercentage = value;
                // Each assignment, null included, moves the view's selection along with it.
                this.View.SelectROTPercentage(value);
            }
        }
        
        private void RemoveSelectedRUTPercentage() {
            this.current.Remove(this.SelectedRUTPercentage);
        }
    }
}
