using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DeviceSim;
using Xunit;

namespace BelviDor.Tests
{
    public class ElockKeyTests
    {
        static void Click(Form form, string button)
        {
            TheProgram.Find<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// A combo box gives its selected index, any other control its text. The setting lists
        /// below therefore hold indexes for combo boxes.
        /// </summary>
        static string Text(Form form, string control)
        {
            Control found = TheProgram.Find<Control>(form, control);
            return found is ComboBox ? ((ComboBox)found).SelectedIndex.ToString() : found.Text;
        }

        /// <summary>
        /// For a combo box the value must parse as an int index. Anything else is set as text.
        /// </summary>
        static void Set(Form form, string control, string value)
        {
            Control found = TheProgram.Find<Control>(form, control);
            if (found is ComboBox)
            {
                ((ComboBox)found).SelectedIndex = int.Parse(value);
            }
            else
            {
                found.Text = value;
            }
        }

        /// <summary>
        /// A device that stops answering at the first read of region StopAt, as one stopped in the
        /// middle of a read, or forgets what was written at one offset of region 0.
        /// </summary>
        class FailingDevice : Device
        {
            public int StopAt = -1;
            public int ForgetAt = -1;
            bool stopped;

            public FailingDevice(string family) : base(family)
            {
            }

            public override List<byte[]> Receive(List<byte> input)
            {
                // Matches a read (0x02 in the third byte) of region StopAt (fourth byte). The
                // count check keeps short frames from being indexed. The |= keeps stopped set, so
                // every later answer is dropped as well.
                stopped |= input.Count > 3 && input[2] == 0x02 && input[3] == StopAt;
                List<byte[]> answers = base.Receive(input);
                // Zeroing after the base has handled the input undoes any write to that offset.
                // The program's read-back then differs from what it wrote.
                if (ForgetAt >= 0)
                {
                    Regions[0][ForgetAt] = 0;
                }
                // Only the answers are dropped. The device has still acted on the input.
                return stopped ? new List<byte[]>() : answers;
            }
        }

        /// <summary>
        /// Name=value pairs used both to fill the form and, after a restart, to check what was read
        /// back.
        /// </summary>
        static readonly string[] ElockSettings = { "IdConfigurationTronic=12", "ModeTronic=1", "MaxOpeningTronic=200", "KeyType=3", "Code1=A1", "UserCode=54321", "FactoryKey=ABCD1234" };

        [Fact]
        public void AnElockProgrammedComesBackOnReadAndItsClockIsSet()
        {
            Device elock = new Device("elock");
            using (Line line = new Line("/dev/ttyUSB55"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                line.Start(elock);
                // A fixed answer to command 0x03 for the first read. The firmware and date checked
                // below come from it, and the set-clock later must replace that date.
                elock.Answer(0x03, new byte[] { 1, 0, 0, 0, 0, 12, 1, 1, 1, 0xD1, 0x07 });
                MainPanel form = TheProgram.StartAndChoose("ttyUSB55");
                Click(form, "ReadButtonTronic");
                Assert.Equal("5", Text(form, "FirmwareTronic"));
                Assert.Equal("01/01/2001", Text(form, "DateTronic"));
                foreach (string[] setting in ElockSettings.Select(s => s.Split('=')))
                {
                    Set(form, setting[0], setting[1]);
                }
                Click(form, "ProgramButtonTronic");
                Assert.Equal("Done", Text(form, "StatusCommTronic"));
                Click(form, "SetClockButtonTronic");
                Assert.Equal("Done", Text(form, "StatusCommTronic"));
                // Set-clock writes the PC's clock; 3 s allows for the round trip.
                Assert.True(Math.Abs((elock.Now - DateTime.Now).TotalSeconds) < 3);
                form.Close();

                // A fresh program instance, so the values can only come from the device and not
                // from the form.
                form = TheProgram.StartAndChoose("ttyUSB55");
                Click(form, "ReadButtonTronic");
                Assert.Equal(ElockSettings, ElockSettings.Select(s => s.Split('=')[0] + "=" + Text(form, s.Split('=')[0])));
                Assert.Equal(DateTime.Now.ToString("dd'/'MM'/'yyyy"), Text(form, "DateTronic"));
                form.Close();
                Assert.Empty(boxes.Shown);
            }
        }

        [Fact]
        public void AnElockOfModel4ReadingBackADifferentOpeningBlockOrStoppedInAReadIsReported()
        {
            FailingDevice elock = new FailingDevice("elock");
            using (Line line = new Line("/dev/ttyUSB56"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                line.Start(elock);
                // With 4 in this byte the compare also covers the opening field (code 30), which
                // model 2 leaves out. See the compare test below.
                elock.Regions[0][0] = 4;
                MainPanel form = TheProgram.StartAndChoose("ttyUSB56");
                Click(form, "ReadButtonTronic");
                // Armed after the first read so that read is intact and only the read-back after
                // programming differs.
                elock.ForgetAt = 90;
                Set(form, "MaxOpeningTronic", "200");
                Click(form, "ProgramButtonTronic");
                // 30 is the code ElockCompare returns for a MaxOpening mismatch.
                Assert.Equal("Write failed (30)", Text(form, "StatusCommTronic"));
                Assert.Equal(LanguageManager.GetText("mess_CompareFailure_Params"), boxes.Shown.Last());

                elock.ForgetAt = -1;
                // The device goes silent at the read of region 1 and stays silent, so the read
                // fails partway.
                elock.StopAt = 1;
                Click(form, "ReadButtonTronic");
                Assert.Equal("Read failed (4)", Text(form, "StatusCommTronic"));
                Assert.Equal(LanguageManager.GetText("mess_ReadFailure"), boxes.Shown.Last());
                form.Close();
            }
        }

        static readonly string[] KeySettings = { "KeyType1=3", "Code11=A1", "Code21=B2", "Code51=E5F6" };

        [Fact]
        public void AKeyProgrammedComesBackOnReadThroughTheReaderButtons()
        {
            Device key = new Device("key");
            using (Line line = new Line("/dev/ttyUSB57"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                line.Start(key);
                MainPanel form = TheProgram.StartAndChoose("ttyUSB57");
                // A key has no clock: programming is offered but set-clock is hidden.
                Assert.True(TheProgram.Find<Button>(form, "ProgramButtonUser").Visible);
                Assert.False(TheProgram.Find<Button>(form, "SetClockButtonUser").Visible);
                Click(form, "ReadButtonUser");
                Assert.Equal("5", Text(form, "Firmware1"));
                Assert.Equal("0", Text(form, "KeyType1"));
                foreach (string[] setting in KeySettings.Select(s => s.Split('=')))
                {
                    Set(form, setting[0], setting[1]);
                }
                Click(form, "ProgramButtonUser");
                Assert.Equal("Done", Text(form, "StatusLabelUser"));
                // Key type 3 lands at offset 119 of region 3.
                Assert.Equal(3, key.Regions[3][119]);
                form.Close();

                form = TheProgram.StartAndChoose("ttyUSB57");
                Click(form, "ReadButtonUser");
                Assert.Equal(KeySettings, KeySettings.Select(s => s.Split('=')[0] + "=" + Text(form, s.Split('=')[0])));
                form.Close();
                Assert.Empty(boxes.Shown);
            }
        }

        [Fact]
        public void AKeyWithNoTypeOfOldFirmwareReadingBackDifferentOrStoppedInAReadIsReported()
        {
            FailingDevice key = new FailingDevice("key");
            using (Line line = new Line("/dev/ttyUSB58"))
            using (TheProgram.MessageBoxes boxes = new TheProgram.MessageBoxes())
            {
                line.Start(key);
                key.Regions[0][52] = 3;
                MainPanel form = TheProgram.StartAndChoose("ttyUSB58");
                Click(form, "ReadButtonUser");
                ComboBox type = TheProgram.Find<ComboBox>(form, "KeyType1");
                // With no key type chosen, programming is refused before anything is written. The
                // combo turns to the error colour, code fields stay read-only and offset 119 keeps
                // 0.
                type.SelectedIndex = -1;
                Click(form, "ProgramButtonUser");
                Assert.Equal(form.ErrorBackColor, type.BackColor);
                Assert.True(TheProgram.Find<TextBox>(form, "Code11").ReadOnly);
                // Choosing a type restores the colour and unlocks the code fields with no further
                // click.
                type.SelectedIndex = 1;
                Assert.Equal(form.OkBackColor, type.BackColor);
                Assert.False(TheProgram.Find<TextBox>(form, "Code11").ReadOnly);
                Assert.Equal(0, key.Regions[3][119]);

                // Programming now reads back a different value at offset 52, reported as field 5.
                key.ForgetAt = 52;
                Click(form, "ProgramButtonUser");
                Assert.Equal("Write failed (5)", Text(form, "StatusLabelUser"));
                Assert.Equal(LanguageManager.GetText("mess_CompareFailure_Params"), boxes.Shown.Last());

                key.ForgetAt = -1;
                // Read again so the form picks up the changed byte before programming.
                key.Regions[0][14] = 4;
                Click(form, "ReadButtonUser");
                Click(form, "ProgramButtonUser");
                Assert.Equal(LanguageManager.GetText("mess_WriteFailure"), boxes.Shown.Last());

                key.StopAt = 3;
                Click(form, "ReadButtonUser");
                Assert.Equal("Read failed (3)", Text(form, "StatusLabelUser"));
                Assert.Equal(LanguageManager.GetText("mess_ReadFailure"), boxes.Shown.Last());
                form.Close();
            }
        }

        /// <summary>
        /// Zeroed structures compare equal. Each step changes one field and checks which code comes
        /// first. Model 2 ignores MaxOpening while model 4 reports it as 30. KeyCompare reports
        /// KeyType (8) ahead of MaxOpening (31), and ElockCompare ignores KeyType. With Mode 1 on
        /// both sides, the elock compare no longer reports the user code.
        /// </summary>
        [Fact]
        public unsafe void TheElockAndKeyComparesReturnTheFirstFieldThatDiffers()
        {
            Valtabex1 written = new Valtabex1();
            Valtabex1 read = new Valtabex1();
            Assert.Equal(0, Module1.ElockCompare(null, 2, &written, &read));
            Assert.Equal(0, Module1.KeyCompare(null, &written, &read));
            read.MaxOpening = 3;
            Assert.Equal(0, Module1.ElockCompare(null, 2, &written, &read));
            Assert.Equal(30, Module1.ElockCompare(null, 4, &written, &read));
            Assert.Equal(31, Module1.KeyCompare(null, &written, &read));
            read.KeyType = 1;
            Assert.Equal(8, Module1.KeyCompare(null, &written, &read));
            Assert.Equal(0, Module1.ElockCompare(null, 2, &written, &read));
            read.UserCode = 5;
            Assert.Equal(16, Module1.ElockCompare(null, 2, &written, &read));
            read.Mode = written.Mode = 1;
            Assert.Equal(0, Module1.ElockCompare(null, 2, &written, &read));
            Assert.Equal(8, Module1.KeyCompare(null, &written, &read));
            read.KeyType = 0;
            Assert.Equal(17, Module1.KeyCompare(null, &written, &read));
        }
    }
}
