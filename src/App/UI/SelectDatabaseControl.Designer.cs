namespace Alrato.Ff.App.UI {
    using System;
    
    
    /// <summary>
    ///Represents a select database control.
    ///</summary>
    public partial class SelectDatabaseControl : ControlBase, global::Alrato.Ff.App.Logic.ISelectDatabaseView {
        
        private bool _isInitialized;
        
        /// <summary>
        ///Creates the control and applies the localized texts.
        ///</summary>
        public SelectDatabaseControl() {
            InitializeComponent();
            this.introLabel.Value = Alrato.Ff.Localization.Dialogs.ChooseDatabaseInformation;
            this.groupCreateNewDb.Text = Alrato.Ff.Localization.Dialogs.ChooseDatabaseNewDatabase;
            this.groupUseExistingDb.Text = Alrato.Ff.Localization.Dialogs.ChooseDatabaseExistingDatabase;
            this.newDatabaseLocationLabel.Text = Alrato.Ff.Localization.Dialogs.ChooseDatabaseNewLabel;
            this.btnBrowseCreate.Text = Alrato.Ff.Localization.Dialogs.BrowseButton;
            this.existingLocationLabel.Text = Alrato.Ff.Localization.Dialogs.ChooseDatabaseExistingLabel;
            this.btnBrowseOpen.Text = Alrato.Ff.Localization.Dialogs.BrowseButton;
            if(string.IsNullOrEmpty(Alrato.Ff.Localization.Links.SelectDatabaseHelp)) {
                this.lnkSelectDatabaseFAQ.Visible = false;
            }
            else {
                this.lnkSelectDatabaseFAQ.Text = Alrato.Ff.Localization.Dialogs.SelectDatabaseLinkText;
            }
            this.btnOk.Text = Alrato.Ff.Localization.Dialogs.OkButton;
        }
        
        /// <summary>
        ///Creates a controller for the view.
        ///</summary>
        protected override global::Alrato.Ff.App.Logic.ControlControllerBase CreateController() {
            return new global::Alrato.Ff.App.Logic.SelectDatabaseController(this);
        }
        
        /// <summary>
        /// Gets the controller that is for the current view.
        /// </summary>
        public new global::Alrato.Ff.App.Logic.SelectDatabaseController Controller {
            get {
                return ((global::Alrato.Ff.App.Logic.SelectDatabaseController)(base.Controller));
            }
        }
        
        /// <summary>
        /// Cancel GroupBox  expanded event
        /// </summary>
        private void group_ExpandedStateChanging(object sender, System.ComponentModel.CancelEventArgs e){
            CollapseOtherGroups(sender, e, true, this.groupCreateNewDb, this.groupUseExistingDb);
        }
        
        private void btnBrowseOpen_Click(object sender, EventArgs e) {
            Controller.OnBrowseOpen();
        }
        
        /// <summary>
        /// Method executed on user click on the button Browse of CreateNewDatabase view.
        /// </summary>
        private void btnBrowseCreate_Click(object sender, EventArgs e) {
            Controller.OnBrowseCreate();
        }
        
        /// <summary>
        /// Method executed on user click on the button Ok.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e) {
            Controller.OnOk();
        }
        
        /// <summary>
        ///Gets or sets the path for locating an existing database.
        ///</summary>
        public string LocatePath {
            get {
                return this.tbLocatePath.Text;
            }
            set {
                this.tbLocatePath.Text = value;
            }
        }
        
        /// <summary>
        ///Gets or sets the path for creating a new database.
        ///</summary>
        public string CreatePath {
            get {
                return this.tbCreatePath.Text;
            }
            set {
                this.tbCreatePath.Text = value;
            }
        }
        
        /// <summary>
        ///Indicates whether the user selected to find an existing database.
        ///</summary>
        public bool IsLocatingDatabase {
            get {
                return this.groupUseExistingDb.Expanded;
            }
        }
        
        /// <summary>
        /// This event occurs when the Control.Visible property has changed value.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e) {
            if((this._isInitialized == false)
                        && (this.Visible == true)
                        && (this.ParentForm != null)) {
                this._isInitialized = true;

                this.ParentForm.AcceptButton = btnOk;

                // Set expanded state
                this.groupUseExistingDb.Expanded = false;
                this.groupCreateNewDb.Expanded = false;

                // Bring the dialog to front, otherwise it will be pushed
                // to background during startup if user has other applications
                // and windows open.
                this.ParentForm.TopMost = true;
                this.ParentForm.Focus();
                this.ParentForm.BringToFront();
            }

            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// Occurs when either group box is collapsed or expanded.
        /// </summary>
        private void group_ExpandedStateChanged(object sender, System.EventArgs e) {
            if(((Infragistics.Win.Misc.UltraExpandableGroupBox)(sender)).Expanded) {
                this.btnOk.Enabled = true;
            }
        }
        
        /// <summary>
        /// Method executed on user click on the link to online help.
        /// </summary>
        private void lnkSelectDatabaseFAQ_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {
            System.Diagnostics.Process.Start(Alrato.Ff.Localization.Link.Get(Alrato.Ff.Localization.Links.SelectDatabaseHelp));
        }
    }
}
