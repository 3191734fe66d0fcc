/*
 * Fades the borderless widget up while the pointer rests on it and back down when it leaves. Hover
 * and leave only set the direction in bIsFadeIn and start tmrFade; each 50 ms tick moves Opacity
 * by 0.15 toward 0.8 or back toward 0.5, then stops the timer once that bound is reached.
 */
using System;
namespace PasteStation
{
    public partial class FormWidget : System.Windows.Forms.Form
    {
        /// <summary>
        /// True while fading in, false while fading out; a change of direction mid-fade carries on
        /// from the current opacity.
        /// </summary>
        private bool bIsFadeIn;

        public FormWidget()
        {
            InitializeComponent();
        }

        private void FormWidget_MouseHover(object sender, EventArgs e)
        {
            bIsFadeIn = true;
            tmrFade.Enabled = true;
        }

        private void FormWidget_MouseLeave(object sender, EventArgs e)
        {
            bIsFadeIn = false;
            tmrFade.Enabled = true;
        }

        private void FormWidget_Load(object sender, EventArgs e)
        {
            
        }

        private void tmrFade_Tick(object sender, EventArgs e)
        {
            if (bIsFadeIn)
            {
                if (this.Opacity < 0.8)
                {
                    this.Opacity = this.Opacity + 0.15;
                }
                else
                    tmrFade.Enabled = false;
            }
            else
            {
                if (this.Opacity > 0.5)
                {
                    this.Opacity = this.Opacity - 0.15;
                }
                else
                    tmrFade.Enabled = false;
            }
        }

        private void FormWidget_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Closing the widget ends the whole application, because the run form is hidden. The
            // close that Application.Exit makes itself does not call it again.
            if (e.CloseReason != System.Windows.Forms.CloseReason.ApplicationExitCall)
                System.Windows.Forms.Application.Exit();
        }
    }
}
