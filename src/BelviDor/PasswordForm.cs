/*
 * Shows a fixed-size dialog that asks for a password twice. It returns DialogResult.OK only when
 * both entries match and have at least 4 characters; otherwise it shows a localized message from
 * LanguageManager. Each text box doubles as its own placeholder, and PasswordChar '\0' marks that
 * the box is showing its hint. The Enter and Leave handlers switch a box between the hint and
 * masked input. ApplyButton_Click reads the same flag to treat a hint as empty, and pressing Enter
 * in either box runs that check. On close the error is cleared and empty boxes get their hint
 * back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BelviDor
{
    public class PasswordForm : Form
    {
        public Button ApplyButton;
        public PictureBox pictureBox5;
        public TextBox PasswordBox;
        public PictureBox pictureBox4;
        public PictureBox pictureBox1;
        public TextBox RepeatePasswordBox;
        public PictureBox pictureBox2;
        public Button CancelButton;
        public Label ErrorLabel;
        private System.ComponentModel.Container components;
        public PasswordForm()
        {
            // If InitializeComponent throws, the half-built form is disposed before the exception
            // propagates, so controls created so far are released.
            bool initialized = false;
            try
            {
                InitializeComponent();
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        private void ReleaseComponents()
        {
            if (this.components != null)
                this.components.Dispose();
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(PasswordForm));
            this.ApplyButton = new Button();
            this.pictureBox5 = new PictureBox();
            this.PasswordBox = new TextBox();
            this.pictureBox4 = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.RepeatePasswordBox = new TextBox();
            this.pictureBox2 = new PictureBox();
            this.CancelButton = new Button();
            this.ErrorLabel = new Label();
            ((ISupportInitialize) this.pictureBox5).BeginInit();
            ((ISupportInitialize) this.pictureBox4).BeginInit();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            ((ISupportInitialize) this.pictureBox2).BeginInit();
            this.SuspendLayout();
            this.ApplyButton.BackColor = SystemColors.GradientActiveCaption;
            this.ApplyButton.FlatAppearance.BorderColor = SystemColors.GradientActiveCaption;
            this.ApplyButton.FlatAppearance.BorderSize = 0;
            this.ApplyButton.FlatStyle = FlatStyle.Flat;
            this.ApplyButton.Font = new Font("Bahnschrift Light", 11.25f);
            this.ApplyButton.ImeMode = ImeMode.NoControl;
            this.ApplyButton.Location = new Point(0x7c, 130);
            this.ApplyButton.Name = "ApplyButton";
            this.ApplyButton.Size = new Size(100, 30);
            this.ApplyButton.TabIndex = 1;
            this.ApplyButton.Text = "Accept";
            this.ApplyButton.UseVisualStyleBackColor = false;
            this.ApplyButton.Click += new EventHandler(this.ApplyButton_Click);
            this.pictureBox5.BackColor = SystemColors.GradientActiveCaption;
            this.pictureBox5.BackgroundImage = (Image) manager.GetObject("pictureBox5.BackgroundImage");
            this.pictureBox5.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox5.ImeMode = ImeMode.NoControl;
            this.pictureBox5.Location = new Point(0x70, 0x16);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new Size(0x17, 0x17);
            this.pictureBox5.TabIndex = 0x18;
            this.pictureBox5.TabStop = false;
            this.PasswordBox.BackColor = SystemColors.GradientActiveCaption;
            this.PasswordBox.BorderStyle = BorderStyle.None;
            this.PasswordBox.Font = new Font("Bahnschrift Light", 11.25f);
            this.PasswordBox.ForeColor = SystemColors.ControlDarkDark;
            this.PasswordBox.Location = new Point(0xa1, 0x17);
            this.PasswordBox.MaxLength = 20;
            this.PasswordBox.Name = "PasswordBox";
            this.PasswordBox.Size = new Size(180, 0x13);
            this.PasswordBox.TabIndex = 2;
            this.PasswordBox.Text = "Password";
            this.PasswordBox.Enter += new EventHandler(this.PasswordBox_Enter);
            this.PasswordBox.KeyDown += new KeyEventHandler(this.PasswordBox_KeyDown);
            this.PasswordBox.Leave += new EventHandler(this.PasswordBox_Leave);
            this.pictureBox4.BackColor = Color.Transparent;
            this.pictureBox4.BackgroundImage = (Image) manager.GetObject("pictureBox4.BackgroundImage");
            this.pictureBox4.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox4.ImeMode = ImeMode.NoControl;
            this.pictureBox4.Location = new Point(0x61, 12);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new Size(270, 0x2b);
            this.pictureBox4.TabIndex = 0x17;
            this.pictureBox4.TabStop = false;
            this.pictureBox1.BackColor = SystemColors.GradientActiveCaption;
            this.pictureBox1.BackgroundImage = (Image) manager.GetObject("pictureBox1.BackgroundImage");
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.ImeMode = ImeMode.NoControl;
            this.pictureBox1.Location = new Point(0x70, 70);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x17, 0x17);
            this.pictureBox1.TabIndex = 0x1c;
            this.pictureBox1.TabStop = false;
            this.RepeatePasswordBox.BackColor = SystemColors.GradientActiveCaption;
            this.RepeatePasswordBox.BorderStyle = BorderStyle.None;
            this.RepeatePasswordBox.Font = new Font("Bahnschrift Light", 11.25f);
            this.RepeatePasswordBox.ForeColor = SystemColors.ControlDarkDark;
            this.RepeatePasswordBox.Location = new Point(0xa1, 0x47);
            this.RepeatePasswordBox.MaxLength = 20;
            this.RepeatePasswordBox.Name = "RepeatePasswordBox";
            this.RepeatePasswordBox.Size = new Size(180, 0x13);
            this.RepeatePasswordBox.TabIndex = 3;
            this.RepeatePasswordBox.Text = "Repeat password";
            this.RepeatePasswordBox.Enter += new EventHandler(this.RepeatePasswordBox_Enter);
            this.RepeatePasswordBox.KeyDown += new KeyEventHandler(this.RepeatePasswordBox_KeyDown);
            this.RepeatePasswordBox.Leave += new EventHandler(this.RepeatePasswordBox_Leave);
            this.pictureBox2.BackColor = Color.Transparent;
            this.pictureBox2.BackgroundImage = (Image) manager.GetObject("pictureBox2.BackgroundImage");
            this.pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox2.ImeMode = ImeMode.NoControl;
            this.pictureBox2.Location = new Point(0x61, 60);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(270, 0x2b);
            this.pictureBox2.TabIndex = 0x1b;
            this.pictureBox2.TabStop = false;
            this.CancelButton.BackColor = SystemColors.GradientActiveCaption;
            this.CancelButton.FlatAppearance.BorderColor = SystemColors.GradientActiveCaption;
            this.CancelButton.FlatAppearance.BorderSize = 0;
            this.CancelButton.FlatStyle = FlatStyle.Flat;
            this.CancelButton.Font = new Font("Bahnschrift Light", 11.25f);
            this.CancelButton.ImeMode = ImeMode.NoControl;
            this.CancelButton.Location = new Point(0xf4, 130);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new Size(100, 30);
            this.CancelButton.TabIndex = 4;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = false;
            this.CancelButton.Click += new EventHandler(this.CancelButton_Click);
            this.ErrorLabel.Font = new Font("Bahnschrift Light", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ErrorLabel.ForeColor = Color.OrangeRed;
            this.ErrorLabel.Location = new Point(0x61, 0x6a);
            this.ErrorLabel.Name = "ErrorLabel";
            this.ErrorLabel.Size = new Size(270, 0x15);
            this.ErrorLabel.TabIndex = 0x1d;
            this.ErrorLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new Size(0x1df, 0xab);
            base.Controls.Add(this.ErrorLabel);
            base.Controls.Add(this.CancelButton);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.RepeatePasswordBox);
            base.Controls.Add(this.pictureBox2);
            base.Controls.Add(this.ApplyButton);
            base.Controls.Add(this.pictureBox5);
            base.Controls.Add(this.PasswordBox);
            base.Controls.Add(this.pictureBox4);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximumSize = new Size(0x1ef, 250);
            base.Name = "PasswordForm";
            base.StartPosition = FormStartPosition.CenterScreen;
            base.FormClosed += new FormClosedEventHandler(this.PasswordForm_FormClosed);
            ((ISupportInitialize) this.pictureBox5).EndInit();
            ((ISupportInitialize) this.pictureBox4).EndInit();
            ((ISupportInitialize) this.pictureBox1).EndInit();
            ((ISupportInitialize) this.pictureBox2).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The placeholder texts the two boxes show while they are empty.
        /// </summary>
        private const string PasswordText = "Password";
        private const string RepeatText = "Repeat password";

        /// <summary>
        /// The two boxes must hold the same password, of at least 4 characters as FILE_OP's user
        /// file requires; ErrorLabel says what is wrong, else the form closes with OK.
        /// </summary>
        private void ApplyButton_Click(object sender, EventArgs e)
        {
            // A box counts as empty only while it shows its hint unmasked, so a user who types the
            // literal word "Password" into a masked box gets it kept as a real password. With both
            // boxes untouched, both values are "", so they match and then fail the length check.
            string password = PasswordBox.Text == PasswordText && PasswordBox.PasswordChar == '\0' ? "" : PasswordBox.Text;
            string repeated = RepeatePasswordBox.Text == RepeatText && RepeatePasswordBox.PasswordChar == '\0' ? "" : RepeatePasswordBox.Text;
            // Mismatch is tested before length, so "ab" against "abc" reports differing passwords
            // rather than a short one.
            if (password != repeated)
            {
                ErrorLabel.Text = LanguageManager.GetText("err_PasswordsDiffer");
            }
            else if (password.Length < 4)
            {
                ErrorLabel.Text = LanguageManager.GetText("err_PasswordShort");
            }
            else
            {
                ErrorLabel.Text = "";
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void PasswordBox_Enter(object sender, EventArgs e)
        {
            // The box is cleared only while its hint is showing, so entering it again after typing
            // keeps what was typed.
            if (PasswordBox.PasswordChar == '\0')
            {
                PasswordBox.Text = "";
                PasswordBox.PasswordChar = '*';
            }
        }

        private void PasswordBox_Leave(object sender, EventArgs e)
        {
            if (PasswordBox.Text.Length == 0)
            {
                // PasswordChar is reset before the hint is written, so the hint shows as readable
                // text and is flagged as a hint for ApplyButton_Click.
                PasswordBox.PasswordChar = '\0';
                PasswordBox.Text = PasswordText;
            }
        }

        private void RepeatePasswordBox_Enter(object sender, EventArgs e)
        {
            if (RepeatePasswordBox.PasswordChar == '\0')
            {
                RepeatePasswordBox.Text = "";
                RepeatePasswordBox.PasswordChar = '*';
            }
        }

        private void RepeatePasswordBox_Leave(object sender, EventArgs e)
        {
            if (RepeatePasswordBox.Text.Length == 0)
            {
                RepeatePasswordBox.PasswordChar = '\0';
                RepeatePasswordBox.Text = RepeatText;
            }
        }

        private void PasswordBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Pressing Enter in either box runs the same validation as the Accept button,
                // including closing on success.
                ApplyButton_Click(sender, e);
            }
        }

        private void RepeatePasswordBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ApplyButton_Click(sender, e);
            }
        }

        /// <summary>
        /// Whatever the form closes with, the error goes and an empty box shows its placeholder
        /// again.
        /// </summary>
        private void PasswordForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ErrorLabel.Text = "";
            // This reuses the Leave handlers, so only empty boxes are reset, and any typed text
            // stays in its box after closing.
            PasswordBox_Leave(sender, e);
            RepeatePasswordBox_Leave(sender, e);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Base disposal sits in the finally block, so it still runs if releasing the
                    // components throws.
                    this.ReleaseComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
