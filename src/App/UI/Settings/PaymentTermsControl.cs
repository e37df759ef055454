using Alrato.Ff.App.Logic.Settings;
using Alrato.Ff.App.Logic.Shared;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// The payment terms page: the list of the company's terms beside the editor of the terms activated in it.
    /// </summary>
    public class PaymentTermsControl : ControlBase, IPaymentTermsView
    {
        private System.ComponentModel.IContainer components;
        private PaymentTermsListControl paymentTermsListControl1;
        private EditPaymentTermsControl editPaymentTermsControl1;

        public PaymentTermsControl()
        {
            InitializeComponent();
        }

        protected override Alrato.Ff.App.Logic.ControlControllerBase CreateController()
        {
            return new PaymentTermsController(this);
        }

        public new PaymentTermsController Controller
        {
            get { return (PaymentTermsController)base.Controller; }
        }

        public PaymentTermsListController List
        {
            get { return paymentTermsListControl1.Controller; }
        }

        public IEditPaymentTermsView Editor
        {
            get { return editPaymentTermsControl1; }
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
            this.paymentTermsListControl1 = new Alrato.Ff.App.UI.Settings.PaymentTermsListControl();
            this.editPaymentTermsControl1 = new Alrato.Ff.App.UI.Settings.EditPaymentTermsControl();
            ((System.ComponentModel.ISupportInitialize)(this.paymentTermsListControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPaymentTermsControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // paymentTermsListControl1
            // 
            this.bm.SetBindingExpression(this.paymentTermsListControl1, null);
            this.paymentTermsListControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.paymentTermsListControl1.Name = "paymentTermsListControl1";
            this.paymentTermsListControl1.Size = new System.Drawing.Size(220, 200);
            // 
            // editPaymentTermsControl1
            // 
            this.bm.SetBindingExpression(this.editPaymentTermsControl1, null);
            this.editPaymentTermsControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editPaymentTermsControl1.Name = "editPaymentTermsControl1";
            // 
            // PaymentTermsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.bm.SetBindingExpression(this, null);
            this.Controls.Add(this.editPaymentTermsControl1);
            this.Controls.Add(this.paymentTermsListControl1);
            this.Name = "PaymentTermsControl";
            this.Size = new System.Drawing.Size(500, 200);
            ((System.ComponentModel.ISupportInitialize)(this.paymentTermsListControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editPaymentTermsControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
