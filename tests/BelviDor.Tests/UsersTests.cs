using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Belvidor;
using Xunit;

namespace BelviDor.Tests
{
    public class UsersTests
    {
        [Fact]
        public void ThePasswordFormAppliesOnlyTwoEqualPasswordsOfFourCharacters()
        {
            using (PasswordForm form = new PasswordForm())
            {
                form.Show();
                // Entering the box clears its "Password" placeholder, and leaving it empty puts
                // the placeholder back.
                TheProgram.Raise(form.PasswordBox, "OnEnter", EventArgs.Empty);
                Assert.Equal("", form.PasswordBox.Text);
                TheProgram.Raise(form.PasswordBox, "OnLeave", EventArgs.Empty);
                Assert.Equal("Password", form.PasswordBox.Text);

                TheProgram.Raise(form.PasswordBox, "OnEnter", EventArgs.Empty);
                form.PasswordBox.Text = "abcd";
                TheProgram.Raise(form.RepeatePasswordBox, "OnEnter", EventArgs.Empty);
                form.RepeatePasswordBox.Text = "abce";
                form.ApplyButton.PerformClick();
                Assert.Equal("The two passwords differ.", form.ErrorLabel.Text);
                // DialogResult stays None, so the dialog stays open after a refused apply.
                Assert.Equal(DialogResult.None, form.DialogResult);

                form.PasswordBox.Text = "abc";
                form.RepeatePasswordBox.Text = "abc";
                form.ApplyButton.PerformClick();
                Assert.Equal("The password needs at least 4 characters.", form.ErrorLabel.Text);

                form.PasswordBox.Text = "abcd";
                form.RepeatePasswordBox.Text = "abcd";
                // Enter in the repeat box applies the same way the button does.
                TheProgram.Raise(form.RepeatePasswordBox, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }

        [Fact]
        public void TheUsersNewPasswordGoesIntoTheUserFile()
        {
            MainPanel form = TheProgram.Start();
            form.SaveUserPass("TESTUSER01", "1234");
            // ChangeUserButton opens the password dialog modally and blocks the test thread. This
            // timer ticks inside that modal loop and fills in the dialog.
            Timer typist = new Timer { Interval = 50 };
            typist.Tick += delegate
            {
                PasswordForm passwordForm = Application.OpenForms.OfType<PasswordForm>().FirstOrDefault();
                if (passwordForm != null)
                {
                    passwordForm.PasswordBox.Text = "5678";
                    passwordForm.RepeatePasswordBox.Text = "5678";
                    passwordForm.ApplyButton.PerformClick();
                }
            };
            typist.Start();
            try
            {
                TheProgram.Find<Button>(form, "ChangeUserButton").PerformClick();
                // user.lic holds the user name on the first line and the new password on the
                // second.
                Assert.Equal(new[] { "TESTUSER01", "5678" }, File.ReadAllLines("user.lic"));
                Assert.Equal("5678", form.password);
                Assert.Equal("TESTUSER01", TheProgram.Find<Label>(form, "usernameLabel").Text);
            }
            finally
            {
                typist.Dispose();
                File.Delete("user.lic");
                form.Close();
            }
        }

        [Fact]
        public void CheckTypeKeepsLowLevelsToTheFirstTypes()
        {
            MainPanel form = TheProgram.Start();
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                // At level 0 a low type is returned unchanged. A refused type returns 0 and shows
                // one permission message.
                Assert.Equal(6, form.checkType(6, 0));
                Assert.Equal(0, form.checkType(7, 1));
                Assert.Equal("You have no permission for this device type.", Assert.Single(boxes.Shown));
                Assert.Equal(11, form.checkType(16, 2));
                Assert.Equal(12, form.checkType(17, 2));
                Assert.Equal(0, form.checkType(16, 0));
                // After this user is saved, the same calls map types 16 and 17 to 7 and 8.
                form.SaveUserPass("NORVOFEN01", "1234");
                Assert.Equal(7, form.checkType(16, 0));
                Assert.Equal(8, form.checkType(17, 1));
            }
            form.Close();
        }

        [Fact]
        public unsafe void ThePermissionListShowsTheInstallationsOfTheRecord()
        {
            MainPanel form = TheProgram.Start();
            // Perms.List is read as an array of IdofPerm, and only the first Count entries are
            // used.
            FormConf.IdofPerm* list = (FormConf.IdofPerm*)form.Conf->Perms.List;
            list[0].IdCustomer = 7; list[0].Idof = 100; list[0].Level = 1; list[0].Tronic = 1;
            list[1].IdCustomer = 9; list[1].Idof = 200; list[1].Level = 2; list[1].Mifare = 1; list[1].Rd200 = 1;
            list[2].IdCustomer = 9; list[2].Idof = 201; list[2].Level = 0;
            form.Conf->Perms.Count = 3;
            typeof(MainPanel).GetMethod("setUpPermissionList", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);

            ComboBox customers = TheProgram.Find<ComboBox>(form, "idCustList");
            ComboBox installations = TheProgram.Find<ComboBox>(form, "idofList");
            // Customers are listed once each, in order of first appearance. The first customer's
            // first installation sets the level and the device boxes.
            Assert.Equal(new object[] { 7, 9 }, customers.Items.Cast<object>());
            Assert.Equal(1, form.Security->Level);
            Assert.True(TheProgram.Find<CheckBox>(form, "tronicpro").Checked);

            customers.SelectedIndex = 1;
            Assert.Equal(new object[] { 200, 201 }, installations.Items.Cast<object>());
            // Choosing a customer selects its first installation, and the level and boxes follow
            // that one.
            Assert.Equal(200, form.Conf->Perms.Current.Idof);
            Assert.Equal(2, form.Security->Level);
            Assert.True(TheProgram.Find<CheckBox>(form, "Tcmifare").Checked);
            Assert.True(TheProgram.Find<CheckBox>(form, "rd200").Checked);
            Assert.False(TheProgram.Find<CheckBox>(form, "tronicpro").Checked);
            form.Close();
        }

        [Fact]
        public void AnInstallationCodeIsRefused()
        {
            MainPanel form = TheProgram.Start();
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                TheProgram.Find<Button>(form, "SettingsButton").PerformClick();
                TheProgram.Find<TextBox>(form, "Code").Text = "0123456789ABCDEF";
                TheProgram.Find<Button>(form, "AddInstallationButton").PerformClick();
                // The code is refused with one message, and no installation is added.
                Assert.Equal("This installation code cannot be verified.", Assert.Single(boxes.Shown));
            }
            Assert.Empty(TheProgram.Find<ComboBox>(form, "idofList").Items);
            form.Close();
        }
    }
}
