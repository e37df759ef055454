using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.App.Logic.Shared;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The reminder terms page: the list of the company's terms beside the editor of the terms activated in it.
    /// </summary>
    public class ReminderTermsControl : ControlBase, IReminderTermsView
    {
        private System.ComponentModel.IContainer components;
        private ReminderTermsListControl reminderTermsListControl1;
        private EditReminderTermsControl editReminderTermsControl1;

        public ReminderTermsControl()
        {
            InitializeComponent();
        }

        protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
        {
            return new ReminderTermsController(this);
        }

        public new ReminderTermsController Controller
        {
            get { return (ReminderTermsController)base.Controller; }
        }

        public ReminderTermsListController List
        {
            get { return reminderTermsListControl1.Controller; }
        }

        public IEditReminderTermsView Editor
        {
            get { return editReminderTermsControl1; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.reminderTermsListControl1 = new Alrato.Ff.App.UI.Settings.ReminderTermsListControl();
            this.editReminderTermsControl1 = new Alrato.Ff.App.UI.Settings.EditReminderTermsControl();
            ((System.ComponentModel.ISupportInitialize)(this.reminderTermsListControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editReminderTermsControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // reminderTermsListControl1
            // 
            this.bm.SetBindingExpression(this.reminderTermsListControl1, null);
            this.reminderTermsListControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.reminderTermsListControl1.Name = "reminderTermsListControl1";
            this.reminderTermsListControl1.Size = new System.Drawing.Size(220, 200);
            // 
            // editReminderTermsControl1
            // 
            this.bm.SetBindingExpression(this.editReminderTermsControl1, null);
            this.editReminderTermsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editReminderTermsControl1.Name = "editReminderTermsControl1";
            // 
            // ReminderTermsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.bm.SetBindingExpression(this, null);
            this.Controls.Add(this.editReminderTermsControl1);
            this.Controls.Add(this.reminderTermsListControl1);
            this.Name = "ReminderTermsControl";
            this.Size = new System.Drawing.Size(500, 200);
            ((System.ComponentModel.ISupportInitialize)(this.reminderTermsListControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editReminderTermsControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
