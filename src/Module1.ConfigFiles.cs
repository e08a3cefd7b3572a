/*
 * Reads and writes a sectioned key=value text configuration for a lock device, and decodes hex map
 * files into a sector buffer. LoadConfigFile walks a file line by line. It switches among the
 * [Cfg], [Time], [Test], [Open] and [BBDD] sections and parses known keys into a Tr_Parameters
 * struct, plus caller buffers for the firmware version text and the product id. The three save
 * methods each ask the user for a path and write the same section layout from a Mifare1 or
 * Tr_Parameters struct, differing only in which keys they include. Their encodings of TagAccepted,
 * Day and TimeH are the inverses of the loader's, so those values round-trip. LoadMapFile lets the
 * user pick a file and decodes 32-character hex lines into 16-byte rows, while CanOpenFile and
 * ModelDeviceId are small standalone helpers.
 */
using System;
using System.Windows.Forms;
using System.IO;

partial class Module1 {
    // obtiene configuracion de archivo
    internal static unsafe int LoadConfigFile(Belvidor.UTILITIY* utility, string filename, Tr_Parameters* Obj, int* idProd, int* vFirmProd, sbyte* verFWArray)
    {
        // Parses the file in one pass, with section as the current state. Lines before any header
        // count as [Cfg], a header line switches the state, and every other line is matched only
        // against the keys of the current section. That is why the same key text (Mode=, IDOF=)
        // can set different fields in different sections. Unknown keys are ignored, and fields
        // whose keys are absent keep the values already in Obj. Parse errors (FormatException,
        // OverflowException) are not caught and reach the caller.
        unchecked {
            string sr;
            string version;
            int section;
            uint i;
            section = 0;
                using StreamReader reader = new StreamReader(new FileStream(filename, FileMode.Open, FileAccess.Read));
                sr = reader.ReadLine();
                // The loop ends when ReadLine returns null at end of file; blank lines match
                // nothing and are skipped.
                while (sr != null) {
                    // String.Compare over the first n characters is a case-sensitive,
                    // culture-aware prefix test, so a header or key must start the line exactly,
                    // and a line shorter than the prefix never matches. Headers are tested before
                    // keys, so they are recognised from any section.
                    if (String.Compare("[Cfg]", 0, sr, 0, 5) == 0) {
                        section = 0;
                    } else if (String.Compare("[Time]", 0, sr, 0, 6) == 0) {
                        section = 1;
                        // Resetting OFFS_UNLOCK on entering [Time] makes a file whose [Time]
                        // section lacks OffsUnlock= (as SaveParamsConfigFile and
                        // SaveBasicConfigFile write) load it as 0 rather than keep the earlier
                        // value.
                        Obj->OFFS_UNLOCK = 0;
                    } else if (String.Compare("[Test]", 0, sr, 0, 6) == 0) {
                        section = 2;
                    } else if (String.Compare("[Open]", 0, sr, 0, 6) == 0) {
                        section = 3;
                    } else if (String.Compare("[BBDD]", 0, sr, 0, 6) == 0) {
                        section = 4;
                    } else if (section == 0) { 
                        if (String.Compare("ID=", 0, sr, 0, 3) == 0) {
                            // sbyte.Parse accepts -128 to 127 and throws outside that range; the
                            // same limit holds for every sbyte key below.
                            Obj->KEY_A = sbyte.Parse(sr.Substring(3));
                        } else if (String.Compare("IDOF=", 0, sr, 0, 5) == 0) {			
                            // Parsed as uint, so a negative value throws, and values above
                            // int.MaxValue wrap in the unchecked cast. IDOF is read again in
                            // [BBDD], which the save methods write last, so that later value is
                            // the one kept.
                            Obj->IDOF = (int) uint.Parse(sr.Substring(5));
                                                        
                        } else if (String.Compare("LockNumber=", 0, sr, 0, 11) == 0) {			
                            // The unchecked cast keeps only the low 16 bits, so LockNumber=40000
                            // stores -25536. NCLOCK is also what the method returns.
                            Obj->NCLOCK = (short) uint.Parse(sr.Substring(11));
                        } else if (String.Compare("MngMode=", 0, sr, 0, 8) == 0) {
                            Obj->MANAGE_MODE = sbyte.Parse(sr.Substring(8));
                        } else if (String.Compare("MstMode=", 0, sr, 0, 8) == 0) {
                            Obj->MASTER_MODE = sbyte.Parse(sr.Substring(8));
                        } else if (String.Compare("UsrMode=", 0, sr, 0, 8) == 0) {
                            Obj->USER_MODE = sbyte.Parse(sr.Substring(8));
                        } else if (String.Compare("CH=", 0, sr, 0, 3) == 0) {
                            Obj->CH = sbyte.Parse(sr.Substring(3));
                        } else if (String.Compare("Mode=", 0, sr, 0, 5) == 0) {
                            // In [Cfg], Mode= sets KEY_AB with its raw parsed value; in [Open] the
                            // same key sets mode. The save methods write either one back as 0 or
                            // 1, so a file value of 5 loads as 5 but is saved as 1.
                            Obj->KEY_AB = sbyte.Parse(sr.Substring(5));                        
                            
                        } else if (String.Compare("LockLed=", 0, sr, 0, 8) == 0) {
                            byte led;
                            // Any nonzero value normalises to 1.
                            if (sbyte.Parse(sr.Substring(8)) == 0)
                            led = 0;
                            else
                            led = 1;
                            Obj->LOCK_LED = led;                            
                            
                        } else if (String.Compare("BuzLevel=", 0, sr, 0, 9) == 0) {
                            Obj->BUZ_LEVEL = sbyte.Parse(sr.Substring(9));
                            
                        } else if (String.Compare("TagAccepted=", 0, sr, 0, 12) == 0) {
                            // Stored one above the file value (TagAccepted=0 stores 1); the save
                            // methods subtract 1 when writing.
                            Obj->TAG_ACCEPTED = (sbyte) (sbyte.Parse(sr.Substring(12)) + 1);
                        }
                    } else if (section == 1) {
                        if (String.Compare("Lock=", 0, sr, 0, 5) == 0) {
                            Obj->LOCK_TIME = sbyte.Parse(sr.Substring(5));
                            
                        } else if (String.Compare("UnLock=", 0, sr, 0, 7) == 0) {
                            Obj->UNLOCK_TIME = sbyte.Parse(sr.Substring(7));
                            
                        } else if (String.Compare("OutComm=", 0, sr, 0, 8) == 0) {
                            Obj->OUT_COMM_TIME = sbyte.Parse(sr.Substring(8));                                            
                            
                        } else if (String.Compare("WaitTag=", 0, sr, 0, 8) == 0) {
                            Obj->WAIT_TAG_TIME = sbyte.Parse(sr.Substring(8));
                            
                        } else if (String.Compare("LockAB=", 0, sr, 0, 7) == 0) {
                            Obj->LOCK_AB_TIME = sbyte.Parse(sr.Substring(7));
                            
                        } else if (String.Compare("Inspect=", 0, sr, 0, 8) == 0) {
                            Obj->INSPECT_TIME = sbyte.Parse(sr.Substring(8));
                        } 
                        
                        // OffsUnlock= is tested apart from the chain above, but its prefix matches
                        // none of those keys, so each line still sets at most one field.
                        if (String.Compare("OffsUnlock=", 0, sr, 0, 11) == 0) { //indica si va a funcionar el offs unlock
                            Obj->OFFS_UNLOCK = sbyte.Parse(sr.Substring(11)); 
                        }
                    
                    }else if (section == 2) {                        
                        if (String.Compare("Version=", 0, sr, 0, 8) == 0) {						
                            // Copies the text after Version= into verFWArray as a zero-terminated
                            // 8-bit string, so the caller's buffer must hold Length + 1 bytes.
                            // Each char keeps only its low 8 bits through the sbyte cast.
                            version = sr.Substring(8);
                            verFWArray[version.Length] = 0;
                            for (i = 0; i < (uint) version.Length; i++)
                                verFWArray[(int) i] = (sbyte) version[(int) i];
                        } else if (String.Compare("Identificador=", 0, sr, 0, 14) == 0) {
                            // An empty value after Identificador= yields 0 instead of a parse
                            // exception; a non-numeric value still throws.
                            if (sr.Length > 14)
                                *idProd = int.Parse(sr.Substring(14));
                            else
                                *idProd = 0;
                        }
                    } else if (section == 3) {
                        if (String.Compare("Hour=", 0, sr, 0, 5) == 0) {	
                            // Hour, Minute, Time and Type are parsed as sbyte, then reinterpreted
                            // as byte. File values must therefore lie between -128 and 127, and -1
                            // would be stored as 255.
                            Obj->hour = (byte) sbyte.Parse(sr.Substring(5));
                        } else if (String.Compare("Minute=", 0, sr, 0, 7) == 0) {
                            Obj->minutes = (byte) sbyte.Parse(sr.Substring(7));
                        } else if (String.Compare("Time=", 0, sr, 0, 5) == 0) {
                            Obj->time = (byte) sbyte.Parse(sr.Substring(5));
                        } else if (String.Compare("Day=", 0, sr, 0, 4) == 0) {
                            byte timeData;
                            // The file's day is shifted up by one, and a shifted 9 (Day=8) wraps
                            // to 0. So Day=0 stores 1 and Day=8 stores 0. The save methods reverse
                            // this by turning 0 back into 9 before subtracting 1.
                            timeData = (byte) (ushort.Parse(sr.Substring(4)) + 1);
                            if (timeData == 9)
                                Obj->day = 0;
                            else
                                Obj->day = (sbyte) timeData;
                        } else if (String.Compare("Mode=", 0, sr, 0, 5) == 0) {
                            // Any nonzero value becomes 1.
                            if (sbyte.Parse(sr.Substring(5)) == 0)
                                Obj->mode = 0;
                            else
                                Obj->mode = 1;
                        } else if (String.Compare("Type=", 0, sr, 0, 5) == 0) {
                            Obj->type = (byte) sbyte.Parse(sr.Substring(5));
                        } else if (String.Compare("TimeH=", 0, sr, 0, 6) == 0) {
                            // Parsed as uint, then cut to the low 8 bits: TimeH=200 stores -56,
                            // which the save methods write back as 200 through a byte cast.
                            Obj->timeH = (sbyte) uint.Parse(sr.Substring(6));
                        } 
                    } else if (section == 4) {
                        // Overwrites any IDOF read earlier in [Cfg].
                        if (String.Compare("IDOF=", 0, sr, 0, 5) == 0) 
                        {			
                            Obj->IDOF = (int) uint.Parse(sr.Substring(5));                            
                        } 
                    }
                    sr = reader.ReadLine();
                }
                
	        // EVENT_FLASH is cleared on each load that reaches the end of the file, whatever the
	        // file contains.
	        Obj->EVENT_FLASH = 0;

                reader.Close();
                // Returns NCLOCK widened to int. If the file has no LockNumber=, the value already
                // in Obj is returned.
                return Convert.ToInt16(Obj->NCLOCK);
            }
    }

    /// <summary>
    /// Maps an id to a byte: 0x50 gives 0, 0x53 gives 0xc, and any other id also gives 0, so a
    /// result of 0 alone does not tell 0x50 from another id.
    /// </summary>
    internal static unsafe byte ModelDeviceId (Belvidor.UTILITIY* utility, sbyte id)
    {
        unchecked { 
            byte _ret;			
            _ret = 0;
            if (id == 0x50)
                _ret = 0;
            else if (id == 0x53)
                _ret = 0xc;

            return _ret;
        }
    }

    /// <summary>
    /// The attribute marshals the result as a one-byte boolean for unmanaged callers. The method
    /// opens the file for reading and closes it at once. Any exception, such as a missing file, a
    /// bad path or denied access, becomes false instead of propagating.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
    // check whether the file can be opened
    internal static unsafe bool CanOpenFile (Belvidor.UTILITIY* utility, string filename)
    {
        unchecked { 
            try {
                FileStream fsTest = new FileStream (filename, FileMode.Open, FileAccess.Read);
                fsTest.Close ();
            } catch (Exception) {
                return false;
            }
            return true;
        }
    }

    // read map file
    internal static unsafe int LoadMapFile (Belvidor.UTILITIY* utility, Sectors* sectors)
    {
        // Shows an open dialog that starts in the application folder. If the user cancels, it
        // returns -1 and leaves sectors untouched. On OK it resets count, then decodes lines until
        // end of file or the first line shorter than 32 characters. Each line fills the next 16
        // bytes of sectors->bytes, characters past the 32nd are ignored, and the method returns 1.
        unchecked { 
            uint i;
            OpenFileDialog openKey = new OpenFileDialog ();

            // RestoreDirectory puts the process's current directory back after the dialog closes.
            openKey.InitialDirectory = Application.StartupPath;
            openKey.Filter = "MAP files (*.MAP)|*.MAP|All files (*.*)|*.*";
            openKey.FilterIndex = 0;
            openKey.RestoreDirectory = true;
            if (openKey.ShowDialog () == DialogResult.OK) {

                using StreamReader reader = new StreamReader(new FileStream(openKey.FileName, FileMode.Open, FileAccess.Read));

                sectors->count = 0;

                string sr = reader.ReadLine();
                while (sr != null && sr.Length >= 32) {
			        i = 0;
			        do {
				        sbyte bytoA;
				        sbyte bytoB;

                        bytoA = (sbyte) sr[(int) i*2];													
                        bytoB = (sbyte) sr[(int) i*2+1];

				        // Characters above '9' (57) are shifted down by 7, so 'A' becomes 58,
				        // whose low nibble is 10. Only the low nibble of each character is kept,
				        // so lowercase letters decode the same way.
				        if(bytoA>57) bytoA -= 0x07;
				        if(bytoB>57) bytoB -= 0x07;
                        // The high nibble comes from bytoA shifted left 4, and the sbyte cast
                        // drops the extra bits. For the pair 3F, '3' is 0x33, giving 0x330; 'F'
                        // becomes 63, whose low nibble is 15; 0x33F keeps 0x3F. Row r, pair i
                        // lands at index r*16 + i.
                        sectors->bytes[sectors->count*16 + (int) i] = (sbyte) ((bytoB & 0x0F) | (bytoA << 0x04));
				        i++;
			        } while (i < 0x10);
			        sectors->count++;
                    sr = reader.ReadLine();
		        }
                reader.Close();
                return 1;
            } else
                return -1;
        }
    }
    // change and save config to file from mifare interface
    internal unsafe static void SaveConfigFile (Belvidor.UTILITIY* utility, Mifare1* Obj, string FirmV, string idProduct)
    {
        // Writes every key the loader reads, taken from a Mifare1 struct, to a path the user
        // picks. Cancelling the dialog writes nothing and returns. A success message is shown only
        // after the writer has been closed.
        unchecked { 
            string value;
            sbyte timeData;
            SaveFileDialog saveConfiguration = new SaveFileDialog ();

            saveConfiguration.Filter = "MCFG files (*.MCFG)|*.MCFG|All files (*.*)|*.*";
            saveConfiguration.FilterIndex = 0;
            saveConfiguration.RestoreDirectory = true;
            if (saveConfiguration.ShowDialog () == DialogResult.OK) {
                // Opening with append set to false overwrites any existing file. Each line is
                // ended by an explicitly written single line-feed character.
                StreamWriter sw = new StreamWriter (saveConfiguration.FileName, false);
                
                sw.Write ("[Cfg]");
                sw.Write ("\n");
                
                // Keys follow the loader's section layout. IDCustomer=0 and Type=MIFARE are fixed
                // values, and the loader skips both keys inside [Cfg].
                value = "ID=" + Obj->KEY_A.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "IDCustomer=0";
                sw.Write (value);
                sw.Write ("\n");
                
                value = "IDOF=" + Obj->IDOF.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "LockNumber=" + Obj->NCLOCK.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "MngMode=" + Obj->MANAGE_MODE.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "MstMode=" + Obj->MASTER_MODE.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "UsrMode=" + Obj->USER_MODE.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "Type=" + "MIFARE";
                sw.Write (value);
                sw.Write ("\n");
                
                value = "CH=" + Obj->CH.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                // Subtracting 1 undoes the loader's +1, so a stored 1 writes TagAccepted=0.
                value = "TagAccepted=" + (Obj->TAG_ACCEPTED - 1).ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                // KEY_AB and LOCK_LED are written as 0 or 1 whatever nonzero value they hold.
                if (Obj->KEY_AB != 0) {
                    value = "Mode=" + "1";
                    sw.Write (value);
                    sw.Write ("\n");
                } else {
                    value = "Mode=" + "0";
                    sw.Write (value);
                    sw.Write ("\n");
                }
                
                if (Obj->LOCK_LED != 0) {
                    value = "LockLed=" + "1";
                    sw.Write (value);
                    sw.Write ("\n");
                } else {
                    value = "LockLed=" + "0";
                    sw.Write (value);
                    sw.Write ("\n");
                }
                
                value = "BuzLevel=" + Obj->BUZ_LEVEL.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                sw.Write ("[Time]");
                sw.Write ("\n");
                
                value = "Lock=" + Obj->LOCK_TIME.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "UnLock=" + Obj->UNLOCK_TIME.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "OutComm=" + Obj->OUT_COMM_TIME.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "WaitTag=" + Obj->WAIT_TAG_TIME.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "LockAB=" + Obj->LOCK_AB_TIME.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "Inspect=" + Obj->INSPECT_TIME.ToString ();
                sw.Write (value);
                sw.Write ("\n");

                 // Of the three save methods, only this one writes OffsUnlock=; files from the
                 // other two load it as 0.
                 value = "OffsUnlock=" + Obj->OFFS_UNLOCK.ToString ();
                sw.Write (value);
                sw.Write ("\n");

                sw.Write ("[Test]");
                sw.Write ("\n");
                
                value = "Version=" + FirmV;
                sw.Write (value);
                sw.Write ("\n");
                
                // idProduct is written as given. The loader turns an empty value into 0 and throws
                // on a non-numeric one.
                value = "Identificador=" + idProduct;
                sw.Write (value);
                sw.Write ("\n");
                
                sw.Write ("[Open]");
                sw.Write ("\n");
                
                value = "Hour=" + (Obj->hour).ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "Minute=" + (Obj->minutes).ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "Time=" + (Obj->time).ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                // A day of 0 is set to 9 in Obj itself before writing, so saving changes the
                // struct. 9 minus 1 writes Day=8, which the loader maps back to 0; a day of 1
                // writes Day=0.
                if (Obj->day == 0) {
                    Obj->day = 9;
                }
                timeData = (sbyte) ((byte) Obj->day - 1);
                value = "Day=" + timeData.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                if (Obj->mode != 0) {
                    value = "Mode=" + "1";
                    sw.Write (value);
                    sw.Write ("\n");
                } else {
                    value = "Mode=" + "0";
                    sw.Write (value);
                    sw.Write ("\n");
                }
                
                value = "Type=" + Obj->type.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                // The byte cast writes the unsigned form, so a stored -56 writes TimeH=200.
                value = "TimeH=" + ((byte) Obj->timeH).ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                sw.Write ("[BBDD]");
                sw.Write ("\n");
                
                // IDOF appears both here and in [Cfg]; the loader keeps this later copy.
                value = "IDOF=" + Obj->IDOF.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                sw.Close ();
                MessageBox.Show (LanguageManager.GetText("mess_CreatedConfigurationFile"), "SUCCESS");
            } else {
                return;
            }
        }
    }

    internal unsafe static void SaveBasicConfigFile (Belvidor.UTILITIY* utility, Mifare1* Obj, string FirmV)
    {
        // Uses the same dialog flow and layout as SaveConfigFile but writes fewer keys. It omits
        // MngMode, MstMode, UsrMode and TagAccepted from [Cfg], writes only WaitTag, LockAB and
        // Inspect in [Time], and leaves Identificador out of [Test]. Loading such a file leaves
        // those fields as they were in the target, except OFFS_UNLOCK, which the [Time] header
        // resets to 0.
        unchecked { 
                string value;
                sbyte timeData;

                SaveFileDialog saveConfiguration = new SaveFileDialog ();
                saveConfiguration.Filter = "MCFG files (*.MCFG)|*.MCFG|All files (*.*)|*.*";
                saveConfiguration.FilterIndex = 0;
                saveConfiguration.RestoreDirectory = true;
                if (saveConfiguration.ShowDialog () == DialogResult.OK) {
                    StreamWriter sw = new StreamWriter (saveConfiguration.FileName, false);

                    sw.Write ("[Cfg]");
                    sw.Write ("\n");
                    
                    value = "ID=" + Obj->KEY_A.ToString ();
                    sw.Write (value);
                    sw.Write ("\n");
                    
                    value = "IDCustomer=0";
                    sw.Write (value);
                    sw.Write ("\n");

                    value = "IDOF=" + Obj->IDOF.ToString ();
                    sw.Write (value);
                    sw.Write ("\n");
                    
                    value = "LockNumber=" + Obj->NCLOCK.ToString ();
                    sw.Write (value);
                    sw.Write ("\n");

                    // Type=MIFARE is fixed text and is ignored by the loader in [Cfg].
                    value = "Type=" + "MIFARE";
                    sw.Write (value);
                    sw.Write ("\n");

                    value = "CH=" + Obj->CH.ToString ();
                    sw.Write (value);
                    sw.Write ("\n");

                    // KEY_AB and LOCK_LED are reduced to 0 or 1 when written.
                    if (Obj->KEY_AB != 0) {
                        value = "Mode=" + "1";
                        sw.Write (value);
                        sw.Write ("\n");
                    } else {
                        value = "Mode=" + "0";
                        sw.Write (value);
                        sw.Write ("\n");
                    }

                    if (Obj->LOCK_LED != 0) {
                        value = "LockLed=" + "1";
                        sw.Write (value);
                        sw.Write ("\n");
                    } else {
                        value = "LockLed=" + "0";
                        sw.Write (value);
                        sw.Write ("\n");
                    }

                    value = "BuzLevel=" + Obj->BUZ_LEVEL.ToString ();
                    sw.Write (value);
                    sw.Write ("\n");

                    sw.Write ("[Time]");
                    sw.Write ("\n");

                    value = "WaitTag=" + Obj->WAIT_TAG_TIME.ToString ();
                    sw.Write (value);
                    sw.Write ("\n");

                    value = "LockAB=" + Obj->LOCK_AB_TIME.ToString ();
                    sw.Write (value);
                    sw.Write ("\n");

                    value = "Inspect=" + Obj->INSPECT_TIME.ToString ();
                    sw.Write (value);
                    sw.Write ("\n");

                    sw.Write ("[Test]");
                    sw.Write ("\n");
                    
                    value = "Version=" + FirmV;
                    sw.Write (value);
                    sw.Write ("\n");

                    sw.Write ("[Open]");
                    sw.Write ("\n");

                    value = "Hour=" + (Obj->hour).ToString ();
                    sw.Write (value);
                    sw.Write ("\n");

                    value = "Minute=" + (Obj->minutes).ToString ();
                    sw.Write (value);
                    sw.Write ("\n");

                    value = "Time=" + (Obj->time).ToString ();
                    sw.Write (value);
                    sw.Write ("\n");

                    // Same day handling as in SaveConfigFile, including changing a day of 0 to 9
                    // in Obj.
                    if (Obj->day == 0) {
                        Obj->day = 9;
                    }
                    timeData = (sbyte) ((byte) Obj->day - 1);
                    value = "Day=" + timeData.ToString ();
                    sw.Write (value);
                    sw.Write ("\n");

                    if (Obj->mode != 0) {
                        value = "Mode=" + "1";
                        sw.Write (value);
                        sw.Write ("\n");
                    } else {
                        value = "Mode=" + "0";
                        sw.Write (value);
                        sw.Write ("\n");
                    }

                    value = "Type=" + Obj->type.ToString ();
                    sw.Write (value);
                    sw.Write ("\n");

                    // The byte cast restores values above 127 that the loader stored as negative.
                    value = "TimeH=" + ((byte) Obj->timeH).ToString ();
                    sw.Write (value);
                    sw.Write ("\n");

                    sw.Write ("[BBDD]");
                    sw.Write ("\n");

                    value = "IDOF=" + Obj->IDOF.ToString ();
                    sw.Write (value);
                    sw.Write ("\n");

                    sw.Close ();
                    MessageBox.Show (LanguageManager.GetText("mess_CreatedConfigurationFile"), "SUCCESS");
                } else {
                    return;
                }
        }
    }
    // save file from module 
    internal unsafe static void SaveParamsConfigFile (Belvidor.UTILITIY* utility, Tr_Parameters* Obj, string FirmV)
    {
        // Writes from a Tr_Parameters struct, the type LoadConfigFile fills, so a loaded
        // configuration can be saved again. Its keys match SaveConfigFile, except that OffsUnlock=
        // is not written and Identificador= is always 0.
        unchecked { 
            string value;
            sbyte timeData;
            SaveFileDialog saveConfiguration = new SaveFileDialog ();
            saveConfiguration.Filter = "MCFG files (*.MCFG)|*.MCFG|All files (*.*)|*.*";
            saveConfiguration.FilterIndex = 0;
            saveConfiguration.RestoreDirectory = true;
            if (saveConfiguration.ShowDialog () == DialogResult.OK) {
                StreamWriter sw = new StreamWriter (saveConfiguration.FileName, false);
                
                sw.Write ("[Cfg]");
                sw.Write ("\n");
                
                value = "ID=" + Obj->KEY_A.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "IDCustomer=0";
                sw.Write (value);
                sw.Write ("\n");
                
                value = "IDOF=" + Obj->IDOF.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "LockNumber=" + Obj->NCLOCK.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "MngMode=" + Obj->MANAGE_MODE.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "MstMode=" + Obj->MASTER_MODE.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "UsrMode=" + Obj->USER_MODE.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "Type=" + "MIFARE";
                sw.Write (value);
                sw.Write ("\n");
                
                value = "CH=" + Obj->CH.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                // Inverse of the loader's +1 for TagAccepted.
                value = "TagAccepted=" + (Obj->TAG_ACCEPTED - 1).ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                if (Obj->KEY_AB != 0) {
                    value = "Mode=" + "1";
                    sw.Write (value);
                    sw.Write ("\n");
                } else {
                    value = "Mode=" + "0";
                    sw.Write (value);
                    sw.Write ("\n");
                }
                
                if (Obj->LOCK_LED != 0) {
                    value = "LockLed=" + "1";
                    sw.Write (value);
                    sw.Write ("\n");
                } else {
                    value = "LockLed=" + "0";
                    sw.Write (value);
                    sw.Write ("\n");
                }
                
                value = "BuzLevel=" + Obj->BUZ_LEVEL.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                sw.Write ("[Time]");
                sw.Write ("\n");
                
                value = "Lock=" + Obj->LOCK_TIME.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "UnLock=" + Obj->UNLOCK_TIME.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "OutComm=" + Obj->OUT_COMM_TIME.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "WaitTag=" + Obj->WAIT_TAG_TIME.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "LockAB=" + Obj->LOCK_AB_TIME.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "Inspect=" + Obj->INSPECT_TIME.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                sw.Write ("[Test]");
                sw.Write ("\n");
                
                value = "Version=" + FirmV;
                sw.Write (value);
                sw.Write ("\n");
                
                // A fixed 0, which loads back as a product id of 0.
                value = "Identificador=" + "0";
                sw.Write (value);
                sw.Write ("\n");
                
                sw.Write ("[Open]");
                sw.Write ("\n");
                
                value = "Hour=" + (Obj->hour).ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "Minute=" + (Obj->minutes).ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                value = "Time=" + (Obj->time).ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                // As in the other save methods, a day of 0 becomes 9 in Obj and is written as
                // Day=8.
                if (Obj->day == 0) {
                    Obj->day = 9;
                }
                timeData = (sbyte) ((byte) Obj->day - 1);
                value = "Day=" + timeData.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                if (Obj->mode != 0) {
                    value = "Mode=" + "1";
                    sw.Write (value);
                    sw.Write ("\n");
                } else {
                    value = "Mode=" + "0";
                    sw.Write (value);
                    sw.Write ("\n");
                }
                
                value = "Type=" + Obj->type.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                // The byte cast restores values above 127 that the loader stored as negative.
                value = "TimeH=" + ((byte) Obj->timeH).ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                sw.Write ("[BBDD]");
                sw.Write ("\n");
                
                value = "IDOF=" + Obj->IDOF.ToString ();
                sw.Write (value);
                sw.Write ("\n");
                
                sw.Close ();
                MessageBox.Show (LanguageManager.GetText("mess_CreatedConfigurationFile"), "SUCCESS");
            } else {
                return;
            }
            
        }
    }

}
