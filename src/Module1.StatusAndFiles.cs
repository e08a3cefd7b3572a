/*
 * Compares a written parameter block with one read back, and a written clock with one read back,
 * field by field at fixed byte offsets. It reads a set of rotating-code data through a fixed
 * sequence of reader calls that stops at the first failure. It turns numeric status and error
 * codes into label text, colours and message boxes. It writes single "KEY;value" setting lines,
 * exports the contents of two grids to tab-separated text files, and loads a sectioned
 * configuration file into a Mifare1 structure. The methods share no state of their own; each works
 * only on its arguments and the files or controls it is given.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using Belvidor;

partial class Module1
{
    /// <summary>
    /// Returns 0 when every checked field matches, otherwise the number of the first check that
    /// fails (1 to 25). The checks do not run in byte-offset order, so the code names the check,
    /// not the offset. For example, if byte 3 matches but byte 5 differs, the result is 2 even when
    /// later fields also differ. Single bytes are compared as sbyte and wider fields as 4-byte int
    /// or 2-byte ushort reads at the given offsets. The sign of the type has no effect on an
    /// equality test.
    /// </summary>
    internal unsafe static int TronicCompareSlim(TRONICCLASS* self, Valtabex1* WrittenParams, Valtabex1* ReadParams)
    {
        if (*((sbyte*)WrittenParams + 3) != *((sbyte*)ReadParams + 3))
        {
            return (1);
        }
        if (*((sbyte*)WrittenParams + 5) != *((sbyte*)ReadParams + 5))
        {
            return (2);
        }
        if (*((sbyte*)WrittenParams + 8) != *((sbyte*)ReadParams + 8))
        {
            return (3);
        }
        if (*(int*)((sbyte*)WrittenParams + 48) != *(int*)((sbyte*)ReadParams + 48))
        {
            return (4);
        }
        if (*((sbyte*)WrittenParams + 52) != *((sbyte*)ReadParams + 52))
        {
            return (5);
        }
        if (*((sbyte*)WrittenParams + 53) != *((sbyte*)ReadParams + 53))
        {
            return (6);
        }
        if (*((sbyte*)WrittenParams + 55) != *((sbyte*)ReadParams + 55))
        {
            return (7);
        }
        if (*((sbyte*)WrittenParams + 6) != *((sbyte*)ReadParams + 6))
        {
            return (8);
        }
        if (*((sbyte*)WrittenParams + 7) != *((sbyte*)ReadParams + 7))
        {
            return (9);
        }
        if (*(int*)((sbyte*)WrittenParams + 44) != *(int*)((sbyte*)ReadParams + 44))
        {
            return (10);
        }
        if (*(int*)((sbyte*)WrittenParams + 20) != *(int*)((sbyte*)ReadParams + 20))
        {
            return (11);
        }
        if (*(int*)((sbyte*)WrittenParams + 24) != *(int*)((sbyte*)ReadParams + 24))
        {
            return (12);
        }
        if (*(int*)((sbyte*)WrittenParams + 36) != *(int*)((sbyte*)ReadParams + 36))
        {
            return (13);
        }
        if (*(int*)((sbyte*)WrittenParams + 40) != *(int*)((sbyte*)ReadParams + 40))
        {
            return (14);
        }
        if (*(int*)((sbyte*)WrittenParams + 28) != *(int*)((sbyte*)ReadParams + 28))
        {
            return (15);
        }
        // These three 4-byte fields start at odd offsets (65, 57, 61), so they are read as whole
        // ints straight from those byte positions.
        if (*(int*)((sbyte*)WrittenParams + 65) != *(int*)((sbyte*)ReadParams + 65))
        {
            return (16);
        }
        if (*(int*)((sbyte*)WrittenParams + 57) != *(int*)((sbyte*)ReadParams + 57))
        {
            return (17);
        }
        if (*(int*)((sbyte*)WrittenParams + 61) != *(int*)((sbyte*)ReadParams + 61))
        {
            return (18);
        }
        if (*((sbyte*)WrittenParams + 9) != *((sbyte*)ReadParams + 9))
        {
            return (19);
        }
        if (*((sbyte*)WrittenParams + 10) != *((sbyte*)ReadParams + 10))
        {
            return (20);
        }
        if (*((sbyte*)WrittenParams + 11) != *((sbyte*)ReadParams + 11))
        {
            return (21);
        }
        if (*((sbyte*)WrittenParams + 12) != *((sbyte*)ReadParams + 12))
        {
            return (22);
        }
        if (*((sbyte*)WrittenParams + 14) != *((sbyte*)ReadParams + 14))
        {
            return (23);
        }
        if (*(ushort*)((sbyte*)WrittenParams + 16) != *(ushort*)((sbyte*)ReadParams + 16))
        {
            return (24);
        }
        // The last check folds the match result into the return value: an equal ushort at offset
        // 18 means every field matched, so the result is 0.
        return (*(ushort*)((sbyte*)WrittenParams + 18) == *(ushort*)((sbyte*)ReadParams + 18) ? 0 : 25);
    }

    /// <summary>
    /// The meaning of the result is the reverse of TronicCompareSlim: this returns 1 when bytes 1
    /// to 5 and the short at offset 6 all match, and 0 on the first difference. Byte 0 takes no
    /// part in the comparison.
    /// </summary>
    internal unsafe static int TronicCompareClock(TRONICCLASS* self, RTC1* wrRtc, RTC1* rdRtc)
    {
        if (*((sbyte*)wrRtc + 1) != *((sbyte*)rdRtc + 1))
        {
            return (0);
        }
        if (*((sbyte*)wrRtc + 2) != *((sbyte*)rdRtc + 2))
        {
            return (0);
        }
        if (*((sbyte*)wrRtc + 3) != *((sbyte*)rdRtc + 3))
        {
            return (0);
        }
        if (*((sbyte*)wrRtc + 4) != *((sbyte*)rdRtc + 4))
        {
            return (0);
        }
        if (*((sbyte*)wrRtc + 5) != *((sbyte*)rdRtc + 5))
        {
            return (0);
        }
        return (*(short*)((sbyte*)wrRtc + 6) == *(short*)((sbyte*)rdRtc + 6) ? 1 : 0);
    }

    /// <summary>
    /// Runs the readers one after another, each filling its own part of TCPRO, and stops at the
    /// first one that returns 0. Any parts after that point are not filled by this call. Returns 0
    /// when every read succeeds. The failure codes do not follow the call order: the current-codes
    /// read is fifth but reports 7, while the clock and status reads report 5 and 6.
    /// </summary>
    internal static unsafe int TronicReadRotatingCodes(TRONICCLASS* self, TPro_RotCod* TCPRO, Belvidor.ValtabexConnection.DeviceFamilyConnected* Conn, int n)
    {
        if (TronicReadRotatingCount(self, &TCPRO->Cfg, Conn, n) == 0)
        {
            return (1);
        }
        // The first-half and second-half reads both get the same Cdg target, so each half reader
        // decides where its part goes inside it.
        if (TronicReadRotatingCodesFirstHalf(self, &TCPRO->Cdg, Conn, n) == 0)
        {
            return (2);
        }
        if (TronicReadRotatingCodesSecondHalf(self, &TCPRO->Cdg, Conn, n) == 0)
        {
            return (3);
        }
        if (TronicReadRotatingChecksum(self, &TCPRO->CheckSum2, Conn, n) == 0)
        {
            return (4);
        }
        if (TronicReadCurrentCodes(self, &TCPRO->Open, Conn, n) == 0)
        {
            return (7);
        }
        if (TronicReadRtc(self, &TCPRO->rtc, Conn, n) == 0)
        {
            return (5);
        }
        return (TronicReadStatus(self, &TCPRO->Status, Conn, n) == 0 ? 6 : 0);
    }

    /// <summary>
    /// Maps a status code to the label's text and colour and, for failure codes, also shows a
    /// message box first. Codes with no case (10, negatives, above 16) leave the label unchanged
    /// but still refresh it.
    /// </summary>
    internal static unsafe void ShowStatus(UTILITIY* self, int state_case, Label label)
    {
        switch (state_case)
        {
            case (0):
                MessageBox.Show(LanguageManager.GetText("mess_ReadFailure"), "ERROR");
                label.ForeColor = Color.Red;
                label.Text = LanguageManager.GetText("lab_CommStatus_ReadFailed");
                break;
            case (1):
                MessageBox.Show(LanguageManager.GetText("mess_WriteFailure"), "ERROR");
                label.ForeColor = Color.Red;
                label.Text = LanguageManager.GetText("lab_CommStatus_WriteFailed");
                break;
            case (2):
                label.ForeColor = Color.Black;
                label.Text = LanguageManager.GetText("lab_CommStatus_Success");
                break;
            case (3):
                label.ForeColor = Color.Black;
                label.Text = LanguageManager.GetText("lab_CommStatus_Reading");
                break;
            case (4):
                label.ForeColor = Color.Black;
                label.Text = LanguageManager.GetText("lab_CommStatus_Writing");
                break;
            case (5):
                MessageBox.Show(LanguageManager.GetText("mess_CompareFailure"), "ERROR");
                label.ForeColor = Color.Red;
                label.Text = LanguageManager.GetText("lab_CommStatus_WriteFailed");
                break;
            // Clears the label text, so the status area appears empty.
            case (6):
                label.Text = "";
                label.ForeColor = Color.Black;
                break;
            case (7):
                label.ForeColor = Color.Black;
                label.Text = LanguageManager.GetText("lab_CommStatus_Checking");
                break;
            // Unlike the other failure cases, this one keeps the text black and uses the
            // clock-specific failure text.
            case (8):
                MessageBox.Show(LanguageManager.GetText("mess_SetClockFailure"), "ERROR");
                label.ForeColor = Color.Black;
                label.Text = LanguageManager.GetText("lab_CommStatus_WriteFailed_rtc");
                break;
            // This message box passes a label text key as the message and a message key as the
            // caption, and adds an OK button with the Hand icon. The other cases use a fixed
            // "ERROR" caption.
            case (9):
                MessageBox.Show(LanguageManager.GetText("lab_CommStatus_BatteryLvlKo"), LanguageManager.GetText("mess_BatteryLvlKo"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                label.ForeColor = Color.Red;
                label.Text = LanguageManager.GetText("lab_CommStatus_BatteryLvlKo");
                break;
            case (11):
                MessageBox.Show(LanguageManager.GetText("mess_WriteFailure_cfg"), "ERROR");
                label.ForeColor = Color.Red;
                label.Text = LanguageManager.GetText("lab_CommStatus_WriteFailed_cfg");
                break;
            case (12):
                MessageBox.Show(LanguageManager.GetText("mess_WriteFailure_code"), "ERROR");
                label.ForeColor = Color.Red;
                label.Text = LanguageManager.GetText("lab_CommStatus_WriteFailed_code");
                break;
            case (13):
                MessageBox.Show(LanguageManager.GetText("mess_WriteFailure_open"), "ERROR");
                label.ForeColor = Color.Red;
                label.Text = LanguageManager.GetText("lab_CommStatus_WriteFailed_open");
                break;
            case (14):
                MessageBox.Show(LanguageManager.GetText("mess_CompareFailure_Params"), "ERROR");
                label.ForeColor = Color.Red;
                label.Text = LanguageManager.GetText("lab_CommStatus_WriteFailed");
                break;
            case (15):
                MessageBox.Show(LanguageManager.GetText("mess_CompareFailure_Rtc"), "ERROR");
                label.ForeColor = Color.Red;
                label.Text = LanguageManager.GetText("lab_CommStatus_WriteFailed");
                break;
            case (16):
                MessageBox.Show(LanguageManager.GetText("mess_CompareFailure_Cards"), "ERROR");
                label.ForeColor = Color.Red;
                label.Text = LanguageManager.GetText("lab_CommStatus_WriteFailed");
                break;
        }
        // Refresh repaints the label at once, so a "Reading" or "Writing" state shows even when
        // the caller then blocks the UI thread.
        label.Refresh();
    }

    /// <summary>
    /// Callers pass negative error codes: adding 17 maps -17 to 0 through -1 to 16. For example,
    /// -13 becomes 4 and shows the no-card message. For -14 and -8 (cases 3 and 9) or any code
    /// outside that range, message stays null and the box is still shown with the "ERROR" caption.
    /// </summary>
    internal static unsafe void ShowError(UTILITIY* self, int state_case)
    {
        string message = null;
        switch (state_case + 17)
        {
            case (0):
                message = LanguageManager.GetText("mess_No_valid_key");
                break;
            case (1):
                message = LanguageManager.GetText("mess_NothingToExport");
                break;
            case (2):
                message = LanguageManager.GetText("mess_NoTagAssigned");
                break;
            case (3):
                break;
            case (4):
                message = LanguageManager.GetText("mess_NoCardError");
                break;
            case (5):
                message = LanguageManager.GetText("mess_CommandError");
                break;
            case (6):
                message = LanguageManager.GetText("mess_SerialReadFailure");
                break;
            case (7):
                message = LanguageManager.GetText("mess_SerialWriteFailure");
                break;
            case (8):
                message = LanguageManager.GetText("mess_UIDReadFailure");
                break;
            case (9):
                break;
            case (10):
                message = LanguageManager.GetText("mess_Sector_39_Block_0_ReadFailure");
                break;
            case (11):
                message = LanguageManager.GetText("mess_Sector_33_Block_0_ReadFailure");
                break;
            case (12):
                message = LanguageManager.GetText("mess_Sector_32_Block_3_ReadFailure");
                break;
            case (13):
                message = LanguageManager.GetText("mess_Sector_32_Block_2_ReadFailure");
                break;
            case (14):
                message = LanguageManager.GetText("mess_Sector_32_Block_1_ReadFailure");
                break;
            case (15):
                message = LanguageManager.GetText("mess_Sector_32_Block_0_ReadFailure");
                break;
            case (16):
                message = LanguageManager.GetText("mess_Sector_2_Block_0_ReadFailure");
                break;
        }
        MessageBox.Show(message, "ERROR");
    }

    /// <summary>
    /// Writes one "LANG;n" line at the start of the settings file, creating the file first when it
    /// does not exist. The value comes from Languages.Language converted to an integer, so a
    /// language value of 2 gives "LANG;2".
    /// </summary>
    internal static unsafe void SaveLanguage(UTILITIY* self, int lang, string configFileName)
    {
        StreamWriter sw;
        int int32;

        if (File.Exists(configFileName) == false)
        {
            FileStream fs = new FileStream(configFileName, FileMode.Create);
            sw = new StreamWriter(fs);
        }
        else
        {
            FileStream fs = new FileStream(configFileName, FileMode.Open);
            sw = new StreamWriter(fs);
        }
        // The written number is taken from Languages.Language, not from the lang argument.
        int32 = Convert.ToInt32(Languages.Language);
        sw.WriteLine("LANG;" + int32);
        sw.Close();
    }

    /// <summary>
    /// OpenOrCreate covers both the missing-file and existing-file cases in one constructor. true
    /// writes "PRINTER_ENABLED;1" and false writes "PRINTER_ENABLED;0", starting at the beginning
    /// of the file.
    /// </summary>
    internal static unsafe void SavePrinterEnabled(UTILITIY* self, bool status, string configFileName)
    {
        FileStream fs = new FileStream(configFileName, FileMode.OpenOrCreate);
        StreamWriter sw = new StreamWriter(fs);
        int value = status ? 1 : 0;
        sw.WriteLine("PRINTER_ENABLED;" + value);
        sw.Close();
    }

    /// <summary>
    /// Same create-or-open pattern as SaveLanguage. A rememberMe of 1 writes the line "REMB;1" at
    /// the start of the file.
    /// </summary>
    internal static unsafe void SaveRememberMe(UTILITIY* self, int rememberMe, string configFileName)
    {
        StreamWriter sw;
        if (File.Exists(configFileName) == false)
        {
            FileStream fs = new FileStream(configFileName, FileMode.Create);
            sw = new StreamWriter(fs);
        }
        else
        {
            FileStream fs = new FileStream(configFileName, FileMode.Open);
            sw = new StreamWriter(fs);
        }
        sw.WriteLine("REMB;" + rememberMe);
        sw.Close();
    }

    /// <summary>
    /// Writes the grid to a user-chosen text file, one tab-separated line per row, each line ending
    /// in a tab. Nothing is written if the dialog is cancelled.
    /// </summary>
    internal static unsafe void ExportRegister(UTILITIY* self, DataGridView registerTable)
    {
        SaveFileDialog savefile = new SaveFileDialog();
        savefile.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
        savefile.FilterIndex = 0;
        savefile.RestoreDirectory = true;
        if (savefile.ShowDialog() == DialogResult.OK)
        {
            // The false argument replaces any existing file at that path instead of appending to
            // it.
            StreamWriter sw = new StreamWriter(savefile.FileName, false);
            // Only the first six columns are exported, so the grid must have at least six columns
            // or the indexer throws.
            sw.WriteLine(registerTable.Columns[0].HeaderText + "\t" + registerTable.Columns[1].HeaderText + "\t" + registerTable.Columns[2].HeaderText + "\t" + registerTable.Columns[3].HeaderText + "\t" + registerTable.Columns[4].HeaderText + "\t" + registerTable.Columns[5].HeaderText + "\t");
            int Index;
            if (0 < registerTable.RowCount)
            {
                for (Index = 0; Index < registerTable.RowCount; Index = Index + 1)
                {
                    // Concatenating with "" turns a null cell value into an empty string, so rows
                    // whose first cell is null or empty are skipped. This drops blank rows, such
                    // as the grid's new-row placeholder.
                    if (("" + registerTable.Rows[Index].Cells[0].Value) != (""))
                    {
                        sw.WriteLine(registerTable.Rows[Index].Cells[0].Value + "\t" + registerTable.Rows[Index].Cells[1].Value + "\t" + registerTable.Rows[Index].Cells[2].Value + "\t" + registerTable.Rows[Index].Cells[3].Value + "\t" + registerTable.Rows[Index].Cells[4].Value + "\t" + registerTable.Rows[Index].Cells[5].Value + "\t");
                    }
                }
            }
            sw.Close();
            // The success message appears only after the writer is closed, so the file is complete
            // when the user sees it.
            MessageBox.Show(LanguageManager.GetText("mess_CreatedRegisterFile"), "SUCCESS");
        }
    }

    /// <summary>
    /// Exports three columns separated by double tabs. A missing check value or serial is filled
    /// with eleven spaces and a missing uid with one space, so the columns stay roughly aligned.
    /// </summary>
    internal static unsafe void ExportAssignedTags(UTILITIY* self, DataGridView tagTable)
    {
        SaveFileDialog savefile = new SaveFileDialog();
        savefile.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
        savefile.FilterIndex = 0;
        savefile.RestoreDirectory = true;
        if (savefile.ShowDialog() == DialogResult.OK)
        {
            StreamWriter sw = new StreamWriter(savefile.FileName, false);
            sw.WriteLine(tagTable.Columns[0].HeaderText + "\t\t" + tagTable.Columns[1].HeaderText + "\t\t" + tagTable.Columns[2].HeaderText + "\t\t");
            int Index;
            string check;
            string serial;
            string uid;
            if (0 < tagTable.RowCount)
            {
                for (Index = 0; Index < tagTable.RowCount; Index = Index + 1)
                {
                    // Each value is forced to a string so that null cells and empty cells are
                    // treated alike in the checks below.
                    check = ("" + tagTable.Rows[Index].Cells[0].Value);
                    serial = ("" + tagTable.Rows[Index].Cells[1].Value);
                    uid = ("" + tagTable.Rows[Index].Cells[2].Value);
                    // Only five of the eight empty/non-empty combinations produce a line. Rows
                    // where all three values are empty, or where check is set but serial is empty,
                    // are not exported at all.
                    if ((check != ("")) && (serial != ("")) && (uid == ("")))
                    {
                        sw.WriteLine(tagTable.Rows[Index].Cells[0].Value + "\t\t" + tagTable.Rows[Index].Cells[1].Value + "\t\t" + " " + "\t\t");
                    }
                    else
                    {
                        if ((check == ("")) && (serial != ("")) && (uid == ("")))
                        {
                            sw.WriteLine("           " + "\t\t" + tagTable.Rows[Index].Cells[1].Value + "\t\t" + " " + "\t\t");
                        }
                        else
                        {
                            if ((check != ("")) && (serial != ("")) && (uid != ("")))
                            {
                                sw.WriteLine(tagTable.Rows[Index].Cells[0].Value + "\t\t" + tagTable.Rows[Index].Cells[1].Value + "\t\t" + tagTable.Rows[Index].Cells[2].Value + "\t\t");
                            }
                            else
                            {
                                if ((check == ("")) && (serial != ("")) && (uid != ("")))
                                {
                                    sw.WriteLine("           " + "\t\t" + tagTable.Rows[Index].Cells[1].Value + "\t\t" + tagTable.Rows[Index].Cells[2].Value + "\t\t");
                                }
                                else
                                {
                                    if ((check == ("")) && (serial == ("")) && (uid != ("")))
                                    {
                                        sw.WriteLine("           " + "\t\t" + "           " + "\t\t" + tagTable.Rows[Index].Cells[2].Value + "\t\t");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            sw.Close();
            // This reuses the register export's success message key.
            MessageBox.Show(LanguageManager.GetText("mess_CreatedRegisterFile"), "SUCCESS");
        }
    }

    /// <summary>
    /// Reads the file line by line, and each section header switches state, which selects the keys
    /// allowed in the following lines. Keys are matched as prefixes at the start of a line, and
    /// lines that match nothing in the current section are ignored. A value that does not parse
    /// into its target type throws FormatException or OverflowException; that exception propagates
    /// to the caller, and the using declaration still disposes the reader. Returns the lock number
    /// as an int.
    /// </summary>
    internal static unsafe int LoadConfigFile(UTILITIY* self, string filename, Mifare1* Obj, int* idProd, int* vFirmProd, sbyte* verFWArray)
    {
        string line;
        int state;
        using StreamReader sr = new StreamReader(new FileStream(filename, FileMode.Open, FileAccess.Read));
        // Starting in state 0 means key lines that appear before any header are read as [Cfg]
        // entries.
        state = 0;
        line = sr.ReadLine();
        if (line != null)
        {
            do
            {
                // string.Compare over a fixed length tests only the first characters. A header
                // line with trailing text still matches, while a line shorter than the header
                // compares unequal.
                if (string.Compare("[Cfg]", 0, line, 0, 5) == 0)
                {
                    state = 0;
                }
                else if (string.Compare("[Time]", 0, line, 0, 6) == 0)
                {
                    state = 1;
                }
                else if (string.Compare("[Test]", 0, line, 0, 6) == 0)
                {
                    state = 2;
                }
                else if (string.Compare("[Open]", 0, line, 0, 6) == 0)
                {
                    state = 3;
                }
                else if (string.Compare("[BBDD]", 0, line, 0, 6) == 0)
                {
                    state = 4;
                }
                else if (state == 0)
                {
                    if (string.Compare("ID=", 0, line, 0, 3) == 0)
                    {
                        Obj->KEY_A = sbyte.Parse(line.Substring(3));
                    }
                    else if (string.Compare("IDOF=", 0, line, 0, 5) == 0)
                    {
                        // The value is parsed as uint and then cast to int, so values above
                        // int.MaxValue become negative. A later IDOF line, including the one in
                        // [BBDD], overwrites an earlier one.
                        Obj->IDOF = (int)uint.Parse(line.Substring(5));
                    }
                    else if (string.Compare("LockNumber=", 0, line, 0, 11) == 0)
                    {
                        // The value is parsed as uint and then truncated to short: 40000 is stored
                        // as -25536, and that value is also what the method returns.
                        Obj->NCLOCK = (short)uint.Parse(line.Substring(11));
                    }
                    else if (string.Compare("MngMode=", 0, line, 0, 8) == 0)
                    {
                        Obj->MANAGE_MODE = sbyte.Parse(line.Substring(8));
                    }
                    else if (string.Compare("MstMode=", 0, line, 0, 8) == 0)
                    {
                        Obj->MASTER_MODE = sbyte.Parse(line.Substring(8));
                    }
                    else if (string.Compare("UsrMode=", 0, line, 0, 8) == 0)
                    {
                        Obj->USER_MODE = sbyte.Parse(line.Substring(8));
                    }
                    else if (string.Compare("CH=", 0, line, 0, 3) == 0)
                    {
                        Obj->CH = sbyte.Parse(line.Substring(3));
                    }
                    else if (string.Compare("Mode=", 0, line, 0, 5) == 0)
                    {
                        Obj->KEY_AB = sbyte.Parse(line.Substring(5));
                    }
                    else if (string.Compare("LockLed=", 0, line, 0, 8) == 0)
                    {
                        byte ledFlag;
                        // Any nonzero value becomes 1, so "LockLed=5" stores 1.
                        ledFlag = (byte)((sbyte.Parse(line.Substring(8)) == 0) ? 0 : 1);
                        Obj->LOCK_LED = ledFlag;
                    }
                    else if (string.Compare("BuzLevel=", 0, line, 0, 9) == 0)
                    {
                        Obj->BUZ_LEVEL = sbyte.Parse(line.Substring(9));
                    }
                    else if (string.Compare("TagAccepted=", 0, line, 0, 12) == 0)
                    {
                        // The stored value is one more than the file value: "TagAccepted=0" stores
                        // 1. A file value of 127 overflows the sbyte on the cast.
                        Obj->TAG_ACCEPTED = (sbyte)((sbyte.Parse(line.Substring(12)) + 1));
                    }
                }
                else if (state == 1)
                {
                    if (string.Compare("Lock=", 0, line, 0, 5) == 0)
                    {
                        Obj->LOCK_TIME = sbyte.Parse(line.Substring(5));
                    }
                    else if (string.Compare("UnLock=", 0, line, 0, 7) == 0)
                    {
                        Obj->UNLOCK_TIME = sbyte.Parse(line.Substring(7));
                    }
                    else if (string.Compare("OutComm=", 0, line, 0, 8) == 0)
                    {
                        Obj->OUT_COMM_TIME = sbyte.Parse(line.Substring(8));
                    }
                    else if (string.Compare("WaitTag=", 0, line, 0, 8) == 0)
                    {
                        Obj->WAIT_TAG_TIME = sbyte.Parse(line.Substring(8));
                    }
                    else if (string.Compare("LockAB=", 0, line, 0, 7) == 0)
                    {
                        Obj->LOCK_AB_TIME = sbyte.Parse(line.Substring(7));
                    }
                    else if (string.Compare("Inspect=", 0, line, 0, 8) == 0)
                    {
                        Obj->INSPECT_TIME = sbyte.Parse(line.Substring(8));
                    }
                    else if (string.Compare("OffsUnlock=", 0, line, 0, 11) == 0)
                    {
                        Obj->OFFS_UNLOCK = sbyte.Parse(line.Substring(11));
                    }
                }
                else if (state == 2)
                {
                    if (string.Compare("Version=", 0, line, 0, 8) == 0)
                    {
                        string verString;
                        uint cont;
                        // Copies the version text character by character into the caller's buffer,
                        // truncating each char to sbyte. The buffer needs room for the text length
                        // plus one terminating zero byte.
                        verString = line.Substring(8);
                        *(verFWArray + verString.Length) = (sbyte)('\0');
                        cont = 0;
                        if (cont < verString.Length)
                        {
                            do
                            {
                                *(verFWArray + cont) = (sbyte)verString[(int)cont];
                                cont++;
                            }
                            while (cont < verString.Length);
                        }
                    }
                    else if (string.Compare("Identificador=", 0, line, 0, 14) == 0)
                    {
                        // A bare "Identificador=" with no digits stores 0 instead of throwing.
                        if (line.Length > 14)
                        {
                            *(idProd) = int.Parse(line.Substring(14));
                        }
                        else
                        {
                            *(idProd) = 0;
                        }
                    }
                }
                else if (state == 3)
                {
                    if (string.Compare("Hour=", 0, line, 0, 5) == 0)
                    {
                        // These values are parsed as sbyte, so numbers above 127 throw. A negative
                        // value wraps when cast to byte, for example "-1" becomes 255.
                        Obj->hour = (byte)sbyte.Parse(line.Substring(5));
                    }
                    else if (string.Compare("Minute=", 0, line, 0, 7) == 0)
                    {
                        Obj->minutes = (byte)sbyte.Parse(line.Substring(7));
                    }
                    else if (string.Compare("Time=", 0, line, 0, 5) == 0)
                    {
                        Obj->time = (byte)sbyte.Parse(line.Substring(5));
                    }
                    else if (string.Compare("Day=", 0, line, 0, 4) == 0)
                    {
                        byte tmp;
                        // Stores the file value plus one, except that 8 becomes 9 and then 0. So
                        // "Day=0" stores 1 and "Day=8" stores 0. The byte cast also wraps 255 + 1
                        // to 0.
                        tmp = (byte)((ushort.Parse(line.Substring(4)) + 1));
                        Obj->day = (sbyte)((tmp == 9) ? 0 : tmp);
                    }
                    else if (string.Compare("Mode=", 0, line, 0, 5) == 0)
                    {
                        // Any nonzero mode is stored as 1.
                        Obj->mode = (byte)((sbyte.Parse(line.Substring(5)) == 0) ? 0 : 1);
                    }
                    else if (string.Compare("Type=", 0, line, 0, 5) == 0)
                    {
                        Obj->type = (byte)sbyte.Parse(line.Substring(5));
                    }
                    else if (string.Compare("TimeH=", 0, line, 0, 6) == 0)
                    {
                        Obj->timeH = (sbyte)uint.Parse(line.Substring(6));
                    }
                }
                else if (state == 4)
                {
                    if (string.Compare("IDOF=", 0, line, 0, 5) == 0)
                    {
                        Obj->IDOF = (int)uint.Parse(line.Substring(5));
                    }
                }
                // Reading the next line at the end of the loop body means the loop ends after the
                // last line, when ReadLine returns null.
                line = sr.ReadLine();
            }
            while (line != null);
        }
        *(int*)((sbyte*)Obj + 434) = 0;
        sr.Close();
        // The value returned is the NCLOCK field after any LockNumber line has been applied.
        // Without such a line, it is whatever value Obj already held.
        return (Convert.ToInt16(Obj->NCLOCK));
    }
}
