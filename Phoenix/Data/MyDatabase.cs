/*
 * Holds the device configuration in memory, along with the rules for editing it. The constructor
 * creates the parameter set and the three code tables, and the path helpers place every folder
 * under a Files directory beside the running assembly. The Defaults_ methods write factory values
 * into the Params arrays. Defaults_IngressiUscite has to run before Defaults_CodiceEventi and
 * Defaults_MessaggiUtente, because those two read the input role lines it assigns. The Remap
 * methods move one input or output role to a 1-based line and refuse a line that another role
 * already holds; the converters map event codes between text and ushort values.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;
using Phoenix.IOMsg;

namespace Phoenix.Data
{
    public class MyDatabase
    {

        /// <summary>
        /// These are the folder names that the Path methods join; each one sits under Path_Files.
        /// </summary>
        public const string Path_Files = "Files";
        public const string Path_Sistema = "Inpostazioni";
        public const string Path_FileCfg = "Configurazioni";
        public const string Path_FileMp3 = "Msg Vocali";
        public const string Path_FileLog = "Log Eventi";
        public const string Path_FileUpl = "Firmware";
        public const string Path_Factory = "Produzione";


        public MyParams Params { get; set; }
        public MyAdmCid AdmCid { get; set; }
        public MySiaDcs SiaDcs { get; set; }
        public MyMccMnc MccMnc { get; set; }
        public string AccessPin { get; set; }
        public Access AccessLevel { get; set; }
        public string SN { get; set; }
        public string FW { get; set; }

        //Database
        public MyDatabase()
        {
            Params = new MyParams();
            AdmCid = new MyAdmCid();
            SiaDcs = new MySiaDcs();
            MccMnc = new MyMccMnc();

            PathFileMp3();

   
            AccessLevel = Access.L0_Nessuno;
            AccessPin = "";
        }

        /// <summary>
        /// Restituice path cartella "Sistema"
        /// </summary>
        /// <returns></returns>
        public string PathSistema()
        {
            // The base is the folder that holds the executing assembly, so the paths follow the
            // install location; the folder is only named here, never created.
            string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), Path_Files);
            path = Path.Combine(path, Path_Sistema);
            return path;
        }
        /// <summary>
        /// Restituice path cartella "Configurazioni"
        /// </summary>
        /// <returns></returns>
        public string PathFileCfg()
        {
            // This uses the same base as PathSistema; the Path methods differ only in the
            // subfolder name.
            string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), Path_Files);
            path = Path.Combine(path, Path_FileCfg);
            return path;
        }
        public string PathFileMp3()
        {
            string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), Path_Files);
            path = Path.Combine(path, Path_FileMp3);
            return path;
        }
        public string PathFileLog()
        {
            string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), Path_Files);
            path = Path.Combine(path, Path_FileLog);
            return path;
        }

        /// <summary>
        /// Restituice path cartella "Upload"
        /// </summary>
        /// <returns></returns>
        public string PathFileUpl()
        {
            string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), Path_Files);
            path = Path.Combine(path, Path_FileUpl);
            return path;
        }

        /// <summary>
        /// Restituice path cartella "Factory"
        /// </summary>
        /// <returns></returns>
        public string PathFactory()
        {
            string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), Path_Files);
            path = Path.Combine(path, Path_Factory);
            return path;
        }


        /// <summary>
        /// Restituice path al file "SiaDcs.xml" 
        /// </summary>
        /// <returns></returns>
        public string FileSiaDcs()
        {
            // The three table files share the Sistema folder and differ only in file name.
            return Path.Combine(PathSistema(), "SiaDcs.xml");
        }

         /// <summary>
        /// Restituice path al file "AdmCid.xml" 
        /// </summary>
        /// <returns></returns>
        public string FileAdmCid()
        {
            return Path.Combine(PathSistema(), "AdmCid.xml");
        }
         /// <summary>
        /// Restituice path al file "MccMnc.xml" 
        /// </summary>
        /// <returns></returns>
        public string FileMccMnc()
        {
            return Path.Combine(PathSistema(), "MccMnc.xml");
        }


        public bool Defaults()
        {
            return true;
        }
        /// <summary>
        /// e is the event index into f502, f503 and f504. The three-digit code and the two
        /// two-letter codes are each copied into that event's buffer by Params.StringToBytes.
        /// </summary>
        public void SetCodiciEvento(int e, string ccid, string dcsi, string dcsr)
        {
            Params.StringToBytes(ccid, Params.f502_ECCid[e]);
            Params.StringToBytes(dcsi, Params.f503_EDcsI[e]);
            Params.StringToBytes(dcsr, Params.f504_EDcsR[e]);
        }
        public void Defaults_CodiceEventi()
        {
            //a default associo un SIA diverso ad ogni ingresso
            int e;
            // Entries 0 to 31 are the inputs. A role field holds a 1-based line, and 0 means
            // unassigned, so i + 1 never matches an empty role; the first matching branch wins.
            // With the factory roles (alarm 1, fault 2), entry 0 gets 110/FA/FH, entry 1 gets
            // 373/FT/FJ, and entries 2 to 31 get 130/BA/BR. A line that holds the checksum or
            // maintenance role also falls to the last branch.
            for (int i = 0; i < 32; i++)
            {
                if (Params.f411_IAlarm[0] == (i + 1))
                {
                    SetCodiciEvento(i, "110", "FA", "FH");
                }
                else if (Params.f412_IFault[0] == (i + 1))
                {
                    SetCodiciEvento(i, "373", "FT", "FJ");
                }
                else if (Params.f413_IBypass[0] == (i + 1))
                {
                    SetCodiciEvento(i, "571", "FB", "FU");
                }
                else if (Params.f410_ITamper[0] == (i + 1))
                {
                    SetCodiciEvento(i, "137", "TA", "TR");
                }
                else if (Params.f410_ISabotaggio[0] == (i + 1))
                {
                    SetCodiciEvento(i, "370", "TA", "TR");
                }
                else
                {
                    SetCodiciEvento(i, "130", "BA", "BR");
                }
            }
            //  00-31   Stato Ingressi Fisici e Virtuali
            //  32      Tamper Apparato
            //  33      Sabotaggio Ingressi Bilanciati
            //  34      Avvio di Sistema
            //  35      Test Periodico
            //  36      Problemi Alimentazione
            //  37      Caduta LAN
            //  38      Caduta GPRS
            //  39      Errore di Checksum
            //  40      Programmazione Cambiata
            //  41      Manutenzione Apparato
            //  42-63   Impostabili

            e = (int)EEvento.Manomissione; SetCodiciEvento(e, "137", "TA", "TR"); //- Manomissione Apparato
            // Each system event gets a fixed triple after the input loop, so if an EEvento value
            // falls below 32 these values replace the loop's. Tamper and sabotage share TA/TR and
            // differ only in the numeric code.
            e = (int)EEvento.Sabotaggio; SetCodiciEvento(e, "370", "TA", "TR"); //- Manomissione Bilanciati
            e = (int)EEvento.Riavvio; SetCodiciEvento(e, "305", "XA", "XR"); //- Reset (Riavvio di Sistema)
            e = (int)EEvento.TestPeriodico; SetCodiciEvento(e, "602", "RP", "RP"); //- Periodico Test
            e = (int)EEvento.ProblemiVIN; SetCodiciEvento(e, "301", "AT", "AR"); //- Alimentazione
            e = (int)EEvento.ProblemiLAN; SetCodiciEvento(e, "352", "YC", "YK"); //- Network
            e = (int)EEvento.ProblemiGSM; SetCodiciEvento(e, "351", "YC", "YK"); //- GSM / GPRS
            e = (int)EEvento.ProblemiCRC; SetCodiciEvento(e, "304", "YF", "YF"); //- Chk Checksum
            e = (int)EEvento.Riprogrammazione; SetCodiciEvento(e, "627", "YG", "YG"); //- Prog
            e = (int)EEvento.Manutenzione; SetCodiciEvento(e, "466", "TS", "TE"); //- Manut
        }
        public void Defaults_IngressiUscite()
        {
            //Ingressi
            for (int i = 0; i < MyConst.NUM_INGRESSI; i++)
            {
                // This is the baseline for all inputs; the next loop changes only the flag of the
                // first three and leaves their thresholds as set here.
                Params.f401_ITipo[i] = 1;
                Params.f402_IFlag[i] = 2;
                Params.f403_ITOn[i] = 1000;
                Params.f404_ITOff[i] = 1000;
                Params.f407_IAdcH[i] = 924;
                Params.f408_IAdcM[i] = 512;
                Params.f409_IAdcL[i] = 100;
            }

            //definisco quali ingressi sono di bilanciamento
            for (int i = 0; i < 3; i++)
            {
                // Type and timings repeat the baseline, so in effect only the flag changes, from 2
                // to 6, for inputs 1 to 3.
                Params.f401_ITipo[i] = 1;
                Params.f402_IFlag[i] = 6;
                Params.f403_ITOn[i] = 1000;
                Params.f404_ITOff[i] = 1000;
            }
            // Role fields take 1-based line numbers, and 0 means unassigned: alarm goes to input
            // 1, fault to input 2, and every other input role starts unassigned.
            Params.f411_IAlarm[0] = 1;
            Params.f412_IFault[0] = 2;
            Params.f413_IBypass[0] = 0;
            Params.f410_ITamper[0] = 0; 
            Params.f410_ISabotaggio[0] = 0; 
            Params.f410_IChecksum[0] = 0;
            Params.f512_IManutenzione[0] = 0;

            //Uscite
            for (int i = 0; i < MyConst.NUM_USCITE; i++)
            {
                Params.f421_OTipo[i] = 1;
                Params.f422_OFlag[i] = 0;
                Params.f423_OTOn[i] = 0;
            }
            //definisco quali uscite sono
            Params.f424_OAlarmAck[0] = 1;
            Params.f425_OTxFault[0] = 2;
            Params.f427_OSabotaggio[0] = 3;
            Params.f426_OHwFault[0] = 4; 
            // Outputs 1 to 4 hold alarm-ack, tx-fault, sabotage and hw-fault in that order. Index
            // 3 is output 4, the hw-fault line, so it gets flag 1 just as RemapU_HwFault gives its
            // line.
            Params.f422_OFlag[3] = 1;

            // The maintenance, alarm and fault output roles start unassigned.
            Params.f513_OManutenzione[0] = 0; 
            Params.f514_OAlarm[0] = 0; 
            Params.f515_OFault[0] = 0;
        }

        public void Defaults_EventiAzioni()
        {
            for (int i = 0; i < MyConst.NUM_EVENTI; i++)
            {
                // The value 7 sets the low three bits, one for each target named in the note; the
                // SMS and voice flags start cleared for all 64 entries.
                Params.f507_EFlagCEN[i] = 7;     //SIM1 - SIM2 - DACCOUNT
                Params.f505_EFlagSMS[i] = 0; 
                Params.f506_EFlagVOC[i] = 0; 
            }
        }

        public void Defaults_MessaggiUtente()
        {
            for (int i = 0; i < MyConst.NUM_EVENTI; i++)
            {
                string sn = "";
                if (i < MyConst.NUM_INGRESSI)
                { //principali
                    sn = (i + 1).ToString();
                }
                else
                { //virtuali
                    sn = (i + 1).ToString();
                }

                // Unlike Defaults_CodiceEventi, this loop covers all 64 entries. An entry whose
                // number holds no listed role gets its 1-based number as text, so entry 4 becomes
                // "5"; lines holding the checksum or maintenance role also get their number.
                if ((Params.f411_IAlarm[0] == i + 1))
                {
                    // Alarm, fault, bypass, tamper and sabotage take the first matching text, in
                    // that priority order.
                    Params.StringToBytes("Incendio", Params.f801_VOC[i]);
                }
                else if ((Params.f412_IFault[0] == i + 1))
                {
                    Params.StringToBytes("Impianto Guasto", Params.f801_VOC[i]);
                }
                else if ((Params.f413_IBypass[0] == i + 1))
                {
                    Params.StringToBytes("Impianto con Zone Escluse", Params.f801_VOC[i]);
                }
                else if ((Params.f410_ITamper[0] == i + 1))
                {
                    Params.StringToBytes("Manomissione Apparato", Params.f801_VOC[i]);
                }
                else if ((Params.f410_ISabotaggio[0] == i + 1))
                {
                    Params.StringToBytes("Sabotaggio Bilanciati", Params.f801_VOC[i]);
                }
                else
                {
                    Params.StringToBytes(sn + "", Params.f801_VOC[i]);
                }
            }

            //  In caso di manomissione comunicata 
            //  In caso di sabotaggio comunicato

            Params.StringToBytes("Manomissione Apparato", Params.f801_VOC[(int)EEvento.Manomissione]);
            // The fixed event texts overwrite the loop's results at their EEvento indices,
            // including the line above.
            Params.StringToBytes("Sabotaggio Bilanciati", Params.f801_VOC[(int)EEvento.Sabotaggio]);
            //  Al verificarsi di una situazione di test
            Params.StringToBytes("Test Periodico", Params.f801_VOC[(int)EEvento.TestPeriodico]);
            //  Al verificarsi di un malfunzionamento della rete IP 
            Params.StringToBytes("Problemi LAN", Params.f801_VOC[(int)EEvento.ProblemiLAN]);
            //  Al verificarsi di un malfunzionamento della rete GSM/GPRS 
            Params.StringToBytes("Problemi GSM", Params.f801_VOC[(int)EEvento.ProblemiGSM]);
            //  Al verificarsi dei fallimenti di alimentazione 
            Params.StringToBytes("Alimentazione", Params.f801_VOC[(int)EEvento.ProblemiVIN]);
            //  Occorrenze di Boot del modulo
            Params.StringToBytes("Riavvio di Sistema", Params.f801_VOC[(int)EEvento.Riavvio]);
            Params.StringToBytes("Errore di Checksum", Params.f801_VOC[(int)EEvento.ProblemiCRC]);
            Params.StringToBytes("Riprogrammazione", Params.f801_VOC[(int)EEvento.Riprogrammazione]);
            Params.StringToBytes("Manutenzione Apparato", Params.f801_VOC[(int)EEvento.Manutenzione]);

            // These three are single buffers rather than per-event arrays, so each holds exactly
            // one text.
            Params.StringToBytes("Allarme", Params.f508_EInsorgenza);
            Params.StringToBytes("Ripristino", Params.f509_ERipristino);
            Params.StringToBytes("* per continuare, # per terminare", Params.f510_EMenuVocali);
        }

        public string CidToText(ushort value)
        {
            // Only three-digit values pass; anything else, including the 0 that TextToCid returns
            // for bad input, becomes an empty string. For example, 99 gives "" and 110 gives
            // "110".
            ushort _min = 100;
            ushort _max = 999;
            if (value < _min) return "";
            if (value > _max) return "";
            return value.ToString();
        }

        public string DcsToText(ushort value)
        {
            // The bounds are the packed values of AA (0x4141) and ZZ (0x5A5A). Only the whole
            // 16-bit value is bounded, so the second byte on its own is not limited to letters;
            // 0x4641 splits back into F and A.
            ushort _min = TextToDcs("AA");
            ushort _max = TextToDcs("ZZ");
            if (value < _min) return "";
            if (value > _max) return "";

            char c1 = (char)(value >> 8);
            char c2 = (char)(value & 0xFF);
            return c1.ToString() + c2.ToString();
        }
        public ushort TextToCid(string text)
        {
            ushort value = 0;

            // The result 0 means no code. Null, empty text, any length other than 3, or text that
            // TryParse rejects (such as "1A0") all give 0, and so does "000"; CidToText turns 0
            // back into an empty string.
            if (string.IsNullOrEmpty(text)) return 0;
            if (text.Length != 3) return 0;

            text = text.ToUpper();
            // TryParse leaves value at 0 when it fails, so its return value is not needed.
            UInt16.TryParse(text, out value);
            return value;
        }

        public ushort TextToDcs(string text)
        {
            if (string.IsNullOrEmpty(text)) return 0;
            if (text.Length != 2) return 0;

            text = text.ToUpper();
            // Each char is cut to its low byte, and the first goes in the high byte. For example,
            // "fa" becomes "FA", and (0x46 << 8) + 0x41 = 0x4641 (17985); DcsToText reverses this.
            ushort ret = (ushort)(((byte)text[0] << 8) + (byte)text[1]);
            return ret;
        }

        public List<string> NomiEventi()
        {
            List<string> nomi = new List<string>();
            // The list starts with 64 empty names, so any entry not named below stays an empty
            // string.
            for (int i = 0; i < MyConst.NUM_EVENTI; i++) nomi.Add(""); //init 

            //00-07 Ingressi Principali
            //08-31 Ingressi Virtuali
            for (int e = 0; e < 32; e++)
            {
                string a = "";
                // Indices 0 to 7 are named as physical inputs and 8 to 31 as virtual inputs, both
                // with 1-based numbers, and a matching role appends a suffix. With the factory
                // roles, entry 0 reads "Ingresso 1 - Allarme Incendio" and entry 10 reads
                // "Ingresso Virtuale 11".
                if (e < MyConst.NUM_INGRESSI)
                { //principali
                    a = "Ingresso " + (e + 1).ToString();
                }
                else
                { //virtuali
                    a = "Ingresso Virtuale " + (e + 1).ToString();
                }

                if ((Params.f411_IAlarm[0] == e + 1))
                {
                    a += " - Allarme Incendio";
                }
                else if ((Params.f412_IFault[0] == e + 1))
                {
                    a += " - Impianto Antincendio Guasto";
                }
                else if ((Params.f413_IBypass[0] == e + 1))
                {
                    a += " - Impianto Antincendio Zone Escluse";
                }
                else if ((Params.f410_ITamper[0] == e + 1))
                {
                    a += " - Manomissione Apparato";
                }
                else if ((Params.f410_ISabotaggio[0] == e + 1))
                {
                    a += " - Manomissione Bilanciati";
                }
                else if ((Params.f410_IChecksum[0] == e + 1))
                {
                    a += " - Errore di Checksum";
                }

                nomi[e] = a;
            }

            //  In caso di manomissione comunicata 
            //  In caso di sabotaggio comunicato
            nomi[(int)EEvento.Manomissione] = "Manomissione Apparato";
            // System-event names are written last and replace any input name at the same index,
            // including the line above.
            nomi[(int)EEvento.Sabotaggio] = "Manomissione Bilanciati";

            //  Al verificarsi di una situazione di test
            nomi[(int)EEvento.TestPeriodico] = "Test Periodico";
            //  Al verificarsi di un malfunzionamento della rete GSM/GPRS 
            nomi[(int)EEvento.ProblemiGSM] = "Problemi GSM/GPRS";
            //  Al verificarsi di un malfunzionamento della rete IP 
            nomi[(int)EEvento.ProblemiLAN] = "Problemi LAN";
            //  Occorrenze di Boot del modulo
            nomi[(int)EEvento.Riavvio] = "Riavvio di Sistema";
            //  Al verificarsi dei fallimenti di alimentazione 
            nomi[(int)EEvento.ProblemiVIN] = "Problemi Alimentazione";
            nomi[(int)EEvento.ProblemiCRC] = "Errore Checksum";
            nomi[(int)EEvento.Riprogrammazione] = "Parametri Cambiati";
            nomi[(int)EEvento.Manutenzione] = "Manutenzione Apparato";
            return nomi;
        }

        //SETTERS INGRESSI

        public bool RemapI_Tamper(int line, out string err)
        {
            err = "";

            // A line that already holds another input role is refused. The line > 0 test lets 0
            // through even though every unassigned role also equals 0, so passing 0 always clears
            // this role. This role itself is not in the list, so reassigning it to its current
            // line succeeds. err is always left empty, and failure shows only as false.
            if ((Params.f411_IAlarm[0] == line) ||
                (Params.f412_IFault[0] == line) ||
                (Params.f413_IBypass[0] == line) ||
                (Params.f410_ISabotaggio[0] == line) ||
                (Params.f410_IChecksum[0] == line) ||
                (Params.f512_IManutenzione[0] == line))
            {
                if (line > 0) return false;
            }

            // The line is cast to ushort, so a negative value wraps; for example, -1 is stored as
            // 65535. The line that held this role before keeps its type and timings; only the role
            // moves.
            Params.f410_ITamper[0] = (ushort)line;
            if (line > 0 && line <= 8)
            {
                Params.f401_ITipo[line - 1] = 1; //1 = bilanciato, 0 = filo singolo
                if (Params.f403_ITOn[line - 1] == 0) Params.f403_ITOn[line - 1] = 1000;
                if (Params.f404_ITOff[line - 1] == 0) Params.f404_ITOff[line - 1] = 1000;
            }
            return true;
        }

        public bool RemapI_Sabotaggio(int line, out string err)
        {
            err = "";
            // This follows the same rule as RemapI_Tamper: a line held by another input role is
            // refused, and 0 is always accepted to clear the role.
            if ((Params.f411_IAlarm[0] == line) ||
                (Params.f412_IFault[0] == line) ||
                (Params.f413_IBypass[0] == line) ||
                (Params.f410_ITamper[0] == line) ||
                (Params.f410_IChecksum[0] == line) ||
                (Params.f512_IManutenzione[0] == line))
            {
                if (line > 0) return false;
            }

            Params.f410_ISabotaggio[0] = (ushort)line;
            if (line > 0 && line <= 8)
            {
                Params.f401_ITipo[line - 1] = 1; //1 = bilanciato, 0 = filo singolo
                if (Params.f403_ITOn[line - 1] == 0) Params.f403_ITOn[line - 1] = 1000;
                if (Params.f404_ITOff[line - 1] == 0) Params.f404_ITOff[line - 1] = 1000;
            }
            return true;
        }

        public bool RemapI_Alarm(int line, out string err)
        {
            err = "";
            if ((Params.f410_ITamper[0] == line) ||
                (Params.f410_ISabotaggio[0] == line) ||
                (Params.f412_IFault[0] == line) ||
                (Params.f413_IBypass[0] == line) ||
                (Params.f410_IChecksum[0] == line) ||
                (Params.f512_IManutenzione[0] == line))
            {
                if (line > 0) return false;
            }
            // With the factory roles, RemapI_Alarm(2) returns false because input 2 holds the
            // fault role, while RemapI_Alarm(3) moves the alarm to input 3.
            Params.f411_IAlarm[0] = (ushort)line;
            if (line > 0 && line <= 8)
            {
                Params.f401_ITipo[line - 1] = 1; //1 = bilanciato, 0 = filo singolo
                if (Params.f403_ITOn[line - 1] == 0) Params.f403_ITOn[line - 1] = 1000;
                if (Params.f404_ITOff[line - 1] == 0) Params.f404_ITOff[line - 1] = 1000;
            }
            return true;
        }

        public bool RemapI_Fault(int line, out string err)
        {
            err = "";
            if ((Params.f410_ITamper[0] == line) ||
                (Params.f410_ISabotaggio[0] == line) ||
                (Params.f411_IAlarm[0] == line) ||
                (Params.f413_IBypass[0] == line) ||
                (Params.f410_IChecksum[0] == line) ||
                (Params.f512_IManutenzione[0] == line))
            {
                if (line > 0) return false;
            }

            Params.f412_IFault[0] = (ushort)line;
            if (line > 0 && line <= 8)
            {
                Params.f401_ITipo[line - 1] = 1; //1 = bilanciato, 0 = filo singolo
                if (Params.f403_ITOn[line - 1] == 0) Params.f403_ITOn[line - 1] = 1000;
                if (Params.f404_ITOff[line - 1] == 0) Params.f404_ITOff[line - 1] = 1000;
            }
            return true;
        }

        public bool RemapI_Bypass(int line, out string err)
        {
            err = "";
            if ((Params.f410_ITamper[0] == line) ||
                (Params.f410_ISabotaggio[0] == line) ||
                (Params.f411_IAlarm[0] == line) ||
                (Params.f412_IFault[0] == line) ||
                (Params.f410_IChecksum[0] == line) ||
                (Params.f512_IManutenzione[0] == line))
            {
                if (line > 0) return false;
            }

            Params.f413_IBypass[0] = (ushort)line;
            if (line > 0 && line <= 8)
            {
                Params.f401_ITipo[line - 1] = 1; //1 = bilanciato, 0 = filo singolo
                if (Params.f403_ITOn[line - 1] == 0) Params.f403_ITOn[line - 1] = 1000;
                if (Params.f404_ITOff[line - 1] == 0) Params.f404_ITOff[line - 1] = 1000;
            }
            return true;
        }

        public bool RemapI_Checksum(int line, out string err)
        {
            err = "";
            if ((Params.f410_ITamper[0] == line) ||
                (Params.f410_ISabotaggio[0] == line) ||
                (Params.f411_IAlarm[0] == line) ||
                (Params.f412_IFault[0] == line) ||
                (Params.f413_IBypass[0] == line) ||
                (Params.f512_IManutenzione[0] == line))
            {
                if (line > 0) return false;
            }

            Params.f410_IChecksum[0] = (ushort)line;
            if (line > 0 && line <= 8)
            {
                Params.f401_ITipo[line - 1] = 1; //1 = bilanciato, 0 = filo singolo
                if (Params.f403_ITOn[line - 1] == 0) Params.f403_ITOn[line - 1] = 1000;
                if (Params.f404_ITOff[line - 1] == 0) Params.f404_ITOff[line - 1] = 1000;
            }
            return true;
        }

        public bool RemapI_Manutenzione(int line, out string err)
        {
            err = "";
            if ((Params.f410_ITamper[0] == line) ||
                (Params.f410_ISabotaggio[0] == line) ||
                (Params.f411_IAlarm[0] == line) ||
                (Params.f412_IFault[0] == line) ||
                (Params.f413_IBypass[0] == line) ||
                (Params.f410_IChecksum[0] == line))
            {
                if (line > 0) return false;
            }

            Params.f512_IManutenzione[0] = (ushort)line;
            if (line > 0 && line <= 8)
            {
                
                Params.f401_ITipo[line - 1] = 1; //1 = bilanciato, 0 = filo singolo
                // Unlike the other input remaps, maintenance also forces the input flag to 1,
                // overwriting the 2 or 6 set by Defaults_IngressiUscite.
                Params.f402_IFlag[line - 1] = 1;
                
                if (Params.f403_ITOn[line - 1] == 0) Params.f403_ITOn[line - 1] = 1000;
                if (Params.f404_ITOff[line - 1] == 0) Params.f404_ITOff[line - 1] = 1000;
            }
            return true;
        }

        //SETTERS uscite

        public bool RemapU_AlarmAck(int line, out string err)
        {
            err = "";

            // Output roles follow the same rule as input roles: a line held by another output role
            // is refused, and 0 is always accepted to clear the role.
            if ((Params.f425_OTxFault[0] == line) ||
                (Params.f426_OHwFault[0] == line) ||
                (Params.f427_OSabotaggio[0] == line) ||
                (Params.f513_OManutenzione[0] == line) ||
                (Params.f514_OAlarm[0] == line) ||
                (Params.f515_OFault[0] == line))
            {

                if (line > 0) return false;
            }

            // Only line > 0 is tested before indexing, so callers must pass a line within the
            // output arrays; there is no 1-to-8 limit as there is for inputs.
            Params.f424_OAlarmAck[0] = (ushort)line;
            if (line > 0)
            {
                // Alarm-ack and tx-fault set only the type and leave the output flag as it was.
                Params.f421_OTipo[line - 1] = 1; //Gate
            }
            return true;
        }

        public bool RemapU_TxFault(int line, out string err)
        {
            err = "";
            if ((Params.f424_OAlarmAck[0] == line) ||
                (Params.f426_OHwFault[0] == line) ||
                (Params.f427_OSabotaggio[0] == line) ||
                (Params.f513_OManutenzione[0] == line) ||
                (Params.f514_OAlarm[0] == line) ||
                (Params.f515_OFault[0] == line))
            {
                if (line > 0) return false;

            }

            // A refused line leaves every output setting untouched, because the check runs before
            // any write.
            Params.f425_OTxFault[0] = (ushort)line;
            if (line > 0)
            {
                Params.f421_OTipo[line - 1] = 1; //Gate
            }
            return true;
        }

        public bool RemapU_HwFault(int line, out string err)
        {
            err = "";
            if ((Params.f424_OAlarmAck[0] == line) ||
                (Params.f425_OTxFault[0] == line) ||
                (Params.f427_OSabotaggio[0] == line) ||
                (Params.f513_OManutenzione[0] == line) ||
                (Params.f514_OAlarm[0] == line) ||
                (Params.f515_OFault[0] == line))
            {

                if (line > 0) return false;
            }

            Params.f426_OHwFault[0] = (ushort)line;
            if (line > 0)
            {
                Params.f421_OTipo[line - 1] = 1; //Gate
                // Hw-fault is the only output role that sets flag 1; the others either leave the
                // flag alone or reset it to 0.
                Params.f422_OFlag[line - 1] = 1; //Invertito
            }
            return true;
        }
        public bool RemapU_Sabotaggio(int line, out string err)
        {
            err = "";

            if ((Params.f424_OAlarmAck[0] == line) ||
                (Params.f425_OTxFault[0] == line) ||
                (Params.f426_OHwFault[0] == line) ||
                (Params.f513_OManutenzione[0] == line) ||
                (Params.f514_OAlarm[0] == line) ||
                (Params.f515_OFault[0] == line))
            {
                if (line > 0) return false;
            }

            Params.f427_OSabotaggio[0] = (ushort)line;
            if (line > 0)
            {
                Params.f421_OTipo[line - 1] = 1; //Gate
                // Setting flag 0 clears any flag 1 left on this line by an earlier hw-fault
                // assignment.
                Params.f422_OFlag[line - 1] = 0;
            }
            return true;
        }

        public bool RemapU_Manutenzione(int line, out string err)
        {
            err = "";

            if ((Params.f424_OAlarmAck[0] == line) ||
                (Params.f425_OTxFault[0] == line) ||
                (Params.f426_OHwFault[0] == line) ||
                (Params.f427_OSabotaggio[0] == line) ||
                (Params.f514_OAlarm[0] == line) ||
                (Params.f515_OFault[0] == line))
            {
                if (line > 0) return false;
            }

            Params.f513_OManutenzione[0] = (ushort)line;
            if (line > 0)
            {
                Params.f421_OTipo[line - 1] = 1; //Gate
                Params.f422_OFlag[line - 1] = 0;
            }
            return true;
        }
        public bool RemapU_Alarm(int line, out string err)
        {
            err = "";

            if ((Params.f424_OAlarmAck[0] == line) ||
                (Params.f425_OTxFault[0] == line) ||
                (Params.f426_OHwFault[0] == line) ||
                (Params.f427_OSabotaggio[0] == line) ||
                (Params.f513_OManutenzione[0] == line) ||
                (Params.f515_OFault[0] == line))
            {
                if (line > 0) return false;
            }

            Params.f514_OAlarm[0] = (ushort)line;
            if (line > 0)
            {
                Params.f421_OTipo[line - 1] = 1; //Gate
                Params.f422_OFlag[line - 1] = 0;
            }
            return true;
        }

        public bool RemapU_Fault(int line, out string err)
        {
            err = "";

            if ((Params.f424_OAlarmAck[0] == line) ||
                (Params.f425_OTxFault[0] == line) ||
                (Params.f426_OHwFault[0] == line) ||
                (Params.f427_OSabotaggio[0] == line) ||
                (Params.f513_OManutenzione[0] == line) ||
                (Params.f514_OAlarm[0] == line))
            {
                if (line > 0) return false;
            }

            // As with the other outputs, the line that held this role before keeps its type and
            // flag.
            Params.f515_OFault[0] = (ushort)line;
            if (line > 0)
            {
                Params.f421_OTipo[line - 1] = 1; //Gate
                Params.f422_OFlag[line - 1] = 0;
            }
            return true;
        }

    }
}
