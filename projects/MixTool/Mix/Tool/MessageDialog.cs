/*
 * Shows a modal message box drawn by the app itself. The public static Show overloads and the
 * ShowOK, ShowYN and ShowYNC shortcuts all end in one Show call, which creates a private Main form
 * and disposes it once the dialog closes. Main.Show measures the message and the button captions,
 * builds the buttons for the chosen set and works out the client size and the positions of the
 * icon, text and buttons. It stores these in fields, plays a system sound for the icon, and blocks
 * in ShowDialog. OnPaint then draws from those fields.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using Mix.Tool.Properties;

namespace Mix.Tool
{
  public enum MessageDialogButtons
  {
    OK, OKCancel, AbortRetryIgnore, YesNoCancel, YesNo, RetryCancel
  }

  public enum MessageDialogDefaultButton
  {
    Button1, Button2, Button3
  }

  public class MessageDialog
  {
    /// <summary>
    /// Uses no icon and gives focus to the first button.
    /// </summary>
    public static DialogResult Show(string text, string caption, MessageDialogButtons buttons)
    {
      return Show(text, caption, buttons, MessageDialogIcon.None, MessageDialogDefaultButton.Button1);
    }

    public static DialogResult Show(string text, string caption, MessageDialogButtons buttons, MessageDialogDefaultButton defaultButton)
    {
      return Show(text, caption, buttons, MessageDialogIcon.None, defaultButton);
    }

    public static DialogResult Show(string text, string caption, MessageDialogButtons buttons, MessageDialogIcon icon)
    {
      return Show(text, caption, buttons, icon, MessageDialogDefaultButton.Button1);
    }

    /// <summary>
    /// The form sits in a using block, so it is disposed after ShowDialog returns; the DialogResult
    /// is read before that, so the caller still gets it.
    /// </summary>
    public static DialogResult Show(string text, string caption, MessageDialogButtons buttons, MessageDialogIcon icon, MessageDialogDefaultButton defaultButton)
    {
      DialogResult result;

      using (var dlgMain = new Main())
      {
        dlgMain.FormBorderStyle = FormBorderStyle.FixedDialog;
        result = dlgMain.Show(text, caption, buttons, icon, defaultButton);
      }

      return result;
    }

    /// <summary>
    /// Only OK is offered, so the DialogResult is dropped.
    /// </summary>
    public static void ShowOK(string text, string caption, MessageDialogIcon icon)
    {
      Show(text, caption, MessageDialogButtons.OK, icon);
    }

    /// <summary>
    /// Focus goes to the second button, which is No for this set.
    /// </summary>
    public static DialogResult ShowYN(string text, string caption, MessageDialogIcon icon)
    {
      return Show(text, caption, MessageDialogButtons.YesNo, icon, MessageDialogDefaultButton.Button2);
    }

    /// <summary>
    /// Focus goes to the third button, which is Cancel for this set.
    /// </summary>
    public static DialogResult ShowYNC(string text, string caption, MessageDialogIcon icon)
    {
      return Show(text, caption, MessageDialogButtons.YesNoCancel, icon, MessageDialogDefaultButton.Button3);
    }

    /// <summary>
    /// Dialog form whose layout fields are filled by Show before the form is shown; OnPaint reads
    /// those fields, so Show must run first.
    /// </summary>
    class Main : Form
    {
      /// <summary>
      /// Horizontal gap between neighbouring buttons.
      /// </summary>
      private const int ButtonMargin = 8;
      private const int MarginXY = 12;
      /// <summary>
      /// Smallest button size; it only grows when a caption measures larger.
      /// </summary>
      private const float MinButtonWidth = 80.0f;
      private const float MinButtonHeight = 32.0f;

      /// <summary>
      /// Paints the white area above the button row, then the icon, then the text. The fill comes
      /// first so the icon and text are not covered by it.
      /// </summary>
      protected override void OnPaint(PaintEventArgs e)
      {
        base.OnPaint(e);

        e.Graphics.FillRectangle(SystemBrushes.Window, messageRect);

        if (icon != null)
        {
          e.Graphics.DrawIcon(icon, iconPos.X, iconPos.Y);
        }

        e.Graphics.DrawString(message, Font, SystemBrushes.WindowText, messagePosF);
      }

      private string message = "";
      private MessageDialogButtons buttons;
      private MessageDialogIcon iconType;
      private MessageDialogDefaultButton defaultButton;
      private System.Drawing.Icon icon;
      private Point iconPos = new Point();
      private PointF messagePosF = new PointF();
      private Rectangle messageRect = new Rectangle();

      public new DialogResult Show(string _text, string _caption, MessageDialogButtons _buttons, MessageDialogIcon _iconType, MessageDialogDefaultButton _defaultButton)
      {
        // The font is set before any measuring, so the measured sizes match the font OnPaint draws
        // with.
        Font = SystemInformation.MenuFont;
        Graphics graphics = this.CreateGraphics();

        Text = _caption;
        message = _text;
        buttons = _buttons;
        iconType = _iconType;
        defaultButton = _defaultButton;

        graphics = this.CreateGraphics();

        // The measured size is cut to whole pixels and used for all layout below.
        SizeF textSizeF = graphics.MeasureString(message, Font);
        Size textSize = new Size((int)textSizeF.Width, (int)textSizeF.Height);

        SizeF btnSizeF = new SizeF(MinButtonWidth, MinButtonHeight);
        Size btnSize = new Size();
        Size boxSize = new Size();
        Size clientSize = new Size();

        List<Button> buttons2 = new List<Button>();

        SystemSound ss = null;

        Button btn;

        // Chooses the icon and the sound together. Some icon kinds share a sound, and Stop reuses
        // the Error icon; any other value gives no icon and no sound.
        switch (iconType)
        {
          case MessageDialogIcon.Asterisk:
            icon = SystemIcons.Asterisk;
            ss = SystemSounds.Asterisk;
            break;
          case MessageDialogIcon.Error:
            icon = SystemIcons.Error;
            ss = SystemSounds.Hand;
            break;
          case MessageDialogIcon.Exclamation:
            icon = SystemIcons.Exclamation;
            ss = SystemSounds.Exclamation;
            break;
          case MessageDialogIcon.Hand:
            icon = SystemIcons.Hand;
            ss = SystemSounds.Hand;
            break;
          case MessageDialogIcon.Information:
            icon = SystemIcons.Information;
            ss = SystemSounds.Asterisk;
            break;
          case MessageDialogIcon.Question:
            icon = SystemIcons.Question;
            ss = SystemSounds.Question;
            break;
          case MessageDialogIcon.Stop:
            icon = SystemIcons.Error;
            ss = SystemSounds.Hand;
            break;
          case MessageDialogIcon.Warning:
            icon = SystemIcons.Warning;
            ss = SystemSounds.Question;
            break;
          default:
            icon = null;
            ss = null;
            break;
        }

        // Every button gets the size of the largest of all seven captions, not just the shown
        // ones, so all buttons match and the size is the same for every button set.
        foreach (string o in new string[] { Resources.Str_Abort, Resources.Str_Cancel, Resources.Str_Ignore, Resources.Str_No, Resources.Str_OK, Resources.Str_Retry, Resources.Str_Yes })
        {
          SizeF sz = graphics.MeasureString(o, Font);
          if (btnSizeF.Width < sz.Width) { btnSizeF.Width = sz.Width; }
          if (btnSizeF.Height < sz.Height) { btnSizeF.Height = sz.Height; }
        }

        btnSize.Width = (int)btnSizeF.Width;
        btnSize.Height = (int)btnSizeF.Height;

        switch (buttons)
        {
          // Buttons go into buttons2 in screen order, left to right; the default-button indexes
          // below count in this order.
          case MessageDialogButtons.AbortRetryIgnore:
            // Abort
            btn = new Button();
            btn.Text = Resources.Str_Abort;
            btn.Size = btnSize;
            btn.DialogResult = DialogResult.Abort;
            buttons2.Add(btn);

            // Retry
            btn = new Button();
            btn.Text = Resources.Str_Retry;
            btn.Size = btnSize;
            btn.DialogResult = DialogResult.Retry;
            buttons2.Add(btn);

            // Ignore
            btn = new Button();
            btn.Text = Resources.Str_Ignore;
            btn.Size = btnSize;
            btn.DialogResult = DialogResult.Ignore;
            Controls.Add(btn);
            buttons2.Add(btn);

            break;

          case MessageDialogButtons.OK:
            // OK
            btn = new Button();
            btn.Text = Resources.Str_OK;
            btn.Size = btnSize;
            btn.DialogResult = DialogResult.OK;
            buttons2.Add(btn);

            break;

          case MessageDialogButtons.OKCancel:
            // OK
            btn = new Button();
            btn.Text = Resources.Str_OK;
            btn.Size = btnSize;
            btn.DialogResult = DialogResult.OK;
            buttons2.Add(btn);

            // Cancel
            btn = new Button();
            btn.Text = Resources.Str_Cancel;
            btn.Size = btnSize;
            btn.DialogResult = DialogResult.Cancel;
            buttons2.Add(btn);

            break;

          case MessageDialogButtons.RetryCancel:
            // Retry
            btn = new Button();
            btn.Text = Resources.Str_Retry;
            btn.Size = btnSize;
            btn.DialogResult = DialogResult.Retry;
            buttons2.Add(btn);

            // Cancel
            btn = new Button();
            btn.Text = Resources.Str_Cancel;
            btn.Size = btnSize;
            btn.DialogResult = DialogResult.Cancel;
            buttons2.Add(btn);

            break;

          case MessageDialogButtons.YesNo:
            // Yes
            btn = new Button();
            btn.Text = Resources.Str_Yes;
            btn.Size = btnSize;
            btn.DialogResult = DialogResult.Yes;
            buttons2.Add(btn);

            // No
            btn = new Button();
            btn.Text = Resources.Str_No;
            btn.Size = btnSize;
            btn.DialogResult = DialogResult.No;
            buttons2.Add(btn);

            break;

          case MessageDialogButtons.YesNoCancel:
            // Yes
            btn = new Button();
            btn.Text = Resources.Str_Yes;
            btn.Size = btnSize;
            btn.DialogResult = DialogResult.Yes;
            buttons2.Add(btn);

            // No
            btn = new Button();
            btn.Text = Resources.Str_No;
            btn.Size = btnSize;
            btn.DialogResult = DialogResult.No;
            buttons2.Add(btn);

            // Cancel
            btn = new Button();
            btn.Text = Resources.Str_Cancel;
            btn.Size = btnSize;
            btn.DialogResult = DialogResult.Cancel;
            Controls.Add(btn);
            buttons2.Add(btn);

            break;
        }

        // Width of the button row is n buttons plus n-1 gaps; for three 80-pixel buttons that is
        // 3*80 + 2*8 = 256.
        boxSize.Width = (((buttons2.Count - 1) * ButtonMargin) + (buttons2.Count * btnSize.Width));
        boxSize.Height = btnSize.Height;

        // A fixed 48 pixels is added to both width and height on top of the content.
        clientSize.Width = 48;
        clientSize.Height = 48;

        // With an icon, width is 48 + icon width + 12 + the wider of text and button row. Height
        // is 48 + the taller of icon and text + 24 + button height. For a 32x32 icon, text 200x48
        // and a 256x32 row, that gives 348 by 152.
        if (icon != null)
        {
          clientSize.Width += icon.Width;
          clientSize.Width += MarginXY;

          if (boxSize.Width < textSize.Width)
          {
            clientSize.Width += textSize.Width;
          }
          else
          {
            clientSize.Width += boxSize.Width;
          }

          if (icon.Height < textSize.Height)
          {
            clientSize.Height += textSize.Height;
          }
          else
          {
            clientSize.Height += icon.Height;
          }

          clientSize.Height += MarginXY * 2;
          clientSize.Height += boxSize.Height;
        }
        else
        {
          // Without an icon, width is 48 plus the wider of text and button row, and height stacks
          // the text, two margins and the button row.
          if (boxSize.Width < textSize.Width)
          {
            clientSize.Width += textSize.Width;
          }
          else
          {
            clientSize.Width += boxSize.Width;
          }

          clientSize.Height += textSize.Height;
          clientSize.Height += MarginXY * 2;
          clientSize.Height += boxSize.Height;
        }

        messageRect.X = 0;
        messageRect.Y = 0;
        messageRect.Width = clientSize.Width;
        // The painted area covers the full width and everything above the button strip, which is
        // the two margins plus the button height.
        messageRect.Height = clientSize.Height - MarginXY * 2 - boxSize.Height;

        if (icon != null)
        {
          // The shorter of icon and text is centred against the taller one. With text 48 high and
          // a 32-pixel icon, the icon sits at y = 24 + 8 = 32 and the text at y = 24.
          if (icon.Height < textSize.Height)
          {
            iconPos.X = MarginXY * 2;
            iconPos.Y = MarginXY * 2 + (textSize.Height - icon.Height) / 2;
            messagePosF.X = iconPos.X + icon.Width + MarginXY;
            messagePosF.Y = MarginXY * 2;
          }
          else
          {
            iconPos.X = MarginXY * 2;
            iconPos.Y = MarginXY * 2;
            messagePosF.X = iconPos.X + icon.Width + MarginXY;
            messagePosF.Y = MarginXY * 2 + (icon.Height - textSize.Height) / 2;
          }
        }
        else
        {
          // Without an icon, the text is centred across the client width and placed 12 pixels from
          // the top.
          messagePosF.X = (clientSize.Width - textSize.Width) / 2;
          messagePosF.Y = MarginXY;
        }

        ClientSize = clientSize;

        // The button row is right-aligned, 12 pixels from the right and bottom edges, and each
        // button steps right by its width plus the gap.
        int x = clientSize.Width - MarginXY - boxSize.Width;
        int y = clientSize.Height - MarginXY - boxSize.Height;

        foreach (Button b in buttons2)
        {
          b.Location = new Point(x, y);
          x += ButtonMargin + btnSize.Width;
          Controls.Add(b);
        }

        // A requested button past the end of the list falls back to the first button; for example,
        // Button3 on a two-button set focuses the first one.
        switch (defaultButton)
        {
          case MessageDialogDefaultButton.Button1:
            ActiveControl = buttons2[0];
            break;
          case MessageDialogDefaultButton.Button2:
            if (buttons2.Count >= 2)
            {
              ActiveControl = buttons2[1];
            }
            else
            {
              ActiveControl = buttons2[0];
            }
            break;
          case MessageDialogDefaultButton.Button3:
            if (buttons2.Count >= 3)
            {
              ActiveControl = buttons2[2];
            }
            else
            {
              ActiveControl = buttons2[0];
            }
            break;
        }

        // Only the list is emptied; the buttons stay in Controls and are disposed with the form.
        buttons2.Clear();
        graphics.Dispose();

        MinimizeBox = false;
        MaximizeBox = false;
        // Centred on the parent form; the minimize and maximize boxes are turned off.
        StartPosition = FormStartPosition.CenterParent;
        // The sound plays before ShowDialog, because ShowDialog blocks until the user closes the
        // dialog.
        if (ss != null)
        {
          ss.Play();
        }

        return ShowDialog();
      }

      /// <summary>
      /// Adds one extra class-style bit to what the base form would use for this window.
      /// </summary>
      protected override CreateParams CreateParams
      {
        get
        {
          CreateParams cp = base.CreateParams;
          cp.ClassStyle = cp.ClassStyle | 0x200;
          return cp;
        }
      }
    }
  }
}
