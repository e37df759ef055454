using System.Drawing;
using System.Windows.Forms;

namespace Alrato.Ff.App.UI.Settings
{
    /// <summary>
    /// Base of the views built in code as the designer builds its views: their sizes are given for a 6x13 font, and
    /// <see cref="EndLayout"/> scales them to the font they show in.
    /// </summary>
    public class ScaledControlBase : ControlBase
    {
        public ScaledControlBase()
        {
            SuspendLayout();
        }

        /// <summary>
        /// Names and sizes the view, then scales it and lays it out; the view's constructor calls it last, once its
        /// controls are added.
        /// </summary>
        protected virtual void EndLayout(string name, int width, int height)
        {
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = name;
            Size = new Size(width, height);
            EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
