using System;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;

namespace WKEnviaDIOPS
{
    /// <summary>
    /// Summary description for ConsultaButton.
    /// </summary>
    class ConsultaButton : Button
    {

        #region Definição de classes

        private bool buttonPushed;

        private TextBox consultaTextBox;

        #endregion

        #region inicializador
        /// <summary>
        /// With visual styles off the button overlaps the text box by 2 pixels; with them on it is
        /// 2 pixels taller instead, so the two values trade off against each other.
        /// </summary>
        internal static int BtnOverlap
        {
            get { return Application.RenderWithVisualStyles ? 0 : 2; }
        }

        internal static int BtnExtraHeight
        {
            get { return Application.RenderWithVisualStyles ? 2 : 0; }
        }

        public ConsultaButton(TextBox consultaTextBox)
        {
            // Set default size for button
            this.Size = new Size(16, Size.Height);

            // If visual styles are not enabled, then make sure the button has a FlatStyle of Flat.  A button with
            // FlatStyle of Standard looks hideous without visual styles enabled
            if (!Application.RenderWithVisualStyles)
            {
                this.FlatStyle = FlatStyle.Flat;
            }

            // Default values
            buttonPushed = false;

            // Store associated text box
            this.consultaTextBox = consultaTextBox;

            // Don't set a TabStop for the button, and don't let it trigger validation
            this.TabStop = false;
            // With CausesValidation off, pressing the button does not move validation onto the
            // text box being edited.
            this.CausesValidation = false;

            // Bind events
            consultaTextBox.EnabledChanged += new EventHandler(consultaTextBox_EnabledChanged);
            consultaTextBox.Move += new EventHandler(consultaTextBox_Move);
            consultaTextBox.SizeChanged += new EventHandler(consultaTextBox_SizeChanged);

            // The button can only join the parent's Controls once the text box exists, so it is
            // added now or deferred to HandleCreated.
            if (consultaTextBox.Created)
            {
                AddToParent();
            }
            else
            {
                // We cannot touch the TextBox's parent's Controls collection until the TextBox is fully created,
                // or we can end up preventing Handles from being created
                consultaTextBox.HandleCreated += new EventHandler(consultaTextBox_HandleCreated);
            }
        }

        private void AddToParent()
        {
            // Add button to the parent textbox's parent if it hasn't already been added
            Control parent = this.consultaTextBox.Parent;

            // AddToParent can run from the constructor and again from HandleCreated; this guard
            // keeps the button from being added twice.
            if (!parent.Controls.Contains(this))
            {
                // Subtract button width but keep the overlap with the textbox
                this.consultaTextBox.Width -= (this.Size.Width - ConsultaButton.BtnOverlap);
                this.Name = this.consultaTextBox.Name + "_consultaButton";
                this.Size = new Size(this.Size.Width, consultaTextBox.Height + ConsultaButton.BtnExtraHeight);
                this.Enabled = this.consultaTextBox.Enabled;

                AtualizaPosicao();

                parent.Controls.Add(this);
            }

            // Brought to front even when already added, so the overlapping edge of the button
            // stays above the text box.
            this.BringToFront();
        }

        protected bool ButtonPushed
        {
            get { return buttonPushed; }
        }

        #endregion

        #region Funções
        /// <summary>
        /// Set state to pushed
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            if (e.Button == MouseButtons.Left)
            {
                buttonPushed = true;
            }
        }

        /// <summary>
        /// Set state to normal
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            // Only a press with the left button sets the pushed state, so only that release forces
            // a repaint.
            if (buttonPushed)
            {
                buttonPushed = false;
                Invalidate();
            }
        }

        /// <summary>
        /// Set state to normal
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Losing focus while held clears the pushed look, but nothing repaints here; the next
            // paint shows it.
            buttonPushed = false;
        }

        private void consultaTextBox_EnabledChanged(object sender, EventArgs e)
        {
            this.Enabled = consultaTextBox.Enabled;
        }

        private void consultaTextBox_Move(object sender, EventArgs e)
        {
            AtualizaPosicao();
        }

        private void consultaTextBox_SizeChanged(object sender, EventArgs e)
        {
            AtualizaPosicao();
        }

        private void consultaTextBox_HandleCreated(object sender, EventArgs e)
        {
            AddToParent();
        }

        /// <summary>
        /// OnPaint
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // If XP themes are enabled, paint like an XP button
            if (Application.RenderWithVisualStyles)
            {
                base.OnPaint(e);
            }
            else
            {
                // If themes are not enabled, then draw like a 2k button
                e.Graphics.Clear(BackColor);
                // Draw paints a sunken border and raises the face by hand, using buttonPushed for
                // the pressed look.
                Draw(e.Graphics, ClientRectangle);
            }
        }

        protected virtual void Draw(Graphics g, Rectangle rc)
        {
            // Constants
            const int RectOffset = 0;

            // Draw top and left sides 
            g.DrawLine(SystemPens.ControlDark, rc.Left, rc.Top, rc.Right - 2 + RectOffset, rc.Top);
            g.DrawLines(SystemPens.ControlLightLight, new Point[3] { new Point(rc.Right - 1 + RectOffset, rc.Top), new Point(rc.Right - 1 + RectOffset, rc.Bottom - 1), new Point(rc.Left, rc.Bottom - 1) });

            // Draw bottom and right sides 
            g.DrawLines(SystemPens.ControlDarkDark, new Point[4] { new Point(rc.Left, rc.Top + 1), new Point(rc.Right - 2 + RectOffset, rc.Top + 1), new Point(rc.Right - 2 + RectOffset, rc.Bottom - 3), new Point(rc.Left, rc.Bottom - 3) });

            // Draw actual button bounds
            Rectangle drawButtonBounds = new Rectangle(rc.Left + 1, rc.Top + 3, rc.Width - 4, rc.Height - 7);

            // Draw face of button and pressed-state elements
            if (!buttonPushed)
            {
                g.DrawLines(SystemPens.ControlLightLight, new Point[3] { new Point(drawButtonBounds.Left, drawButtonBounds.Bottom - 1), new Point(drawButtonBounds.Left, drawButtonBounds.Top), new Point(drawButtonBounds.Right - 1, drawButtonBounds.Top) });
                g.DrawLines(SystemPens.ControlDark, new Point[3] { new Point(drawButtonBounds.Left, drawButtonBounds.Bottom), new Point(drawButtonBounds.Right, drawButtonBounds.Bottom), new Point(drawButtonBounds.Right, drawButtonBounds.Top) });
            }
            else
            {
                g.DrawRectangle(SystemPens.ControlDark, RectOffset + rc.Left, rc.Top + 2, rc.Width - 3, rc.Height - 5);
            }

            // Offset image by one pixel if button is pushed
            int imageOffset = buttonPushed ? 2 : 1;

            // Draw button contents
            Rectangle drawContentBounds = new Rectangle(drawButtonBounds.Left + imageOffset, drawButtonBounds.Top + imageOffset, drawButtonBounds.Width - 2, drawButtonBounds.Height - 2);

            // The icon is shifted 1 pixel further right and down while pushed, through imageOffset
            // going from 1 to 2.
            OnDrawButton(g, drawContentBounds);
        }

        /// <summary>
        /// OnDrawButton
        /// </summary>
        /// <param name="g">g</param>
        /// <param name="rc">rc</param>
        protected void OnDrawButton(Graphics g, Rectangle rc)
        {
            // Icon
            // The icon is read from the dialog's resources on every paint, and a new
            // ResourceManager is built each time; if "Image1" is missing or is not a Bitmap, only
            // the border is drawn.
            ResourceManager resources = new ResourceManager("WKEnviaDIOPS.WKEnviaDiopsDlg", typeof(WKEnviaDiopsDlg).Assembly);
            Bitmap icon = resources.GetObject("Image1") as Bitmap;

            if (icon != null)
            {
                // White is made transparent on every paint, so a white icon background lets the
                // button face show through.
                icon.MakeTransparent(Color.White);
                g.DrawImage(icon, rc.Left, rc.Top);
                icon.Dispose();
            }
        }

        private void AtualizaPosicao()
        {
            // Half the extra height goes above the text box, so the taller themed button is
            // centred on it vertically: 2 extra pixels put it 1 pixel higher.
            this.Location = new Point(consultaTextBox.Right - ConsultaButton.BtnOverlap, consultaTextBox.Top - ConsultaButton.BtnExtraHeight / 2);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">Disposing</param>
        protected override void Dispose(bool disposing)
        {
            // Dispose of resources held by this instance.
            if (disposing)
            {
                // Every handler wired in the constructor is removed here, HandleCreated included,
                // even when it was never added; removing a missing handler is allowed.
                if (consultaTextBox != null)
                {
                    consultaTextBox.HandleCreated -= new EventHandler(consultaTextBox_HandleCreated);
                    consultaTextBox.EnabledChanged -= new EventHandler(consultaTextBox_EnabledChanged);
                    consultaTextBox.Move -= new EventHandler(consultaTextBox_Move);
                    consultaTextBox.SizeChanged -= new EventHandler(consultaTextBox_SizeChanged);
                }
            }

            // Release all resources fixed within this instance.
            base.Dispose(disposing);
        }

        /// <summary>
        /// ConsultaTextBox
        /// </summary>
        protected TextBox ConsultaTextBox
        {
            get { return consultaTextBox; }
        }
        #endregion
    }
}
